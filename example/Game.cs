// The start: plays the Unity engine's part for Monster Inside and no more. It builds each scene in
// code, with the objects and the wiring that the scripts expect, and plays one frame for each line
// of standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using Mirror;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Stands in for the engine as one static driver. The static fields below hold the state of the
/// current scene between frames, and Load resets that state on every scene change.
/// </summary>
public static class Game
{
    /// <summary>
    /// Objects that have already received Awake and Start. Load empties it so the objects of a new
    /// scene get both messages again.
    /// </summary>
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();
    /// <summary>
    /// Objects the character has entered and not yet exited. Frame uses it to send OnTriggerExit2D
    /// for any of them that becomes inactive.
    /// </summary>
    static readonly HashSet<GameObject> touched = new HashSet<GameObject>();
    /// <summary>
    /// Name of a scene waiting to be built, or null when there is none. Load consumes it and sets
    /// it back to null.
    /// </summary>
    static string sceneToLoad;
    public static bool quit;

    static Game()
    {
        // Only records the name. Building waits for Load, so a scene requested during a frame
        // replaces the old one after that frame's Update and FixedUpdate.
        SceneManager.sceneLoaded = scene => sceneToLoad = scene.name;
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Start();
        // Checks quit before reading, so no further line is consumed once the game quits. The loop
        // also ends at end of input.
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Frame(line));
        }
    }

    // as the engine starts the game: the readers and writers, then the first scene
    public static void Start()
    {
        // Resets the shared static state, so calling Start again begins with no clients.
        quit = false;
        NetworkServer.connections.Clear();
        GeneratedNetworkCode.InitReadWriters();
        SceneManager.LoadScene("Menu");
        // Builds the scene whose name the sceneLoaded handler recorded.
        Load();
    }

    public static string Frame(string line)
    {
        // Splits on spaces and drops empty entries. In "click X M", word 1 is the name of an
        // object to find and word 2 is the message sent to it.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        // Keys are cleared every frame, so a key counts as held only in the frame whose line lists
        // it.
        Input.keys.Clear();
        switch (words.FirstOrDefault())
        {
            case "click":
                target.SendMessage(words[2]);
                break;
            case "enter":
                touched.Add(target);
                // Passes the target's Collider2D to the active character. Recording the target in
                // touched first lets an exit be sent later.
                Player().SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
                break;
            case "exit":
                Leave(target);
                break;
            case "mouse":
                // "mouse x y" sets the pointer position. words[1] here is a number, not an object
                // name.
                Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]));
                break;
            case "join":
                // The connection is listed before the player is added, so "leave" can find it
                // later as the last one.
                var conn = new NetworkConnection();
                NetworkServer.connections.Add(conn);
                target.GetComponent<NetworkManager>().OnServerAddPlayer(conn);
                // Relies on the manager's OnServerAddPlayer having set conn.identity. The base
                // version does this through AddPlayerForConnection.
                Console.WriteLine(conn.identity.name + " joined at " + conn.identity.transform.position);
                break;
            case "leave":
                // Disconnects the most recently added connection. Last throws when no connection
                // is left.
                target.GetComponent<NetworkManager>().OnServerDisconnect(NetworkServer.connections.Last());
                break;
            default:
                // An empty line gives FirstOrDefault a null word and lands here with no keys, so
                // the frame still runs. "W Space" holds W and Space, while an unknown key name
                // makes Enum.Parse throw.
                foreach (string key in words)
                {
                    Input.keys.Add(Enum.Parse<KeyCode>(key));
                }
                break;
        }
        // Runs before Update, so objects created or activated by this line's action get Awake and
        // Start first.
        Wake();
        Send("Update");
        Send("FixedUpdate");
        // an object that the character touches and that becomes inactive is left
        foreach (var gone in touched.Where(g => !g.activeSelf).ToList())
        {
            Leave(gone);
        }
        // Applied last, so the status line below already reports the new scene.
        if (sceneToLoad != null)
        {
            Load();
        }
        return Status();
    }

    // the active character: the first active object with a Rigidbody2D
    static GameObject Player() => GameObject.sceneObjects.FirstOrDefault(g => g.activeSelf && g.GetComponent<Rigidbody2D>());

    static void Leave(GameObject obj)
    {
        touched.Remove(obj);
        Player().SendMessage("OnTriggerExit2D", obj.GetComponent<Collider2D>());
    }

    // Awake, then Start, once for each object that is new and active
    static void Wake()
    {
        // started.Add is false for objects already started, so filtering and recording happen in
        // one step. Inactive objects stay unrecorded and are woken when they first appear active.
        var fresh = GameObject.sceneObjects.Where(g => g.activeSelf && started.Add(g)).ToList();
        fresh.ForEach(g => g.SendMessage("Awake"));
        // Every new object gets Awake before any of them gets Start.
        fresh.ForEach(g => g.SendMessage("Start"));
    }

    /// <summary>
    /// Sends to a snapshot, so objects created while the message runs do not receive it in this
    /// frame.
    /// </summary>
    static void Send(string message) => GameObject.sceneObjects.ToList().ForEach(g => g.SendMessage(message));

    static void Load()
    {
        string scene = sceneToLoad;
        // Cleared before building, so a scene requested during Build or Wake is kept for the end
        // of a later frame.
        sceneToLoad = null;
        // Drops the old scene's objects so they get no more messages and cannot be found by name.
        GameObject.sceneObjects.Clear();
        started.Clear();
        touched.Clear();
        Build(scene);
        Wake();
    }

    static void Build(string scene)
    {
        // Menu, Skin, Pause and the camera are built in every scene.
        var menu = new GameObject("Menu").AddComponent<MenuScript>();
        menu.P1 = Prefab("P1");
        // Kept out of the scene; NetworkManager.OnServerAddPlayer instantiates copies of it.
        var otherPlayer = Prefab("Player");
        // PlayerSkin has its own object: its Player1 would else answer MenuScript's Player1 too
        var skin = new GameObject("Skin").AddComponent<PlayerSkin>();
        skin.pauza = new GameObject("Pause");
        // Pause starts inactive, and Status reports it as shown only when Find returns it.
        skin.pauza.SetActive(false);
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        if (scene == "Menu")
        {
            var manager = new GameObject("NetworkManager").AddComponent<NetworkManagerMonsterInside>();
            manager.playerPrefab = otherPlayer;
            // Player spawns sit at the corners of an 8 by 8 square around the origin, with the
            // monster spawn at its centre.
            manager.p1Spawn = Point("p1Spawn", -4, 4);
            manager.p2Spawn = Point("p2Spawn", 4, 4);
            manager.p3Spawn = Point("p3Spawn", -4, -4);
            manager.p4Spawn = Point("p4Spawn", 4, -4);
            manager.monsterSpawn = Point("monsterSpawn", 0, 0);
            menu.networkM = manager;
            // The only Menu object with a Rigidbody2D, so Player() returns it there.
            var skinPlayer = new GameObject("SkinPlayer");
            skinPlayer.AddComponent<Rigidbody2D>();
            skinPlayer.AddComponent<moveplayer>();
        }
        else if (scene == "SampleScene")
        {
            var room = new GameObject("Room").AddComponent<NetworkRoomMonsterInside>();
            room.playerPrefab = otherPlayer;
            menu.networkM = room;
            new GameObject("RoomPlayer").AddComponent<NetworkRoomPlayerMonsterInside>();
        }
        else if (scene == "Monster Inside")
        {
            BuildMonsterInside();
        }
    }

    static void BuildMonsterInside()
    {
        var inventory = new GameObject("Inventory").AddComponent<Inventory>();
        // The slot count comes from the array Inventory allocates itself. Buttons are named from
        // InvSlot1 upwards, each with an Image.
        for (int i = 0; i < inventory.InvetorySlot.Length; i++)
        {
            var button = new GameObject("InvSlot" + (i + 1)).AddComponent<Button>();
            button.image = button.gameObject.AddComponent<Image>();
            inventory.InvetorySlot[i] = button;
        }
        var healthBar = new GameObject("HealthBar").AddComponent<HealthBar>();
        healthBar.slider = healthBar.gameObject.AddComponent<Slider>();
        // All five characters share one health bar and one inventory. Wampir comes first, so
        // Player() picks it while it is active.
        foreach (string name in new[] { "Wampir", "Mnich", "Rudy", "RycerzV2", "P1 - Roddie Sherman" })
        {
            var character = new GameObject(name);
            var move = character.AddComponent<Move>();
            move.rb = character.AddComponent<Rigidbody2D>();
            move.animator = character.AddComponent<Animator>();
            character.AddComponent<MouseLookAt>();
            character.AddComponent<Health>().healthBar = healthBar;
            character.AddComponent<PlayerInteraction>().inventory = inventory;
        }
        var newInventory = new GameObject("NewInventory").AddComponent<NewInventory>();
        newInventory.invetoryPanel = new GameObject("InventoryPanel");
        for (int i = 1; i <= 12; i++)
        {
            var slot = new GameObject("Slot" + i).AddComponent<InventorySlotController>();
            // The twelve slots are children of the panel, which is how Status finds them, and each
            // holds a child Image.
            slot.transform.parent = newInventory.invetoryPanel.transform;
            new GameObject("Image").AddComponent<Image>().transform.parent = slot.transform;
        }
        newInventory.list.Add(new Item { itemName = "Sword", icon = new Sprite() });
        newInventory.list.Add(new Consumable { itemName = "Potion", icon = new Sprite(), heal = 20 });
        var key = Interactive("Key");
        // The key is collectable, of type "key", and carries a sprite.
        key.inventory = true;
        key.itemType = "key";
        key.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
        var door = Interactive("Door");
        door.openable = true;
        door.locked = true;
        // The door starts locked and names the key object as the item it needs.
        door.itemNeeeded = key.gameObject;
        door.anim = door.gameObject.AddComponent<Animator>();
    }

    // a prefab is an asset, not an object of the scene
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<NetworkIdentity>();
        // Taken out of the scene list, so the prefab gets no messages and Find cannot return it.
        GameObject.sceneObjects.Remove(prefab);
        return prefab;
    }

    static Transform Point(string name, float x, float y)
    {
        var point = new GameObject(name).transform;
        point.position = new Vector3(x, y);
        return point;
    }

    static InteractionObject Interactive(string name)
    {
        // The tag and the Collider2D let an "enter" line hand this object's collider to the
        // character.
        var obj = new GameObject(name) { tag = "interObject" };
        obj.AddComponent<Collider2D>();
        return obj.AddComponent<InteractionObject>();
    }

    static string Status()
    {
        // Parts are joined with " | ", for example "scene: Menu | pause hidden | players 0" when
        // there is no character.
        var parts = new List<string> { "scene: " + SceneManager.GetActiveScene().name };
        var player = Player();
        if (player)
        {
            parts.Add(player.name + ": velocity " + player.GetComponent<Rigidbody2D>().velocity + ", rotation " + player.transform.rotation);
            if (player.GetComponent<Health>() is Health health)
            {
                parts.Add("health " + health.currentHealth + ", bar " + health.healthBar.slider.value);
            }
            if (player.GetComponent<Animator>() is Animator animator)
            {
                parts.Add("animator " + string.Join(" ", animator.values.Select(v => v.Key + "=" + v.Value)));
            }
        }
        if (GameObject.Find("Inventory") is GameObject inventory)
        {
            // Shows each slot's item name, or "-" for an empty slot.
            parts.Add("slots [" + string.Join(", ", inventory.GetComponent<Inventory>().inventory.Select(item => item ? item.name : "-")) + "]");
        }
        if (GameObject.Find("InventoryPanel") is GameObject panel)
        {
            var slots = panel.transform.Cast<Transform>().Select(slot => slot.GetComponent<InventorySlotController>().item);
            parts.Add("new inventory [" + string.Join(", ", slots.Select(item => item ? item.itemName : "-")) + "]");
        }
        if (GameObject.Find("Door") is GameObject door)
        {
            var doorScript = door.GetComponent<InteractionObject>();
            // Locked takes precedence. Otherwise the door is open when its animator holds an
            // "open" value.
            parts.Add("door " + (doorScript.locked ? "locked" : doorScript.anim.values.ContainsKey("open") ? "open" : "closed"));
        }
        parts.Add("pause " + (GameObject.Find("Pause") ? "shown" : "hidden"));
        // Counts only the connections that have a player.
        parts.Add("players " + NetworkServer.connections.Count(c => c.identity));
        return string.Join(" | ", parts);
    }
}
