/*
 * Checks what happens when the player aims at a scene object and presses E: the name hint, crate
 * rewards and their saved found flags, picking up leaves and loot, and the tent door, door, flap
 * and fireplace. Scene.Aim chooses the aimed object and EngineLoop.Tap presses a key. Results are
 * read from PlayerPrefs, the inventory's Items, scene objects and the captured Output text, and
 * Relaunch shows which crates come back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 6: what the player's interaction ray reaches and E does.</summary>
public class InteractionTests : SceneTest
{
    [Fact]
    public void NameHintShowsTheAimedItemAndClearsOnNothing()
    {
        Scene.Aim(GameObject.Find("Crate treasurechest"));
        EngineLoop.Frame();
        Assert.Equal("宝箱", Text("MsgTextInteract"));

        // Aiming at nothing must clear the hint to an empty string rather than leave the last name
        // showing.
        Scene.Aim(null);
        EngineLoop.Frame();
        Assert.Equal("", Text("MsgTextInteract"));
    }

    [Fact]
    public void OpeningACratePaysCountsAndIsRememberedAtTheNextStart()
    {
        EngineLoop.Frame();
        GameObject chest = GameObject.Find("Crate treasurechest");
        Scene.Aim(chest);
        EngineLoop.Tap(KeyCode.E);

        // One E on the treasure chest saves 5000 coins, counts one crate and sets the chest's
        // found flag to 1.
        Assert.Equal(5000, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal("找到宝箱！+5000 金币", Text("LootMsg"));
        Assert.Equal(1, Object.FindObjectOfType<CraftingMissions>().cratesfound);
        Assert.Equal(1, PlayerPrefs.GetInt("foundtreasurechest"));
        Assert.True(Find<AudioSource>("CashSound").isPlaying);
        // Fifteen frames are enough for the chest to be removed; the check uses == null, which
        // holds for a destroyed object.
        Frames(15);
        Assert.True(chest == null);

        Scene.Aim(GameObject.Find("Crate shotgun"));
        EngineLoop.Tap(KeyCode.E);
        // Crate items are copies, so their names carry (Clone); the shotgun crate gives the gun
        // and then two ammo boxes, in that order.
        Assert.Equal(new[] { "Shotgun(Clone)", "ShotgunAmmo(Clone)", "ShotgunAmmo(Clone)" }, Object.FindObjectOfType<UI_Inventory>().Items.Select(i => i.name));

        // After a relaunch both opened crates are gone while an unopened one is still there, so
        // only opened crates are remembered.
        Relaunch();
        Assert.Null(GameObject.Find("Crate treasurechest"));
        Assert.Null(GameObject.Find("Crate shotgun"));
        Assert.NotNull(GameObject.Find("Crate coinpot1"));
    }

    /// <summary>Each kind gives its own reward, counts one crate and saves only its own found flag.</summary>
    [Theory]
    [InlineData("treasurechest", 5000, "")]
    [InlineData("coinpot1", 1000, "")]
    [InlineData("coinpot2", 1000, "")]
    [InlineData("coinpot3", 1000, "")]
    [InlineData("coinpot4", 1000, "")]
    [InlineData("coinpot5", 1000, "")]
    [InlineData("shotgun", 0, "Shotgun ShotgunAmmo ShotgunAmmo")]
    [InlineData("crossbow", 0, "Crossbow CrossbowArrows CrossbowArrows")]
    [InlineData("smg", 0, "SMG SMGAmmo SMGAmmo")]
    [InlineData("c4", 0, "C4 C4 C4 C4 C4")]
    [InlineData("grenade", 0, "Grenade Grenade Grenade Grenade Grenade")]
    [InlineData("bottlebomb", 0, "BottleBomb BottleBomb BottleBomb BottleBomb BottleBomb")]
    [InlineData("medpack", 0, "MedPack MedPack MedPack MedPack MedPack")]
    [InlineData("ammopack", 0, "ShotgunAmmo ShotgunAmmo ShotgunAmmo ShotgunAmmo ShotgunAmmo SMGAmmo SMGAmmo SMGAmmo SMGAmmo SMGAmmo")]
    public void EachCrateKindGivesItsOwnReward(string kind, int coins, string items)
    {
        // Coins start at 300 so the reward shows as an addition: a coin pot ends at 1300, the
        // chest at 5300, and a weapon crate stays at 300.
        PlayerPrefs.SetInt("PLAYER_COINS", 300);
        EngineLoop.Frame();
        // OpenCrate is called directly here, not through aiming and E.
        GameObject.Find("Crate " + kind).GetComponent<TreasureItem>().OpenCrate();

        Assert.Equal(300 + coins, PlayerPrefs.GetInt("PLAYER_COINS"));
        // The (Clone) suffixes are dropped so the names compare with the row; a coin crate gives
        // no items, which joins to an empty string.
        Assert.Equal(items, string.Join(" ", Object.FindObjectOfType<UI_Inventory>().Items.Select(i => i.name.Replace("(Clone)", ""))));
        // Every given item is held inactive in the inventory.
        Assert.All(Object.FindObjectOfType<UI_Inventory>().Items, i => Assert.False(i.activeSelf));
        Assert.Equal(1, Object.FindObjectOfType<CraftingMissions>().cratesfound);
        // Column 0 of each Scene.Crates row holds a key beginning with is; Substring(2) drops
        // those two letters to form the found key, so iscoinpot1 reads foundcoinpot1, and only the
        // opened kind's key must be 1.
        for (int i = 0; i < Scene.Crates.GetLength(0); i++)
            Assert.Equal(Scene.Crates[i, 0] == "is" + kind ? 1 : 0, PlayerPrefs.GetInt("found" + Scene.Crates[i, 0].Substring(2)));
    }

    [Fact]
    public void ELeafGoesIntoTheInventory()
    {
        GameObject leaf = GameObject.Find("Leaf");
        Scene.Aim(leaf);
        EngineLoop.Tap(KeyCode.E);

        // The leaf object itself, not a copy, is the only item, and it is deactivated.
        Assert.Equal(new[] { leaf }, Object.FindObjectOfType<UI_Inventory>().Items);
        Assert.False(leaf.activeSelf);
    }

    [Fact]
    public void SearchingLootTakesItOnce()
    {
        Scene.Aim(GameObject.Find("LootBag"));
        EngineLoop.Tap(KeyCode.E);
        // The second E on the same bag adds nothing, leaving one Cloth and one Rope.
        EngineLoop.Tap(KeyCode.E);

        Assert.Equal(new[] { "Cloth", "Rope" }, Object.FindObjectOfType<UI_Inventory>().Items.Select(i => i.name));
    }

    [Fact]
    public void OneEOpensAClosedTentDoorAndTheNextClosesIt()
    {
        var tent = Object.FindObjectOfType<TentDoor>();
        Scene.Aim(tent.gameObject);
        EngineLoop.Frame();
        // The hand image is enabled while the tent door is aimed at.
        Assert.True(Find<Image>("Hand").enabled);

        // The zip door takes the open marker's rotation at once, with no extra frames, and the
        // next E sets it to the closed marker's rotation.
        EngineLoop.Tap(KeyCode.E);
        Assert.True(tent.open);
        Assert.Equal(tent.DoorOpenPos.transform.rotation, tent.TentZipDoor.transform.rotation);

        EngineLoop.Tap(KeyCode.E);
        Assert.False(tent.open);
        Assert.Equal(tent.DoorClosedPos.transform.rotation, tent.TentZipDoor.transform.rotation);

        // Aiming away at the leaf turns the hand image off again.
        Scene.Aim(GameObject.Find("Leaf"));
        EngineLoop.Frame();
        Assert.False(Find<Image>("Hand").enabled);
    }

    [Fact]
    public void EOnDoorFlapAndFirePlace()
    {
        GameObject door = GameObject.Find("Door");
        Scene.Aim(door);
        EngineLoop.Tap(KeyCode.E);
        // E on the door also draws an Interact label at (810, 580), found in the captured Output;
        // after 60 frames the door's rotation y matches a 90-degree turn about y to three decimal
        // places.
        Assert.Contains("GUI.Label at (810, 580): Interact", Output.ToString());
        Frames(60);
        Assert.Equal(Quaternion.Euler(0, 90, 0).y, door.transform.rotation.y, 3);

        GameObject flap = GameObject.Find("Flap");
        Scene.Aim(flap);
        EngineLoop.Tap(KeyCode.E);
        Frames(60);
        // After 60 frames the flap has risen to a local y of 0.4.
        Assert.Equal(0.4f, flap.transform.localPosition.y, 2);
        // A second E mid-move is ignored; the next one sends it back.
        EngineLoop.Tap(KeyCode.E);
        EngineLoop.Tap(KeyCode.E);
        // Splitting on the sound text and subtracting one counts its occurrences: three presses of
        // E on the flap log FlapSound only twice.
        Assert.Equal(2, Output.ToString().Split("Sound: FlapSound").Length - 1);
        Frames(60);
        Assert.Equal(0f, flap.transform.localPosition.y, 2);

        var fire = Object.FindObjectOfType<FirePlaceBurning>();
        Scene.Aim(fire.gameObject);
        EngineLoop.Tap(KeyCode.E);
        // One E lights the fireplace: the burning flag, fire object, light and sound all switch on
        // together.
        Assert.True(fire.burning && fire.Fire.activeSelf && fire.FireLight.enabled && fire.FireSound.isPlaying);

        // The output is cleared so the last check sees only the frame aimed at nothing, in which
        // no Interact label may be drawn.
        Output.GetStringBuilder().Clear();
        Scene.Aim(null);
        EngineLoop.Frame();
        Assert.DoesNotContain("Interact", Output.ToString());
    }
}
