// Small working replacement for Mirror's serialization: NetworkWriter and NetworkReader with the
// Write and Read extensions and the messages that GeneratedNetworkCode names. Values go as their
// bytes; objects go as their netId, null as 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace Mirror
{
    public class NetworkWriter
    {
        readonly MemoryStream stream = new MemoryStream();

        public void WriteBlittable<T>(T value) where T : unmanaged => stream.Write(MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(ref value, 1)));

        public void WriteBytes(byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);

        public byte[] ToArray() => stream.ToArray();
    }

    public class NetworkReader
    {
        readonly BinaryReader reader;

        public NetworkReader(byte[] bytes)
        {
            reader = new BinaryReader(new MemoryStream(bytes));
        }

        public T ReadBlittable<T>() where T : unmanaged => MemoryMarshal.Read<T>(ReadBytes(Unsafe.SizeOf<T>()));

        public byte[] ReadBytes(int count)
        {
            byte[] bytes = reader.ReadBytes(count);
            return bytes.Length == count ? bytes : throw new EndOfStreamException("ReadBytes: not enough data");
        }
    }

    public static class Writer<T>
    {
        public static Action<NetworkWriter, T> write;
    }

    public static class Reader<T>
    {
        public static Func<NetworkReader, T> read;
    }

    public static class NetworkWriterExtensions
    {
        public static void WriteByte(this NetworkWriter writer, byte value) => writer.WriteBlittable(value);
        public static void WriteSByte(this NetworkWriter writer, sbyte value) => writer.WriteBlittable(value);
        public static void WriteChar(this NetworkWriter writer, char value) => writer.WriteBlittable(value);
        public static void WriteBoolean(this NetworkWriter writer, bool value) => writer.WriteBlittable(value);
        public static void WriteUInt16(this NetworkWriter writer, ushort value) => writer.WriteBlittable(value);
        public static void WriteInt16(this NetworkWriter writer, short value) => writer.WriteBlittable(value);
        public static void WriteUInt32(this NetworkWriter writer, uint value) => writer.WriteBlittable(value);
        public static void WriteInt32(this NetworkWriter writer, int value) => writer.WriteBlittable(value);
        public static void WriteUInt64(this NetworkWriter writer, ulong value) => writer.WriteBlittable(value);
        public static void WriteInt64(this NetworkWriter writer, long value) => writer.WriteBlittable(value);
        public static void WriteSingle(this NetworkWriter writer, float value) => writer.WriteBlittable(value);
        public static void WriteDouble(this NetworkWriter writer, double value) => writer.WriteBlittable(value);
        public static void WriteDecimal(this NetworkWriter writer, decimal value) => writer.WriteBlittable(value);
        public static void WriteVector2(this NetworkWriter writer, Vector2 value) => writer.WriteBlittable(value);
        public static void WriteVector3(this NetworkWriter writer, Vector3 value) => writer.WriteBlittable(value);
        public static void WriteVector4(this NetworkWriter writer, Vector4 value) => writer.WriteBlittable(value);
        public static void WriteVector2Int(this NetworkWriter writer, Vector2Int value) => writer.WriteBlittable(value);
        public static void WriteVector3Int(this NetworkWriter writer, Vector3Int value) => writer.WriteBlittable(value);
        public static void WriteColor(this NetworkWriter writer, Color value) => writer.WriteBlittable(value);
        public static void WriteColor32(this NetworkWriter writer, Color32 value) => writer.WriteBlittable(value);
        public static void WriteQuaternion(this NetworkWriter writer, Quaternion value) => writer.WriteBlittable(value);
        public static void WriteRect(this NetworkWriter writer, Rect value) => writer.WriteBlittable(value);
        public static void WritePlane(this NetworkWriter writer, Plane value) => writer.WriteBlittable(value);
        public static void WriteRay(this NetworkWriter writer, Ray value) => writer.WriteBlittable(value);
        public static void WriteMatrix4x4(this NetworkWriter writer, Matrix4x4 value) => writer.WriteBlittable(value);
        public static void WriteGuid(this NetworkWriter writer, Guid value) => writer.WriteBlittable(value);

        // the size plus one, 0 for null, then the bytes
        public static void WriteBytesAndSize(this NetworkWriter writer, byte[] buffer)
        {
            writer.WriteUInt32(buffer == null ? 0 : (uint)buffer.Length + 1);
            if (buffer != null)
            {
                writer.WriteBytes(buffer, 0, buffer.Length);
            }
        }

        public static void WriteBytesAndSizeSegment(this NetworkWriter writer, ArraySegment<byte> buffer) => writer.WriteBytesAndSize(buffer.Array == null ? null : buffer.ToArray());
        public static void WriteString(this NetworkWriter writer, string value) => writer.WriteBytesAndSize(value == null ? null : Encoding.UTF8.GetBytes(value));
        public static void WriteUri(this NetworkWriter writer, Uri uri) => writer.WriteString(uri?.ToString());
        public static void WriteNetworkIdentity(this NetworkWriter writer, NetworkIdentity value) => writer.WriteUInt32(value ? value.netId : 0);
        public static void WriteTransform(this NetworkWriter writer, Transform value) => writer.WriteNetworkIdentity(value ? value.GetComponent<NetworkIdentity>() : null);
        public static void WriteGameObject(this NetworkWriter writer, GameObject value) => writer.WriteNetworkIdentity(value ? value.GetComponent<NetworkIdentity>() : null);

        // its object's netId, then its index among that object's NetworkBehaviours
        public static void WriteNetworkBehaviour(this NetworkWriter writer, NetworkBehaviour value)
        {
            writer.WriteUInt32(value ? value.netId : 0);
            if (value)
            {
                writer.WriteByte(value.ComponentIndex);
            }
        }
    }

    public static class NetworkReaderExtensions
    {
        public static byte ReadByte(this NetworkReader reader) => reader.ReadBlittable<byte>();
        public static sbyte ReadSByte(this NetworkReader reader) => reader.ReadBlittable<sbyte>();
        public static char ReadChar(this NetworkReader reader) => reader.ReadBlittable<char>();
        public static bool ReadBoolean(this NetworkReader reader) => reader.ReadBlittable<bool>();
        public static ushort ReadUInt16(this NetworkReader reader) => reader.ReadBlittable<ushort>();
        public static short ReadInt16(this NetworkReader reader) => reader.ReadBlittable<short>();
        public static uint ReadUInt32(this NetworkReader reader) => reader.ReadBlittable<uint>();
        public static int ReadInt32(this NetworkReader reader) => reader.ReadBlittable<int>();
        public static ulong ReadUInt64(this NetworkReader reader) => reader.ReadBlittable<ulong>();
        public static long ReadInt64(this NetworkReader reader) => reader.ReadBlittable<long>();
        public static float ReadSingle(this NetworkReader reader) => reader.ReadBlittable<float>();
        public static double ReadDouble(this NetworkReader reader) => reader.ReadBlittable<double>();
        public static decimal ReadDecimal(this NetworkReader reader) => reader.ReadBlittable<decimal>();
        public static Vector2 ReadVector2(this NetworkReader reader) => reader.ReadBlittable<Vector2>();
        public static Vector3 ReadVector3(this NetworkReader reader) => reader.ReadBlittable<Vector3>();
        public static Vector4 ReadVector4(this NetworkReader reader) => reader.ReadBlittable<Vector4>();
        public static Vector2Int ReadVector2Int(this NetworkReader reader) => reader.ReadBlittable<Vector2Int>();
        public static Vector3Int ReadVector3Int(this NetworkReader reader) => reader.ReadBlittable<Vector3Int>();
        public static Color ReadColor(this NetworkReader reader) => reader.ReadBlittable<Color>();
        public static Color32 ReadColor32(this NetworkReader reader) => reader.ReadBlittable<Color32>();
        public static Quaternion ReadQuaternion(this NetworkReader reader) => reader.ReadBlittable<Quaternion>();
        public static Rect ReadRect(this NetworkReader reader) => reader.ReadBlittable<Rect>();
        public static Plane ReadPlane(this NetworkReader reader) => reader.ReadBlittable<Plane>();
        public static Ray ReadRay(this NetworkReader reader) => reader.ReadBlittable<Ray>();
        public static Matrix4x4 ReadMatrix4x4(this NetworkReader reader) => reader.ReadBlittable<Matrix4x4>();
        public static Guid ReadGuid(this NetworkReader reader) => reader.ReadBlittable<Guid>();

        public static byte[] ReadBytesAndSize(this NetworkReader reader)
        {
            uint size = reader.ReadUInt32();
            return size == 0 ? null : reader.ReadBytes((int)size - 1);
        }

        public static ArraySegment<byte> ReadBytesAndSizeSegment(this NetworkReader reader) => reader.ReadBytesAndSize() is byte[] bytes ? new ArraySegment<byte>(bytes) : default;
        public static string ReadString(this NetworkReader reader) => reader.ReadBytesAndSize() is byte[] bytes ? Encoding.UTF8.GetString(bytes) : null;
        public static Uri ReadUri(this NetworkReader reader) => reader.ReadString() is string uri ? new Uri(uri) : null;
        public static NetworkIdentity ReadNetworkIdentity(this NetworkReader reader) => NetworkIdentity.spawned.GetValueOrDefault(reader.ReadUInt32());
        public static Transform ReadTransform(this NetworkReader reader) => reader.ReadNetworkIdentity()?.transform;
        public static GameObject ReadGameObject(this NetworkReader reader) => reader.ReadNetworkIdentity()?.gameObject;

        public static NetworkBehaviour.NetworkBehaviourSyncVar ReadNetworkBehaviourSyncVar(this NetworkReader reader)
        {
            uint netId = reader.ReadUInt32();
            return new NetworkBehaviour.NetworkBehaviourSyncVar(netId, netId == 0 ? (byte)0 : reader.ReadByte());
        }

        public static NetworkBehaviour ReadNetworkBehaviour(this NetworkReader reader)
        {
            var syncVar = reader.ReadNetworkBehaviourSyncVar();
            return NetworkIdentity.spawned.GetValueOrDefault(syncVar.netId)?.gameObject.GetComponents<NetworkBehaviour>()[syncVar.componentIndex];
        }
    }

    public enum SceneOperation : byte
    {
        Normal, LoadAdditive, UnloadAdditive
    }

    public struct ErrorMessage
    {
        public byte value;
    }

    public struct ReadyMessage
    {
    }

    public struct NotReadyMessage
    {
    }

    public struct AddPlayerMessage
    {
    }

    public struct DisconnectMessage
    {
    }

    public struct ConnectMessage
    {
    }

    public struct SceneMessage
    {
        public string sceneName;
        public SceneOperation sceneOperation;
        public bool customHandling;
    }

    public struct CommandMessage
    {
        public uint netId;
        public int componentIndex;
        public int functionHash;
        public ArraySegment<byte> payload;
    }

    public struct RpcMessage
    {
        public uint netId;
        public int componentIndex;
        public int functionHash;
        public ArraySegment<byte> payload;
    }

    public struct SpawnMessage
    {
        public uint netId;
        public bool isLocalPlayer;
        public bool isOwner;
        public ulong sceneId;
        public Guid assetId;
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 scale;
        public ArraySegment<byte> payload;
    }

    public struct ObjectSpawnStartedMessage
    {
    }

    public struct ObjectSpawnFinishedMessage
    {
    }

    public struct ObjectDestroyMessage
    {
        public uint netId;
    }

    public struct ObjectHideMessage
    {
        public uint netId;
    }

    public struct UpdateVarsMessage
    {
        public uint netId;
        public ArraySegment<byte> payload;
    }

    public struct NetworkPingMessage
    {
        public double clientTime;
    }

    public struct NetworkPongMessage
    {
        public double clientTime;
        public double serverTime;
    }
}
