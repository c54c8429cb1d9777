using System;
using System.IO;
using System.Linq;
using Mirror;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game played through example/ as a player would, from the "Menu" scene.
public class GameTests
{
    public GameTests()
    {
        Game.Start();
    }

    static string Log(Action act)
    {
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString().Trim();
    }

    static string Play(params string[] lines) => Log(() => Array.ForEach(lines, line => Game.Frame(line)));

    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static Vector3[] Spawned() => NetworkServer.connections.Select(c => c.identity.transform.position).ToArray();

    [Fact]
    public void MenuPlaysGoesBackAndQuits()
    {
        Play("click Menu PlayGame");
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        Play("click Menu ExitToMenu");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Play("click Menu ExitGame");
        Assert.True(Game.quit);
    }

    [Fact]
    public void ChosenNetworkPlayerIsTheOneThatJoins()
    {
        Assert.Equal("P1(Clone) joined at (-4.00, 4.00, 0.00)", Play("click Menu Player1", "join NetworkManager"));
    }

    [Fact]
    public void SkinChoiceKeepsOnlyThatCharacter()
    {
        Play("click Skin Player2");
        Assert.Equal("Monster Inside", SceneManager.GetActiveScene().name);
        var active = new[] { "Wampir", "Mnich", "Rudy", "RycerzV2", "P1 - Roddie Sherman" }.Where(name => GameObject.Find(name));
        Assert.Equal(new[] { "P1 - Roddie Sherman" }, active);
    }

    [Fact]
    public void SkinStartInAnotherSceneDeactivatesNothing()
    {
        PlayerSkin.skin = 1;
        var monk = new GameObject("Mnich");
        GameObject.Find("Skin").SendMessage("Start");
        Assert.True(monk.activeSelf);
    }

    [Fact]
    public void EscapeShowsThePausePanel()
    {
        Play("Escape");
        Assert.NotNull(GameObject.Find("Pause"));
    }

    [Fact]
    public void WalkSetsVelocityAndAnimatorAndADiagonalIsAsFast()
    {
        Play("click Skin Player1", "D");
        Assert.Equal(new Vector2(5, 0), Find<Rigidbody2D>("Wampir").velocity);
        Assert.Equal(1f, Find<Animator>("Wampir").values["Horizontal"]);
        Play("W D");
        Vector2 velocity = Find<Rigidbody2D>("Wampir").velocity;
        Assert.Equal(5, MathF.Sqrt(velocity.x * velocity.x + velocity.y * velocity.y), 4);
    }

    [Fact]
    public void ActionKeysSetTriggersAndKeypad4Interacts()
    {
        Play("click Skin Player1", "P");
        Assert.Equal(true, Find<Animator>("Wampir").values["Hurt"]);
        Assert.Equal("interact", Play("Keypad4"));
        // a frame with no physics step, then one with two: each key-down is handled once
        var wampir = GameObject.Find("Wampir");
        Input.keys.Add(KeyCode.I);
        Input.keys.Add(KeyCode.Keypad4);
        Assert.Equal("interact", Log(() => wampir.SendMessage("Update")));
        Assert.Equal(true, wampir.GetComponent<Animator>().values["U"]);
        Assert.Equal("", Log(() => { wampir.SendMessage("FixedUpdate"); wampir.SendMessage("FixedUpdate"); }));
    }

    [Fact]
    public void SkinScreenCharacterWalksAtSixty()
    {
        Play("W D");
        Vector2 velocity = Find<Rigidbody2D>("SkinPlayer").velocity;
        Assert.Equal(60 / MathF.Sqrt(2), velocity.x, 4);
        Assert.Equal(velocity.x, velocity.y);
    }

    [Fact]
    public void CharacterFacesTheMouse()
    {
        Play("click Skin Player1", "mouse 0 10");
        Quaternion rotation = GameObject.Find("Wampir").transform.rotation;
        Assert.Equal(MathF.Sqrt(0.5f), rotation.z, 4);
        Assert.Equal(MathF.Sqrt(0.5f), rotation.w, 4);
    }

    [Fact]
    public void HealthStartsFullSpaceTakesTwentyAndAddHealthAdds()
    {
        Play("click Skin Player1");
        var health = Find<Health>("Wampir");
        var slider = Find<Slider>("HealthBar");
        Assert.Equal((100, 100f), (health.currentHealth, slider.value));
        Assert.Equal("80", Play("Space"));
        Assert.Equal((80, 80f), (health.currentHealth, slider.value));
        health.AddHealth(15);
        Assert.Equal((95, 95f), (health.currentHealth, slider.value));
    }

    [Fact]
    public void PickUpPutsTheItemInTheFirstFreeSlotAndHidesIt()
    {
        Play("click Skin Player1");
        var inventory = Find<Inventory>("Inventory");
        var key = GameObject.Find("Key");
        inventory.inventory[0] = new GameObject("Stone");
        Play("enter Key", "T");
        Assert.Same(key, inventory.inventory[1]);
        Assert.Same(key.GetComponent<SpriteRenderer>().sprite, inventory.InvetorySlot[1].image.overrideSprite);
        Assert.False(key.activeSelf);
    }

