/*
 * Server-side spawning that places each joining player at a spawn point chosen by how many players
 * already exist. The first four go to p1Spawn through p4Spawn, and every later player goes to
 * monsterSpawn. All of them use the same playerPrefab.
 */
using UnityEngine;
using Mirror;

[AddComponentMenu("")]
public class NetworkManagerMonsterInside : NetworkManager
{

    public Transform p1Spawn;
    public Transform p2Spawn;
    public Transform p3Spawn;
    public Transform p4Spawn;
    public Transform monsterSpawn;
    public override void OnServerAddPlayer(NetworkConnection conn)
    {
        // numPlayers counts players already added, so it rises after each AddPlayerForConnection
        // and falls on disconnect. For example, with three players, if one leaves, the next player
        // to join is given p3Spawn again.
        if (numPlayers == 0)
        {
            // add player at correct spawn position
            Transform start = p1Spawn;
            // The new player takes the spawn transform's rotation as well as its position.
            GameObject player = Instantiate(playerPrefab, start.position, start.rotation);
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 1)
        {
            // add player at correct spawn position
            Transform start = p2Spawn;
            GameObject player = Instantiate(playerPrefab, start.position, start.rotation);
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 2)
        {
            // add player at correct spawn position
            Transform start = p3Spawn;
            GameObject player = Instantiate(playerPrefab, start.position, start.rotation);
            NetworkServer.AddPlayerForConnection(conn, player);
        }
        else if (numPlayers == 3)
        {
            // add player at correct spawn position
            Transform start = p4Spawn;
            GameObject player = Instantiate(playerPrefab, start.position, start.rotation);
            NetworkServer.AddPlayerForConnection(conn, player); 
        }
        else
        {
            // add player at correct spawn position
            Transform start = monsterSpawn;
            GameObject player = Instantiate(playerPrefab, start.position, start.rotation);
            NetworkServer.AddPlayerForConnection(conn, player);
        }
    }
    public override void OnServerDisconnect(NetworkConnection conn)
    {
        // Passes the disconnect straight to the base handling.
        base.OnServerDisconnect(conn);
    }
}
