/*
 * Menu button handlers that load scenes, quit the application and set the prefab the network
 * manager spawns for players.
 */
using Mirror;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public string playLevelName = "SampleScene";
    public NetworkManager networkM;

    public GameObject P1;
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public GameObject P5;

    public void PlayGame()
    {
        SceneManager.LoadScene(playLevelName);
    }

    public void ExitGame()
    {
        // This has no effect when the game runs inside the editor.
        Application.Quit();
    }

    public void ExitToMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Player1()
    {
       // Players that networkM spawns after this call use P1 as their prefab.
       networkM.playerPrefab = P1; 
    }
   
    
}