    [Fact]
    public void PickUpWithFiveSlotsFullIsLoggedAndChangesNothing()
    {
        Play("click Skin Player1");
        var inventory = Find<Inventory>("Inventory");
        for (int i = 0; i < 5; i++)
        {
            inventory.inventory[i] = new GameObject("Stone");
        }
        var before = inventory.inventory.ToArray();
        Assert.EndsWith("Ekwipunek jest pełny - nie można dodać kolejnego przedmiotu", Play("enter Key", "T"));
        Assert.Equal(before, inventory.inventory);
        Assert.NotNull(GameObject.Find("Key"));
    }

    [Fact]
    public void OnlyInterObjectsAreTouchedAndLeavingAnotherKeepsTheCurrentOne()
    {
        Play("click Skin Player1");
        var interaction = Find<PlayerInteraction>("Wampir");
        var key = GameObject.Find("Key");
        key.tag = "Untagged";
        Play("enter Key");
        Assert.Null(interaction.currentInterObj);
        key.tag = "interObject";
        Play("enter Key", "exit Door");
        Assert.Same(key, interaction.currentInterObj);
        Play("exit Key");
        Assert.Null(interaction.currentInterObj);
    }

    [Fact]
    public void DoorStaysLockedWithoutItsKeyUnlocksWithItThenOpens()
    {
        Play("click Skin Player1");
        var door = Find<InteractionObject>("Door");
        Assert.Equal("Door\nDoorwas not unlocked", Play("enter Door", "T"));
        Assert.True(door.locked);
        Play("exit Door", "enter Key", "T", "enter Door", "T");
        Assert.False(door.locked);
        Assert.False(Find<Inventory>("Inventory").FindItem(door.itemNeeeded));
        Assert.False(door.anim.values.ContainsKey("open"));
        Play("T");
        Assert.Equal(true, door.anim.values["open"]);
    }

    [Fact]
    public void SlotKeyRemovesTheItemInThatSlotAndAnEmptySlotDoesNothing()
    {
        Play("click Skin Player1", "enter Key", "T");
        var inventory = Find<Inventory>("Inventory");
        Assert.Same(inventory.inventory[0], inventory.FindItemByType("key"));
        Play("Alpha2");
        Assert.NotNull(inventory.inventory[0]);
        Play("Alpha1");
        Assert.Null(inventory.inventory[0]);
        Assert.Null(inventory.InvetorySlot[0].image.overrideSprite);
    }

    [Fact]
    public void NewInventoryShowsItsItemsAndASlotUseLogsTheName()
    {
        Play("click Skin Player1");
        var images = GameObject.Find("InventoryPanel").transform.Cast<Transform>().Select(slot => slot.Find("Image").GetComponent<Image>()).ToArray();
        Assert.Equal(Color.white, images[1].color);
        Assert.Same(Find<InventorySlotController>("Slot2").item.icon, images[1].sprite);
        Assert.Equal(Color.clear, images[2].color);
        Assert.Equal("You clickedPotion", Play("click Slot2 Use"));
    }

    [Fact]
    public void NewInventoryStopsAtTwelveAndRemoveMovesTheLaterItemsUp()
    {
        Play("click Skin Player1");
        var inventory = Find<NewInventory>("NewInventory");
        var sword = inventory.list[0];
        for (int i = 0; i < 11; i++)
        {
            inventory.Add(new Item { itemName = "Stone" });
        }
        Assert.Equal(12, inventory.list.Count);
        inventory.Remove(sword);
        Assert.Equal("Potion", Find<InventorySlotController>("Slot1").item.itemName);
        Assert.Null(Find<InventorySlotController>("Slot12").item);
        Assert.Equal(Color.clear, GameObject.Find("Slot12").transform.Find("Image").GetComponent<Image>().color);
    }

    [Fact]
    public void JoiningPlayersAppearAtTheirSpawnsTheFifthAtTheMonsters()
    {
        Play(Enumerable.Repeat("join NetworkManager", 5).ToArray());
        Assert.Equal(new[] { new Vector3(-4, 4), new Vector3(4, 4), new Vector3(-4, -4), new Vector3(4, -4), new Vector3(0, 0) }, Spawned());
    }

    [Fact]
    public void WhenOneOfFourLeavesTheNextAppearsAtP4Spawn()
    {
        Play("join NetworkManager", "join NetworkManager", "join NetworkManager", "join NetworkManager", "leave NetworkManager");
        Assert.Equal(3, Find<NetworkManager>("NetworkManager").numPlayers);
        Play("join NetworkManager");
        Assert.Equal(new Vector3(4, -4), Spawned().Last());
    }

    [Fact]
    public void RoomPlayersAppearAtTheFixedPositions()
    {
        Play("click Menu PlayGame");
        Play(Enumerable.Repeat("join Room", 5).ToArray());
        var room = Find<NetworkRoomMonsterInside>("Room");
        Assert.Equal(new[] { room.p1, room.p2, room.p3, room.p4, room.p5 }, Spawned());
    }

    [Fact]
    public void RoomPlayerLogsItsIndexOnlyWhenReady()
    {
        Play("click Menu PlayGame");
        var roomPlayer = Find<NetworkRoomPlayerMonsterInside>("RoomPlayer");
        roomPlayer.index = 3;
        Assert.Equal("", Log(roomPlayer.use));
        roomPlayer.readyToBegin = true;
        Assert.Equal("3", Log(roomPlayer.use));
    }
}
