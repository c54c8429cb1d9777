/*
 * A room player that logs its index when use is called while it is marked ready.
 */
using UnityEngine;
using Mirror;
using UnityEngine.SceneManagement;

public class NetworkRoomPlayerMonsterInside : NetworkRoomPlayer
{
    public void use()
    {
        if (readyToBegin)
        {
            Debug.Log(index);
        }
    }
}
