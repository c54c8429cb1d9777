/*
 * Turns each network message type into bytes and back, using a pair of static read and write
 * methods for each type. It then stores those methods, along with the primitive, Unity and
 * identity serializers from NetworkReaderExtensions and NetworkWriterExtensions, in the static
 * Reader<T>.read and Writer<T>.write fields. Each writer emits a message's fields in a fixed
 * order, and the matching reader takes them back in that same order, because nothing on the wire
 * names the fields. Messages with no fields write nothing, and their readers return a new default
 * instance without touching the reader. Unity runs the registration before the first scene loads,
 * so lookups of these Reader<T> and Writer<T> fields after that point find them filled in.
 */
using UnityEngine;
namespace Mirror {
/// <summary>
/// Keeps no state of its own; the only state it touches is the per-type static delegate fields
/// assigned in InitReadWriters. Every read/write pair here must stay mirrored field for field, or a
/// reader will consume the wrong bytes for each field that follows.
/// </summary>
public static class GeneratedNetworkCode {
    // ErrorMessage
    public static ErrorMessage _ReadErrorMessage_None(NetworkReader reader) {
        // The single byte read here is exactly what the writer below emits, so this message's body
        // is one byte with no tag or length in front of it.
        return new ErrorMessage {
            value = NetworkReaderExtensions.ReadByte(reader)
        };
    }
    
    /// <summary>
    /// Writes value.value as one byte; if this changes without the matching change in
    /// _ReadErrorMessage_None, every read after it in the same buffer is misaligned.
    /// </summary>
    public static void _WriteErrorMessage_None(NetworkWriter writer, ErrorMessage value) {
        NetworkWriterExtensions.WriteByte(writer, value.value);
    }

    // ReadyMessage
    public static ReadyMessage _ReadReadyMessage_None(NetworkReader _) => new ReadyMessage();  public static void _WriteReadyMessage_None(NetworkWriter writer, ReadyMessage value) {}

    // NotReadyMessage
    public static NotReadyMessage _ReadNotReadyMessage_None(NetworkReader _) => new NotReadyMessage();  public static void _WriteNotReadyMessage_None(NetworkWriter writer, NotReadyMessage value) {}

    // AddPlayerMessage
    public static AddPlayerMessage _ReadAddPlayerMessage_None(NetworkReader _) => new AddPlayerMessage();  public static void _WriteAddPlayerMessage_None(NetworkWriter writer, AddPlayerMessage value) {}

    // DisconnectMessage
    public static DisconnectMessage _ReadDisconnectMessage_None(NetworkReader _) => new DisconnectMessage();  public static void _WriteDisconnectMessage_None(NetworkWriter writer, DisconnectMessage value) {}

    // ConnectMessage
    public static ConnectMessage _ReadConnectMessage_None(NetworkReader _) => new ConnectMessage();  public static void _WriteConnectMessage_None(NetworkWriter writer, ConnectMessage value) {}

    // SceneMessage
    public static SceneMessage _ReadSceneMessage_None(NetworkReader reader) {
        // C# evaluates object initializer assignments in textual order, so the three reads run
        // name, then operation, then flag, matching the writer; reordering these members changes
        // the wire format.
        return new SceneMessage {
            sceneName = NetworkReaderExtensions.ReadString(reader), sceneOperation = _ReadSceneOperation_None(reader), customHandling = NetworkReaderExtensions.ReadBoolean(reader)
        };
    }
    
    // SceneOperation
    public static SceneOperation _ReadSceneOperation_None(NetworkReader reader) {
        // The byte is cast straight to the enum with no range check, so a byte that matches no
        // named SceneOperation still yields an enum value holding that number; for example byte 2
        // becomes (SceneOperation)2.
        return (SceneOperation)NetworkReaderExtensions.ReadByte(reader);
    }
    
    /// <summary>
    /// Writes sceneName, then sceneOperation, then customHandling, which is the order
    /// _ReadSceneMessage_None relies on.
    /// </summary>
    public static void _WriteSceneMessage_None(NetworkWriter writer, SceneMessage value) {
        NetworkWriterExtensions.WriteString(writer, value.sceneName);
        _WriteSceneOperation_None(writer, value.sceneOperation);
        NetworkWriterExtensions.WriteBoolean(writer, value.customHandling);
    }

