// Small working replacement for the Mirror networking library (not served by NuGet), written from
// its callers in src/: the server side of players joining and leaving, with no transport and no sockets.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mirror
{
    public class NetworkConnection
    {
        public NetworkIdentity identity;
    }

    public class NetworkIdentity : MonoBehaviour
    {
        // the spawned objects by their netId
        public static readonly Dictionary<uint, NetworkIdentity> spawned = new Dictionary<uint, NetworkIdentity>();
        public uint netId;
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public uint netId => GetComponent<NetworkIdentity>().netId;
        public byte ComponentIndex => (byte)System.Array.IndexOf(gameObject.GetComponents<NetworkBehaviour>(), this);

        public struct NetworkBehaviourSyncVar
        {
            public uint netId;
            public byte componentIndex;

            public NetworkBehaviourSyncVar(uint netId, byte componentIndex)
            {
                this.netId = netId;
                this.componentIndex = componentIndex;
            }
        }
    }

    public class NetworkRoomPlayer : NetworkBehaviour
    {
        public bool readyToBegin;
        public int index;
    }

    public static class NetworkServer
    {
        // the connected clients; the host adds one when a client connects
        public static readonly List<NetworkConnection> connections = new List<NetworkConnection>();
        static uint lastNetId;

        public static void AddPlayerForConnection(NetworkConnection conn, GameObject player)
        {
            conn.identity = player.GetComponent<NetworkIdentity>();
            conn.identity.netId = ++lastNetId;
            NetworkIdentity.spawned[conn.identity.netId] = conn.identity;
        }
    }

    public class NetworkManager : MonoBehaviour
    {
        public GameObject playerPrefab;

        public int numPlayers => NetworkServer.connections.Count(c => c.identity);

        public virtual void OnServerAddPlayer(NetworkConnection conn)
        {
            NetworkServer.AddPlayerForConnection(conn, Instantiate(playerPrefab, new Vector3(), new Quaternion(0, 0, 0, 1)));
        }

        // removes the connection and destroys its player
        public virtual void OnServerDisconnect(NetworkConnection conn)
        {
            if (conn.identity)
            {
                NetworkIdentity.spawned.Remove(conn.identity.netId);
                Destroy(conn.identity.gameObject);
            }
            NetworkServer.connections.Remove(conn);
        }
    }

    public class NetworkRoomManager : NetworkManager
    {
    }
}
