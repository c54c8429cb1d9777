/*
 * Remembers a chosen character across scene loads in a static field and turns off every other
 * character object once the game scene starts. Each Player button stores a number from 1 to 5 and
 * loads playLevelName. Start then maps that number to a character name for ActiveP.
 */
using Mirror;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PlayerSkin : MonoBehaviour
{ 
    public string playLevelName = "Monster Inside";
    /// <summary>
    /// Because it is static, the value survives SceneManager.LoadScene. It starts at 0, and 0
    /// matches no branch in Start, so all characters stay active.
    /// </summary>
    public static int skin;
    public GameObject player;
    public GameObject Nplayer;
    public GameObject pauza;

    public void Player1()
    {

        skin = 1;
        SceneManager.LoadScene(playLevelName); 
    }

    public void Player2()
    {
        skin = 2;
        SceneManager.LoadScene(playLevelName); 
    }

    public void Player3()
    {
        skin = 3;
        SceneManager.LoadScene(playLevelName); 
    }
    
    public void Player4()
    {
        skin = 4;
        SceneManager.LoadScene(playLevelName); 
    }
    
    public void Player5()
    {
        skin = 5;
        SceneManager.LoadScene(playLevelName); 
    }

    void Start()
    {
       
           // The choice applies only in the scene with exactly this name, so playLevelName has to
           // match it.
           if (SceneManager.GetActiveScene().name == "Monster Inside")
           {
               Debug.Log(skin);
               if (skin == 1)
               {
                   ActiveP("Wampir",Nplayer);
               }
               else if (skin == 2)
               {
                   ActiveP("P1 - Roddie Sherman",Nplayer);
               }
               else if (skin == 3)
               {
                   ActiveP("RycerzV2",Nplayer);
               }
               else if (skin == 4)
               {
                   ActiveP("Rudy",Nplayer);
               }
               else if (skin == 5)
               {
                   ActiveP("Mnich",Nplayer);
               }
           }
    }

    void ActiveP(string name, GameObject noPlayer)
    {
        string[] players = {"Wampir", "Mnich", "Rudy", "RycerzV2", "P1 - Roddie Sherman"};
        foreach (var p in players)
        {
            if (p != name)
            {
                // GameObject.Find sees only active objects, and the noPlayer argument is
                // overwritten here rather than read.
                noPlayer = GameObject.Find(p);
                noPlayer.SetActive(false);
            }
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauza.SetActive(true);
        }
    }
}