    // SceneOperation
    public static void _WriteSceneOperation_None(NetworkWriter writer, SceneOperation value) {
        // The enum is narrowed to one byte, so only underlying values from 0 to 255 come back
        // unchanged through _ReadSceneOperation_None.
        NetworkWriterExtensions.WriteByte(writer, (byte)value);
    }

    // CommandMessage
    public static CommandMessage _ReadCommandMessage_None(NetworkReader reader) {
        // Reads netId, componentIndex, functionHash and then the payload segment; RpcMessage uses
        // the same four-field layout with the same reader calls.
        return new CommandMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader), componentIndex = NetworkReaderExtensions.ReadInt32(reader), functionHash = NetworkReaderExtensions.ReadInt32(reader), payload = NetworkReaderExtensions.ReadBytesAndSizeSegment(reader)
        };
    }
    
    /// <summary>
    /// The payload is written last with WriteBytesAndSizeSegment and read back with
    /// ReadBytesAndSizeSegment, so any new field must be placed at the same position in both this
    /// method and the reader.
    /// </summary>
    public static void _WriteCommandMessage_None(NetworkWriter writer, CommandMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
        NetworkWriterExtensions.WriteInt32(writer, value.componentIndex);
        NetworkWriterExtensions.WriteInt32(writer, value.functionHash);
        NetworkWriterExtensions.WriteBytesAndSizeSegment(writer, value.payload);
    }

    // RpcMessage
    public static RpcMessage _ReadRpcMessage_None(NetworkReader reader) {
        return new RpcMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader), componentIndex = NetworkReaderExtensions.ReadInt32(reader), functionHash = NetworkReaderExtensions.ReadInt32(reader), payload = NetworkReaderExtensions.ReadBytesAndSizeSegment(reader)
        };
    }
    
    /// <summary>
    /// Same order as _ReadRpcMessage_None: netId, componentIndex, functionHash, payload.
    /// </summary>
    public static void _WriteRpcMessage_None(NetworkWriter writer, RpcMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
        NetworkWriterExtensions.WriteInt32(writer, value.componentIndex);
        NetworkWriterExtensions.WriteInt32(writer, value.functionHash);
        NetworkWriterExtensions.WriteBytesAndSizeSegment(writer, value.payload);
    }

    // SpawnMessage
    public static SpawnMessage _ReadSpawnMessage_None(NetworkReader reader) {
        // Nine reads in this order: netId, isLocalPlayer, isOwner, sceneId, assetId, position,
        // rotation, scale, payload; each must line up with the write at the same position in
        // _WriteSpawnMessage_None.
        return new SpawnMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader), isLocalPlayer = NetworkReaderExtensions.ReadBoolean(reader), isOwner = NetworkReaderExtensions.ReadBoolean(reader), sceneId = NetworkReaderExtensions.ReadUInt64(reader), assetId = NetworkReaderExtensions.ReadGuid(reader), position = NetworkReaderExtensions.ReadVector3(reader), rotation = NetworkReaderExtensions.ReadQuaternion(reader), scale = NetworkReaderExtensions.ReadVector3(reader), payload = NetworkReaderExtensions.ReadBytesAndSizeSegment(reader)
        };
    }
    
    /// <summary>
    /// The two booleans are adjacent, and position and scale are both Vector3, so swapping two
    /// writes of the same type would still decode without error but would put the values into the
    /// wrong fields.
    /// </summary>
    public static void _WriteSpawnMessage_None(NetworkWriter writer, SpawnMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
        NetworkWriterExtensions.WriteBoolean(writer, value.isLocalPlayer);
        NetworkWriterExtensions.WriteBoolean(writer, value.isOwner);
        NetworkWriterExtensions.WriteUInt64(writer, value.sceneId);
        NetworkWriterExtensions.WriteGuid(writer, value.assetId);
        NetworkWriterExtensions.WriteVector3(writer, value.position);
        NetworkWriterExtensions.WriteQuaternion(writer, value.rotation);
        NetworkWriterExtensions.WriteVector3(writer, value.scale);
        // The payload goes after all the fixed-size transform values, so the reader reaches it
        // only after consuming position, rotation and scale.
        NetworkWriterExtensions.WriteBytesAndSizeSegment(writer, value.payload);
    }

    // ObjectSpawnStartedMessage
    public static ObjectSpawnStartedMessage _ReadObjectSpawnStartedMessage_None(NetworkReader _) => new ObjectSpawnStartedMessage();  public static void _WriteObjectSpawnStartedMessage_None(NetworkWriter writer, ObjectSpawnStartedMessage value) {}

    // ObjectSpawnFinishedMessage
    public static ObjectSpawnFinishedMessage _ReadObjectSpawnFinishedMessage_None(NetworkReader _) => new ObjectSpawnFinishedMessage();  public static void _WriteObjectSpawnFinishedMessage_None(NetworkWriter writer, ObjectSpawnFinishedMessage value) {}

    // ObjectDestroyMessage
    public static ObjectDestroyMessage _ReadObjectDestroyMessage_None(NetworkReader reader) {
        // Only netId travels for this message; ObjectHideMessage below uses the same one-field
        // layout.
        return new ObjectDestroyMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader)
        };
    }
    
    public static void _WriteObjectDestroyMessage_None(NetworkWriter writer, ObjectDestroyMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
    }

    // ObjectHideMessage
    public static ObjectHideMessage _ReadObjectHideMessage_None(NetworkReader reader) {
        return new ObjectHideMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader)
        };
    }
    
    public static void _WriteObjectHideMessage_None(NetworkWriter writer, ObjectHideMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
    }

    // UpdateVarsMessage
    public static UpdateVarsMessage _ReadUpdateVarsMessage_None(NetworkReader reader) {
        // Reads netId first and then the payload segment, matching the order in
        // _WriteUpdateVarsMessage_None.
        return new UpdateVarsMessage {
            netId = NetworkReaderExtensions.ReadUInt32(reader), payload = NetworkReaderExtensions.ReadBytesAndSizeSegment(reader)
        };
    }
    
    public static void _WriteUpdateVarsMessage_None(NetworkWriter writer, UpdateVarsMessage value) {
        NetworkWriterExtensions.WriteUInt32(writer, value.netId);
        NetworkWriterExtensions.WriteBytesAndSizeSegment(writer, value.payload);
    }

    // NetworkPingMessage
    public static NetworkPingMessage _ReadNetworkPingMessage_None(NetworkReader reader) {
        // One double, clientTime, makes up the whole ping body.
        return new NetworkPingMessage {
            clientTime = NetworkReaderExtensions.ReadDouble(reader)
        };
    }
    
    public static void _WriteNetworkPingMessage_None(NetworkWriter writer, NetworkPingMessage value) {
        NetworkWriterExtensions.WriteDouble(writer, value.clientTime);
    }

    // NetworkPongMessage
    public static NetworkPongMessage _ReadNetworkPongMessage_None(NetworkReader reader) {
        // Reads clientTime before serverTime; both are doubles, so a swapped order in either
        // method would not fail but would exchange the two values.
        return new NetworkPongMessage {
            clientTime = NetworkReaderExtensions.ReadDouble(reader), serverTime = NetworkReaderExtensions.ReadDouble(reader)
        };
    }
    
    /// <summary>
    /// clientTime must be written first and serverTime second to match
    /// _ReadNetworkPongMessage_None.
    /// </summary>
    public static void _WriteNetworkPongMessage_None(NetworkWriter writer, NetworkPongMessage value) {
        NetworkWriterExtensions.WriteDouble(writer, value.clientTime);
        NetworkWriterExtensions.WriteDouble(writer, value.serverTime);
    }

    // RuntimeInitializeOnLoadMethod so it gets called on start
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void InitReadWriters() {Writer<byte>.write = NetworkWriterExtensions.WriteByte;
        // The attribute makes Unity call this method before the first scene loads; together with
        // the byte writer on the method line, this run fills Writer<T>.write for built-in numeric
        // and text types, byte arrays and segments, Unity math and color types, and networking
        // types.
        Writer<sbyte>.write = NetworkWriterExtensions.WriteSByte;
        Writer<char>.write = NetworkWriterExtensions.WriteChar;
        Writer<bool>.write = NetworkWriterExtensions.WriteBoolean;
        Writer<ushort>.write = NetworkWriterExtensions.WriteUInt16;
        Writer<short>.write = NetworkWriterExtensions.WriteInt16;
        Writer<uint>.write = NetworkWriterExtensions.WriteUInt32;
        Writer<int>.write = NetworkWriterExtensions.WriteInt32;
        Writer<ulong>.write = NetworkWriterExtensions.WriteUInt64;
        Writer<long>.write = NetworkWriterExtensions.WriteInt64;
        Writer<float>.write = NetworkWriterExtensions.WriteSingle;
        Writer<double>.write = NetworkWriterExtensions.WriteDouble;
        Writer<decimal>.write = NetworkWriterExtensions.WriteDecimal;
        Writer<string>.write = NetworkWriterExtensions.WriteString;
        Writer<byte[]>.write = NetworkWriterExtensions.WriteBytesAndSize;
        Writer<System.ArraySegment<byte>>.write = NetworkWriterExtensions.WriteBytesAndSizeSegment;
        Writer<UnityEngine.Vector2>.write = NetworkWriterExtensions.WriteVector2;
        Writer<UnityEngine.Vector3>.write = NetworkWriterExtensions.WriteVector3;
        Writer<UnityEngine.Vector4>.write = NetworkWriterExtensions.WriteVector4;
        Writer<UnityEngine.Vector2Int>.write = NetworkWriterExtensions.WriteVector2Int;
        Writer<UnityEngine.Vector3Int>.write = NetworkWriterExtensions.WriteVector3Int;
        Writer<UnityEngine.Color>.write = NetworkWriterExtensions.WriteColor;
        Writer<UnityEngine.Color32>.write = NetworkWriterExtensions.WriteColor32;
        Writer<UnityEngine.Quaternion>.write = NetworkWriterExtensions.WriteQuaternion;
        Writer<UnityEngine.Rect>.write = NetworkWriterExtensions.WriteRect;
        Writer<UnityEngine.Plane>.write = NetworkWriterExtensions.WritePlane;
        Writer<UnityEngine.Ray>.write = NetworkWriterExtensions.WriteRay;
        Writer<UnityEngine.Matrix4x4>.write = NetworkWriterExtensions.WriteMatrix4x4;
        Writer<System.Guid>.write = NetworkWriterExtensions.WriteGuid;
        Writer<NetworkIdentity>.write = NetworkWriterExtensions.WriteNetworkIdentity;
        Writer<NetworkBehaviour>.write = NetworkWriterExtensions.WriteNetworkBehaviour;
        Writer<UnityEngine.Transform>.write = NetworkWriterExtensions.WriteTransform;
        Writer<UnityEngine.GameObject>.write = NetworkWriterExtensions.WriteGameObject;
        Writer<System.Uri>.write = NetworkWriterExtensions.WriteUri;
        // From here the writers are the message serializers defined earlier in this class,
        // including the SceneOperation enum on its own, so that type can be written either inside
        // a SceneMessage or by itself.
        Writer<ErrorMessage>.write = _WriteErrorMessage_None;
        Writer<ReadyMessage>.write = _WriteReadyMessage_None;
        Writer<NotReadyMessage>.write = _WriteNotReadyMessage_None;
        Writer<AddPlayerMessage>.write = _WriteAddPlayerMessage_None;
        Writer<DisconnectMessage>.write = _WriteDisconnectMessage_None;
        Writer<ConnectMessage>.write = _WriteConnectMessage_None;
        Writer<SceneMessage>.write = _WriteSceneMessage_None;
        Writer<SceneOperation>.write = _WriteSceneOperation_None;
        Writer<CommandMessage>.write = _WriteCommandMessage_None;
        Writer<RpcMessage>.write = _WriteRpcMessage_None;
        Writer<SpawnMessage>.write = _WriteSpawnMessage_None;
        Writer<ObjectSpawnStartedMessage>.write = _WriteObjectSpawnStartedMessage_None;
        Writer<ObjectSpawnFinishedMessage>.write = _WriteObjectSpawnFinishedMessage_None;
        Writer<ObjectDestroyMessage>.write = _WriteObjectDestroyMessage_None;
        Writer<ObjectHideMessage>.write = _WriteObjectHideMessage_None;
        Writer<UpdateVarsMessage>.write = _WriteUpdateVarsMessage_None;
        Writer<NetworkPingMessage>.write = _WriteNetworkPingMessage_None;
        Writer<NetworkPongMessage>.write = _WriteNetworkPongMessage_None;

        // Readers are assigned separately from writers and in a slightly different order; the
        // order of these assignments has no effect because each one targets a distinct Reader<T>
        // field.
        Reader<byte>.read = NetworkReaderExtensions.ReadByte;
        Reader<sbyte>.read = NetworkReaderExtensions.ReadSByte;
        Reader<char>.read = NetworkReaderExtensions.ReadChar;
        Reader<bool>.read = NetworkReaderExtensions.ReadBoolean;
        Reader<short>.read = NetworkReaderExtensions.ReadInt16;
        Reader<ushort>.read = NetworkReaderExtensions.ReadUInt16;
        Reader<int>.read = NetworkReaderExtensions.ReadInt32;
        Reader<uint>.read = NetworkReaderExtensions.ReadUInt32;
        Reader<long>.read = NetworkReaderExtensions.ReadInt64;
        Reader<ulong>.read = NetworkReaderExtensions.ReadUInt64;
        Reader<float>.read = NetworkReaderExtensions.ReadSingle;
        Reader<double>.read = NetworkReaderExtensions.ReadDouble;
        Reader<decimal>.read = NetworkReaderExtensions.ReadDecimal;
        Reader<string>.read = NetworkReaderExtensions.ReadString;
        Reader<byte[]>.read = NetworkReaderExtensions.ReadBytesAndSize;
        Reader<System.ArraySegment<byte>>.read = NetworkReaderExtensions.ReadBytesAndSizeSegment;
        Reader<UnityEngine.Vector2>.read = NetworkReaderExtensions.ReadVector2;
        Reader<UnityEngine.Vector3>.read = NetworkReaderExtensions.ReadVector3;
        Reader<UnityEngine.Vector4>.read = NetworkReaderExtensions.ReadVector4;
        Reader<UnityEngine.Vector2Int>.read = NetworkReaderExtensions.ReadVector2Int;
        Reader<UnityEngine.Vector3Int>.read = NetworkReaderExtensions.ReadVector3Int;
        Reader<UnityEngine.Color>.read = NetworkReaderExtensions.ReadColor;
        Reader<UnityEngine.Color32>.read = NetworkReaderExtensions.ReadColor32;
        Reader<UnityEngine.Quaternion>.read = NetworkReaderExtensions.ReadQuaternion;
        Reader<UnityEngine.Rect>.read = NetworkReaderExtensions.ReadRect;
        Reader<UnityEngine.Plane>.read = NetworkReaderExtensions.ReadPlane;
        Reader<UnityEngine.Ray>.read = NetworkReaderExtensions.ReadRay;
        Reader<UnityEngine.Matrix4x4>.read = NetworkReaderExtensions.ReadMatrix4x4;
        Reader<System.Guid>.read = NetworkReaderExtensions.ReadGuid;
        Reader<UnityEngine.Transform>.read = NetworkReaderExtensions.ReadTransform;
        Reader<UnityEngine.GameObject>.read = NetworkReaderExtensions.ReadGameObject;
        Reader<NetworkIdentity>.read = NetworkReaderExtensions.ReadNetworkIdentity;
        Reader<NetworkBehaviour>.read = NetworkReaderExtensions.ReadNetworkBehaviour;
        Reader<NetworkBehaviour.NetworkBehaviourSyncVar>.read = NetworkReaderExtensions.ReadNetworkBehaviourSyncVar;
        Reader<System.Uri>.read = NetworkReaderExtensions.ReadUri;
        // Each message reader here pairs with the message writer registered for the same type
        // above, and both sides use the same fixed field order defined in the methods of this
        // class.
        Reader<ErrorMessage>.read = _ReadErrorMessage_None;
        Reader<ReadyMessage>.read = _ReadReadyMessage_None;
        Reader<NotReadyMessage>.read = _ReadNotReadyMessage_None;
        Reader<AddPlayerMessage>.read = _ReadAddPlayerMessage_None;
        Reader<DisconnectMessage>.read = _ReadDisconnectMessage_None;
        Reader<ConnectMessage>.read = _ReadConnectMessage_None;
        Reader<SceneMessage>.read = _ReadSceneMessage_None;
        Reader<SceneOperation>.read = _ReadSceneOperation_None;
        Reader<CommandMessage>.read = _ReadCommandMessage_None;
        Reader<RpcMessage>.read = _ReadRpcMessage_None;
        Reader<SpawnMessage>.read = _ReadSpawnMessage_None;
        Reader<ObjectSpawnStartedMessage>.read = _ReadObjectSpawnStartedMessage_None;
        Reader<ObjectSpawnFinishedMessage>.read = _ReadObjectSpawnFinishedMessage_None;
        Reader<ObjectDestroyMessage>.read = _ReadObjectDestroyMessage_None;
        Reader<ObjectHideMessage>.read = _ReadObjectHideMessage_None;
        Reader<UpdateVarsMessage>.read = _ReadUpdateVarsMessage_None;
        Reader<NetworkPingMessage>.read = _ReadNetworkPingMessage_None;
        Reader<NetworkPongMessage>.read = _ReadNetworkPongMessage_None;
    }
}
}
