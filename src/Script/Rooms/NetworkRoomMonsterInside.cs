/*
 * A room manager variant that spawns game players at fixed world positions with no rotation,
 * chosen by the current player count. Counts 0 to 3 pick p1 to p4, and any larger count places the
 * player at p5.
 */
using Mirror;
using UnityEngine;

[AddComponentMenu("")]
public class NetworkRoomMonsterInside : NetworkRoomManager
{ 
    /// <summary>
    /// These are serialized defaults, so values set in the inspector take their place.
    /// </summary>
    public Vector3 p1 = new Vector3(4.54f, 0f, 0f);
    public Vector3 p2 = new Vector3(-2.94f, 0f, 0f);
    public Vector3 p3 = new Vector3(0f, -6.34f, 0f);
    public Vector3 p4 = new Vector3(6.93f, -4.96f, 0f);
    public Vector3 p5 = new Vector3(0f, -15.8f, 0f);
    public override void OnServerAddPlayer(NetworkConnection conn)
    {
        // For example, the fifth player to join sees numPlayers 4 and goes to p5, as does every
        // player after that.
        if (numPlayers == 0)
        {
            // add player at correct spawn position
            GameObject player = Instantiate(playerPrefab, p1, Quaternion.Euler(0, 0, 0));
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 1)
        {
            // add player at correct spawn position
            GameObject player = Instantiate(playerPrefab, p2, Quaternion.Euler(0, 0, 0));
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 2)
        {
            // add player at correct spawn position
            GameObject player = Instantiate(playerPrefab, p3, Quaternion.Euler(0, 0, 0));
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 3)
        {
            // add player at correct spawn position
            GameObject player = Instantiate(playerPrefab, p4, Quaternion.Euler(0, 0, 0));
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else
        {
            // add player at correct spawn position
            GameObject player = Instantiate(playerPrefab, p5, Quaternion.Euler(0, 0, 0));
            NetworkServer.AddPlayerForConnection(conn, player);
        }
    }
    public override void OnServerDisconnect(NetworkConnection conn)
    {
        // Passes the disconnect on to the base room manager unchanged.
        base.OnServerDisconnect(conn);
    }
}
