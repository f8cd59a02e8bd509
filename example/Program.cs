// The engine's part, done in code: Scene.Build makes the game's scene from the real scripts of src/,
// wired as the scene's inspector would wire them, and Main plays it through the engine stand-in's
// player loop, printing after each step what a player would see. Each run is one launch.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Managers;
using Object = UnityEngine.Object;

/// <summary>
/// Build makes every object afresh on each call. Calling it twice would put two of every named
/// object in the scene, and GameObject.Find and FindObjectOfType in Main would then return only one
/// of each.
/// </summary>
public static class Scene
{
    /// <summary>The pieces the EbsManager holds, named as the build menus expect.</summary>
    public static readonly string[] Pieces =
    {
        "Wood Foundation", "Wood Pillar", "Wood Wall", "Wood Window", "Wood Window Flap", "Wood DoorWay", "Wood Door",
        "Wood Stair", "Wood Floor", "Wood Chest", "Wood Torch", "Wood Barricade", "Campfire", "Furnace", "WorkBench",
        "Stone Foundation", "Stone Pillar", "Stone Wall", "Stone DoorWay", "Stone Floor", "Stone Window", "Stone Stair",
        "Metal Door", "Tent & Sleeping Bag", "Wood Bed", "Sleeping Bag", "Fire Place", "Torch Stand", "Candle", "Table",
        "Chair", "Stool", "Bookcase", "Carpet", "Rug", "Pailing", "ExternalBaseWall", "ExternalBaseWallPillar",
        "ExternalBaseGate", "Raft", "AnimalTrap", "FishTrap", "LongLeafBed", "Storage Crate", "Log Wall", "Log Pillar",
        "Log DoorWay", "Log Foundation", "Log Window", "Log Floor Roof", "Log Door", "Brick1 DoorWay", "Brick1 Wall",
        "Brick1 Window", "Brick2 Window", "Brick2 Wall", "Brick2 DoorWay", "Round Brick1 DoorWay", "Round Brick1 Wall",
        "Round Brick1 Window", "Round Brick2 Window", "Round Brick2 Wall", "Round Brick2 DoorWay", "Pattern Brick1 Wall",
        "Pattern Brick1 Window", "Pattern Brick1 DoorWay", "Pattern Brick2 DoorWay", "Pattern Brick2 Window",
        "Pattern Brick2 Wall", "Pattern Brick3 Wall", "Pattern Brick3 Window", "Pattern Brick3 DoorWay",
        "Pattern Brick4 DoorWay", "Pattern Brick4 Window", "Pattern Brick4 Wall", "Concrete Foundation",
        "Fine Wood1 Foundation", "Fine Wood2 Foundation", "Concrete Floor", "Fine Wood1 Floor", "Fine Wood2 Floor",
        "Ceiling Light", "Round Stone DoorWay", "Round Stone Wall", "Round Stone Window", "Log Foundation Stairs",
        "Wooden Ladder",
    };

    /// <summary>One crate per TreasureItem kind: its is-flag and the name the player reads.</summary>
    public static readonly string[,] Crates =
    {
        { "istreasurechest", "宝箱" }, { "iscoinpot1", "金币罐" }, { "iscoinpot2", "金币罐" }, { "iscoinpot3", "金币罐" },
        { "iscoinpot4", "金币罐" }, { "iscoinpot5", "金币罐" }, { "isshotgun", "霰弹枪箱" }, { "iscrossbow", "弩箱" },
        { "issmg", "冲锋枪箱" }, { "isc4", "C4 炸药箱" }, { "isgrenade", "手榴弹箱" }, { "isbottlebomb", "燃烧瓶箱" },
        { "ismedpack", "医疗箱" }, { "isammopack", "弹药箱" },
    };

    /// <summary>The game's shop, closed until the player opens it in the game.</summary>
    public static GameObject Shop;

    /// <summary>
    /// Some steps must stay in order: the Prefabs root is turned off before anything goes under it,
    /// the shop is turned off only after its scripts are wired, and manager.Prefabs is filled
    /// before the selection items index into it.
    /// </summary>
    public static void Build()
    {
        // Prefabs and the loot they copy lie under an inactive root, out of play, as assets do.
        Transform prefabs = Make("Prefabs").transform;
        // The root is turned off before any child is added, so every prefab and loot object made
        // under it is inactive in the hierarchy from the start. Physics.Raycast tests only active
        // objects, so it never hits them.
        prefabs.gameObject.SetActive(false);

        // The player stands at (0, 0, -50), behind every row of objects (z from 0 to 70). Its own
        // box is therefore never in front of the eye when Aim moves the camera to a target.
        GameObject player = Make("Player", null, 0, -50);
        player.tag = "Player";
        player.layer = BasicInteraction.LocalPlayer;
        player.AddComponent<BoxCollider>();
        // The camera is a child of the player, but Aim sets its world position directly, so the
        // player itself never moves.
        GameObject eye = Make("Main Camera", player.transform);
        eye.tag = "MainCamera";
        eye.AddComponent<Camera>();
        eye.AddComponent<BasicInteraction>().Font = new GUIStyle();

        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        // This is the same MsgText that Main later reads by name for the locked door's messages.
        canvas.AddComponent<CraftingAndHealthMsgs>().MsgText = Make<Text>("MsgText", canvas.transform);
        // Hand starts disabled. Main prints its enabled flag after aiming at the tent.
        Make<Image>("Hand", canvas.transform).enabled = false;
        Make<Text>("MsgTextInteract", canvas.transform);
        GameObject hook = Make("HookPickups", canvas.transform);
        hook.tag = "HookPickups";
        // LootMsg is the Text that Main prints after E is pressed on each crate.
        hook.AddComponent<HookLootMsgs>().MsgText = Make<Text>("LootMsg", hook.transform);

        // The one inventory and the one mission canvas are handed to every crate, the leaf and the
        // loot bag. Main reads UI_Inventory.Items and CraftingMissions.cratesfound back from these
        // objects.
        GameObject inventory = Make<UI_Inventory>("Inventory").gameObject;
        GameObject missions = Make<CraftingMissions>("MissionCanvas").gameObject;
        // One pickup source and one cash source are shared by all crates. The two reward scripts
        // later receive the cash source's GameObject rather than the AudioSource itself.
        AudioSource pickupSound = Make<AudioSource>("PickupSound");
        AudioSource cashSound = Make<AudioSource>("CashSound");

        // Crates in a row along x, facing the player's side (-z), and the loot they copy.
        GameObject shotgun = Make("Shotgun", prefabs), shotgunAmmo = Make("ShotgunAmmo", prefabs);
        GameObject crossbow = Make("Crossbow", prefabs), arrows = Make("CrossbowArrows", prefabs);
        GameObject smg = Make("SMG", prefabs), smgAmmo = Make("SMGAmmo", prefabs);
        GameObject c4 = Make("C4", prefabs), grenade = Make("Grenade", prefabs);
        GameObject bottleBomb = Make("BottleBomb", prefabs), medPack = Make("MedPack", prefabs);
        // Row i puts a crate at x = 3 * i, so the 14 rows run from 0 to 39. With unit boxes three
        // apart, a ray aimed at one crate from 2 units in front cannot also meet a neighbour.
        for (int i = 0; i < Crates.GetLength(0); i++)
        {
            // Substring(2) drops the leading "is", so "istreasurechest" names the object "Crate
            // treasurechest". Main rebuilds the names the same way to find the crates, so the two
            // must change together.
            GameObject crate = Make("Crate " + Crates[i, 0].Substring(2), null, 3 * i, 0);
            crate.AddComponent<BoxCollider>();
            var treasure = crate.AddComponent<TreasureItem>();
            // Crates[i, 0] must exactly match a public instance field of TreasureItem. For any
            // other name GetField returns null, and the SetValue call then throws a
            // NullReferenceException.
            typeof(TreasureItem).GetField(Crates[i, 0]).SetValue(treasure, true);
            treasure.item = crate;
            treasure.inventory = inventory;
            treasure.MissionCanvas = missions;
            treasure.Pickupsound = pickupSound;
            treasure.CashSound = cashSound;
            // Every crate gets the same loot objects. They all sit under the inactive Prefabs
            // root.
            treasure.shotgun = shotgun;
            treasure.shotgunammo = shotgunAmmo;
            treasure.crossbow = crossbow;
            treasure.crossbowammo = arrows;
            treasure.smg = smg;
            treasure.smgammo = smgAmmo;
            treasure.c4 = c4;
            treasure.grenade = grenade;
            treasure.bottlebomb = bottleBomb;
            treasure.medpack = medPack;
            crate.AddComponent<GetItemName>().ItemName = Crates[i, 1];
        }

        // A second row of things to use.
        GameObject leaf = Make("Leaf", null, 0, 20);
        // Every object the player can aim at gets a BoxCollider, because Physics.Raycast tests
        // only BoxCollider components. This second row lies at z = 20, with objects 3 units apart
        // along x.
        leaf.AddComponent<BoxCollider>();
        leaf.AddComponent<PickupLeaf>().inventory = inventory;
        leaf.AddComponent<GetItemName>().ItemName = "长叶";

        GameObject bag = Make("LootBag", null, 3, 20);
        bag.AddComponent<BoxCollider>();
        var search = bag.AddComponent<SearchLoot>();
        search.inventory = inventory;
        // Cloth and Rope are children of the bag with no colliders, so the ray passes through
        // them. Main presses E twice on the bag and then lists the inventory by object name.
        search.loot = new[] { Make("Cloth", bag.transform), Make("Rope", bag.transform) };
        bag.AddComponent<GetItemName>().ItemName = "背包";

        GameObject tent = Make("Tent", null, 6, 20);
        tent.AddComponent<BoxCollider>();
        var tentDoor = tent.AddComponent<TentDoor>();
        tentDoor.TentZipDoor = Make<AudioSource>("TentZip", tent.transform).gameObject;
        // The open pose is turned 90 degrees about y, while the closed pose keeps the identity
        // rotation. After each E, Main prints the zip object's yaw to compare with these two
        // poses.
        tentDoor.DoorOpenPos = Make("DoorOpenPos", tent.transform);
        tentDoor.DoorOpenPos.transform.rotation = Quaternion.Euler(0, 90, 0);
        tentDoor.DoorClosedPos = Make("DoorClosedPos", tent.transform);

        GameObject door = Make("Door", null, 9, 20);
        door.AddComponent<BoxCollider>();
        var doorScript = door.AddComponent<DoorScript>();
        // Main allows this door, and later the flap, 60 frames after E. At the fixed deltaTime of
        // 1/60 s that is one simulated second.
        doorScript.DoorSpeed = 15;
        doorScript.Source = door.AddComponent<AudioSource>();
        doorScript.DoorSound = new AudioClip { name = "DoorSound" };
        doorScript.DoorOpen = new Vector3(0, 90, 0);

        // The flap is a child of FlapFrame at (12, 0, 20), so its own localPosition starts at (0,
        // 0, 0). Main prints that localPosition after each use.
        GameObject flap = Make("Flap", Make("FlapFrame", null, 12, 20).transform);
        flap.AddComponent<BoxCollider>();
        var flapScript = flap.AddComponent<FlapScript>();
        flapScript.FlapSpeed = 15;
        flapScript.Source = flap.AddComponent<AudioSource>();
        flapScript.FlapSound = new AudioClip { name = "FlapSound" };
        flapScript.FlapClose = new Vector3(0, 0.4f, 0);

        GameObject firePlace = Make("FirePlace", null, 15, 20);
        firePlace.AddComponent<BoxCollider>();
        var burning = firePlace.AddComponent<FirePlaceBurning>();
        burning.Fire = Make("Fire", firePlace.transform);
        // The fire object and its light both start off. Main prints burning, Fire.activeSelf and
        // FireLight.enabled after one press of E.
        burning.Fire.SetActive(false);
        burning.FireLight = Make<Light>("FireLight", firePlace.transform);
        burning.FireLight.enabled = false;
        burning.FireSound = firePlace.AddComponent<AudioSource>();

        GameObject campfire = Make("Campfire", null, 18, 20);
        campfire.AddComponent<BoxCollider>();
        var simpleCampfire = campfire.AddComponent<SimpleCampfire>();
        simpleCampfire.FireAudioSource = campfire.AddComponent<AudioSource>();
        simpleCampfire.FireLight = Make<Light>("CampfireLight", campfire.transform);
        // A ParticleSystem starts stopped, so both are started here. Main reads
        // FireParticles[0].isPlaying after each Interaction call.
        simpleCampfire.FireParticles = new[] { Make<ParticleSystem>("Flames", campfire.transform), Make<ParticleSystem>("Smoke", campfire.transform) };
        foreach (ParticleSystem ps in simpleCampfire.FireParticles)
            ps.Play();

        // Triggers, on the layer the interaction ray passes through.
        GameObject cull = Make("AnimalCullTrigger", null, 0, 60);
        // Main never moves a body into this trigger or the locked door. It calls their
        // OnTriggerEnter and OnTriggerExit by name instead.
        cull.layer = BasicInteraction.Trigger;
        cull.AddComponent<BoxCollider>();
        cull.AddComponent<AnimalCullTrigger>().Animalrender = Make<SkinnedMeshRenderer>("Dino", cull.transform).gameObject;
        GameObject truck = Make("Truck", null, 30, 60);
        // The truck is tagged so its collider can be sent into the cull trigger as a second kind
        // of visitor. It stays on the default layer.
        truck.tag = "Truck";
        truck.AddComponent<BoxCollider>();

        GameObject locked = Make("LockedDoor", null, 10, 60);
        locked.layer = BasicInteraction.Trigger;
        locked.AddComponent<BoxCollider>();
        var lockedHelper = locked.AddComponent<DoorLockedHelper>();
        lockedHelper.Helpers = "门锁住了，需要钥匙才能打开。";
        lockedHelper.doorlockedsound = Make<AudioSource>("DoorLockedSound", locked.transform).gameObject;

        // The paddle sits at local (1, 1, 0) under the raft at (5, 0, 70), which is world (6, 1,
        // 70). Main prints its parent and world position after the first frames.
        Make<DetachFromParent>("Paddle", Make("Raft", null, 5, 70).transform).transform.localPosition = new Vector3(1, 1, 0);

        GameObject stair = Make("Stair", null, 20, 70);
        var stairRotation = stair.AddComponent<SetDefaultRotation>();
        stairRotation.Stair = stair;
        stairRotation.setrot = Make("StairRotation", null, 20, 70);
        // setrot is a separate object at the stair's spot, turned to yaw 45. Main later turns the
        // stair to yaw 10 and prints its yaw one frame later.
        stairRotation.setrot.transform.rotation = Quaternion.Euler(0, 45, 0);

        var elevator = Make<MovePointToPoint>("Elevator");
        // Main prints the platform's localPosition four times, 10 frames apart.
        elevator.Platform = Make("Platform", elevator.transform).transform;

        var dayNight = Make<SimpleDayNight>("Sun");
        dayNight.SceneLight = dayNight.gameObject.AddComponent<Light>();
        dayNight.DaySkybox = new Material { name = "DaySky" };
        dayNight.NightSkybox = new Material { name = "NightSky" };
        dayNight.DayFogColor = new Color(0.75f, 0.85f, 1f);
        dayNight.NightFogColor = new Color(0.05f, 0.05f, 0.15f);
        dayNight.NightIntensity = 0.1f;
        dayNight.NightReflectionIntensity = 0.2f;

        // Menus, popups and ads.
        var games = Make<DraviRiaGamesPromote>("GamesPromote");
        games.panel = Make("GamesPanel", games.transform);
        // The panel starts hidden, and the close and game buttons are its children. Main must
        // click OpenGamesButton before it can find them, since Unity's GameObject.Find skips
        // inactive objects.
        games.panel.SetActive(false);
        MakeButton("OpenGamesButton", games.transform, games.Open);
        MakeButton("CloseGamesButton", games.panel.transform, games.Close);
        MakeButton("Game1Button", games.panel.transform, games.Game1);
        MakeButton("Game2Button", games.panel.transform, games.Game2);
        MakeButton("Game3Button", games.panel.transform, games.Game3);
        MakeButton("Game4Button", games.panel.transform, games.Game4);

        var promote = Make<PromoteGamePopup>("PromoteGamePopup");
        promote.PromoteGame = Make("PromotePopup", promote.transform);
        // Both popups start hidden. Main checks after the first frame whether either one is shown.
        promote.PromoteGame.SetActive(false);
        MakeButton("PromoteCloseButton", promote.PromoteGame.transform, promote.closeRate);
        MakeButton("PromoteRateButton", promote.PromoteGame.transform, promote.rate);

        var rate = Make<RateGamePopUp>("RateGamePopUp");
        rate.RateGame = Make("RatePopup", rate.transform);
        rate.RateGame.SetActive(false);
        MakeButton("RateCloseButton", rate.RateGame.transform, rate.closeRate);
        MakeButton("RateButton", rate.RateGame.transform, rate.rate);

        var menuReward = Make<RewardCoinsVideoChartboost>("MenuReward");
        menuReward.CashSound = cashSound.gameObject;
        MakeButton("MenuRewardButton", menuReward.transform, menuReward.ShowRewardBasedAd);

        Shop = Make("Shop");
        Shop.AddComponent<Shopping>().CoinsText = Make<Text>("ShopCoins", Shop.transform);
        var shopReward = Shop.AddComponent<RewardVideoChartboostIngame>();
        shopReward.Shop = Shop;
        shopReward.CashSound = cashSound.gameObject;
        MakeButton("ShopRewardButton", Shop.transform, shopReward.ShowRewardBasedAd);
        // The shop is turned off only after its scripts and fields are set. Once inactive,
        // GameObject.Find cannot reach it, which is why Main turns it on through the static Shop
        // field.
        Shop.SetActive(false);

        Make<ShowSplashStartApp>("Splash");
        var ads = Make<TestNoAds>("AdTest");
        // Main clicks all eight of these buttons in the last step, then reads isShowAds from
        // PlayerPrefs.
        MakeButton("StartAppBannerButton", ads.transform, ads.ShowStartAppbanner);
        MakeButton("StartAppButton", ads.transform, ads.ShowStartApp);
        MakeButton("StartAppExitButton", ads.transform, ads.ShowStartAppExitAd);
        MakeButton("AppLovinButton", ads.transform, ads.ShowApplovin);
        MakeButton("ChartboostButton", ads.transform, ads.ShowChartboost);
        MakeButton("AdmobButton", ads.transform, ads.ShowAdmob);
        MakeButton("ShowAdsButton", ads.transform, ads.showads);
        MakeButton("DisableAdsButton", ads.transform, ads.disableads);

        // The building plug-in and its menus.
        var manager = Make<EbsManager>("EbsManager");
        // A piece's index in Pieces becomes its Id, and its text is both the GameObject name and
        // Name. For example, index 12 is "Campfire", which the selection items use below.
        manager.Prefabs = Pieces.Select((piece, i) =>
        {
            // Scene.Select matches the piece by this GameObject name, so it must equal the text in
            // Pieces exactly.
            var prefab = Make<EbsPrefab>(piece, prefabs);
            prefab.Id = i;
            prefab.Name = piece;
            return prefab;
        }).ToArray();
        var placement = Make<EbsFirstPersonPlacement>("Placement");

        Transform buildCanvas = Make("BuildCanvas").transform;
        // Each menu gets a fixed number of icon slots: 81, 12, 9, 33 and 23. SimpleUI gets no
        // update buttons, so Main lets a frame run before reading it.
        Menu<SimpleUI>(buildCanvas, 81, placement);
        var furniture = Menu<FurnitureBuildUI>(buildCanvas, 12, placement);
        // The buttons are named "<prefix>LetsUpdate" and "<prefix>UpdateMenu". Main rebuilds these
        // names from its tuples, so renaming either side makes Click fail to find the button.
        MakeButton("FurnitureLetsUpdate", furniture.transform, furniture.LetsUpdate);
        MakeButton("FurnitureUpdateMenu", furniture.transform, furniture.updatemenu);
        var survival = Menu<SurvivaBuildUI>(buildCanvas, 9, placement);
        MakeButton("SurvivalLetsUpdate", survival.transform, survival.LetsUpdate);
        MakeButton("SurvivalUpdateMenu", survival.transform, survival.updatemenu);
        var stone = Menu<StoneBuildUi>(buildCanvas, 33, placement);
        MakeButton("StoneLetsUpdate", stone.transform, stone.LetsUpdate);
        MakeButton("StoneUpdateMenu", stone.transform, stone.updatemenu);
        var wood = Menu<WoodBuildUI>(buildCanvas, 23, placement);
        MakeButton("WoodLetsUpdate", wood.transform, wood.LetsUpdate);
        MakeButton("WoodUpdateMenu", wood.transform, wood.updatemenu);

        var selection = Make<UISelectionMenu>("SelectionMenu");
        // The slot template lives under the inactive Prefabs root, with Title, Icon and Handle
        // children. Main reads those three fields on each entry under Content.
        var entry = Make<UISelectionMenuSlot>("Entry", prefabs);
        entry.Title = Make<Text>("Title", entry.transform);
        entry.Icon = Make<Image>("Icon", entry.transform);
        entry.Handle = Make<Button>("Handle", entry.transform);
        selection.Entry = entry.gameObject;
        selection.Panel = Make("SelectionPanel", selection.transform);
        selection.Content = Make("Content", selection.Panel.transform).transform;
        // Items 0 and 2 use manager.Prefabs[0] ("Wood Foundation") and manager.Prefabs[12]
        // ("Campfire"). The middle item leaves every field at its default.
        selection.Items = new[]
        {
            new UISelectionMenuItem { Prefab = manager.Prefabs[0], Icon = new Sprite { name = "Wood Foundation Icon" } },
            new UISelectionMenuItem(),
            new UISelectionMenuItem { Prefab = manager.Prefabs[12], Icon = new Sprite { name = "Campfire Icon" } },
        };
    }

    /// <summary>Stands the player's camera 2 units in front of the target, facing it; null looks at the sky.</summary>
    public static void Aim(GameObject target)
    {
        Transform eye = Camera.main.transform;
        eye.rotation = Quaternion.identity;
        // The camera's forward axis is +z. For a target at (3, 0, 0) the eye goes to (3, 0, -2),
        // and a forward ray enters the target's unit box at z = -0.5, a distance of 1.5. At (0,
        // 100, -50) a forward ray passes above every box, since all of them sit at y = 0.
        eye.position = target == null ? new Vector3(0, 100, -50) : target.transform.position + new Vector3(0, 0, -2);
    }

    public static void Click(string button)
    {
        // The listeners run directly, as a click would run them. This throws a
        // NullReferenceException if no active object has that name or the object has no Button.
        GameObject.Find(button).GetComponent<Button>().onClick.Invoke();
    }

    /// <summary>The player scrolls the placement to a piece, as the plug-in's mouse wheel does.</summary>
    public static void Select(string piece)
    {
        var placement = Object.FindObjectOfType<EbsPlacement>();
        // First throws InvalidOperationException when no prefab has that name. Both the piece and
        // the mode are set directly, without any input.
        placement.CurrentPrefab = EbsManager.Instance.GetAllPrefabs().First(p => p.name == piece);
        placement.CurrentMode = BuildMode.Placement;
    }

    private static GameObject Make(string name, Transform parent = null, float x = 0, float z = 0)
    {
        var go = new GameObject(name);
        // The parent is set before localPosition, so x and z are measured from the parent. With a
        // null parent, local and world position are the same.
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, 0, z);
        return go;
    }

    private static T Make<T>(string name, Transform parent = null) where T : Component, new()
    {
        // No position is taken, so the new object sits at its parent's origin, or at the world
        // origin when there is no parent.
        return Make(name, parent).AddComponent<T>();
    }

    private static void MakeButton(string name, Transform parent, UnityAction onClick)
    {
        // The button is found later only by this name, through Scene.Click.
        Make<Button>(name, parent).onClick.AddListener(onClick);
    }

    /// <summary>A build menu with its labels, its icon slots and the scene's placement.</summary>
    private static T Menu<T>(Transform canvas, int icons, EbsFirstPersonPlacement placement) where T : MonoBehaviour, new()
    {
        T menu = Make<T>(typeof(T).Name, canvas);
        // Every public Text field of the menu gets a new Text child named after the field. Main's
        // Text and Menu helpers reach these labels by that name.
        foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Text)))
            f.SetValue(menu, Make<Text>(f.Name, menu.transform));
        // BuildItemsImages and thescript must be public fields of T. GetField returns null for a
        // missing field, and SetValue on null throws.
        typeof(T).GetField("BuildItemsImages").SetValue(menu, Enumerable.Range(0, icons).Select(i => Make(typeof(T).Name + " Icon " + i, menu.transform)).ToArray());
        typeof(T).GetField("thescript").SetValue(menu, placement);
        return menu;
    }
}

public static class Program
{
    public static void Main()
    {
        // Nothing runs in the scene's scripts until the first EngineLoop.Frame. All launch values
        // are printed after that frame.
        Scene.Build();
        Step("Launch: the scene wakes (splash ad, popups, caches)");
        EngineLoop.Frame();
        // PlayerPrefs lives in PlayerPrefs.txt in the working folder, so these counters and the
        // coin total carry over between runs. Deleting the file starts every key again from 0.
        Say("promote count " + PlayerPrefs.GetInt("timesplayedpromote1") + ", popup " + Shown("PromotePopup"));
        Say("rate count " + PlayerPrefs.GetInt("timesplayed1") + ", popup " + Shown("RatePopup"));
        Say("isShowAds " + PlayerPrefs.GetInt("isShowAds") + ", coins " + PlayerPrefs.GetInt("PLAYER_COINS"));
        // The rate buttons are clicked first. A close button is then clicked only if Find still
        // sees it, which it cannot once its popup has been hidden.
        if (GameObject.Find("PromotePopup"))
            Scene.Click("PromoteRateButton");
        if (GameObject.Find("RatePopup"))
            Scene.Click("RateButton");
        foreach (string close in new[] { "PromoteCloseButton", "RateCloseButton" })
            if (GameObject.Find(close))
                Scene.Click(close);
        Say("after closing: promote popup " + Shown("PromotePopup") + ", rate popup " + Shown("RatePopup"));

        Step("Name hint: aim at a crate, then at nothing");
        // The names are rebuilt exactly as Build made them. A crate that Find cannot see after the
        // first frame is left out, and the printed count shows how many of the 14 remain.
        var crates = Enumerable.Range(0, Scene.Crates.GetLength(0)).Select(i => GameObject.Find("Crate " + Scene.Crates[i, 0].Substring(2))).Where(c => c != null).ToList();
        Say(crates.Count + " of " + Scene.Crates.GetLength(0) + " crates still to find");
        // With no crate left, the leaf in the second row is aimed at instead, so this step still
        // has a target.
        Scene.Aim(crates.Count > 0 ? crates[0] : GameObject.Find("Leaf"));
        EngineLoop.Frame();
        Say("MsgTextInteract: " + Text("MsgTextInteract"));
        Scene.Aim(null);
        EngineLoop.Frame();
        // The hint is printed between quotes so that an empty string still shows in the output.
        Say("MsgTextInteract: '" + Text("MsgTextInteract") + "'");

        Step("Open the crates: E on each");
        var inventory = Object.FindObjectOfType<UI_Inventory>();
        foreach (GameObject crate in crates)
        {
            Scene.Aim(crate);
            // The coins, inventory size and cratesfound counter are all read right after each
            // press.
            EngineLoop.Tap(KeyCode.E);
            Say(crate.name + ": " + Text("LootMsg") + " | coins " + PlayerPrefs.GetInt("PLAYER_COINS") + ", inventory " + inventory.Items.Count + ", crates counted " + Object.FindObjectOfType<CraftingMissions>().cratesfound);
        }
        Scene.Aim(null);
        // 15 frames at the fixed 1/60 s step is a quarter of a second. After that the same crate
        // objects are counted again.
        Frames(15);
        Say("crates left in the scene after destroyTime: " + crates.Count(c => c != null));

        Step("Pick up a leaf, search the loot bag twice");
        Scene.Aim(GameObject.Find("Leaf"));
        EngineLoop.Tap(KeyCode.E);
        Scene.Aim(GameObject.Find("LootBag"));
        EngineLoop.Tap(KeyCode.E);
        // E is pressed a second time on the bag so the two searches can be compared in the
        // inventory list.
        EngineLoop.Tap(KeyCode.E);
        Say("inventory: " + string.Join(", ", inventory.Items.Select(i => i.name)));

        Step("Tent door: aim, E, E");
        var tent = Object.FindObjectOfType<TentDoor>();
        Scene.Aim(tent.gameObject);
        // One frame runs with the tent aimed at before the hand icon is read and before E is
        // pressed.
        EngineLoop.Frame();
        Say("hand icon " + GameObject.Find("Hand").GetComponent<Image>().enabled);
        EngineLoop.Tap(KeyCode.E);
        Say("open " + tent.open + ", zip rotation y " + Yaw(tent.TentZipDoor));
        EngineLoop.Tap(KeyCode.E);
        Say("open " + tent.open + ", zip rotation y " + Yaw(tent.TentZipDoor));

        Step("Door, flap, fire place: aim (the Interact label), then E");
        // Flap appears twice, so it is used twice in a row. Each pass aims, runs one frame,
        // presses E, looks at the sky, then runs 60 frames (one second) before the pose is
        // printed.
        foreach (string name in new[] { "Door", "Flap", "Flap", "FirePlace" })
        {
            Scene.Aim(GameObject.Find(name));
            EngineLoop.Frame();
            EngineLoop.Tap(KeyCode.E);
            Scene.Aim(null);
            Frames(60);
            Say(name + " at " + GameObject.Find(name).transform.localPosition + ", rotation y " + Yaw(GameObject.Find(name)));
        }
        var fire = Object.FindObjectOfType<FirePlaceBurning>();
        Say("fire place burning " + fire.burning + ", fire shown " + fire.Fire.activeSelf + ", light " + fire.FireLight.enabled);

        Step("Animal cull trigger: player in and out, truck in");
        var cull = GameObject.Find("AnimalCullTrigger");
        var dino = GameObject.Find("Dino").GetComponent<SkinnedMeshRenderer>();
        Collider player = GameObject.Find("Player").GetComponent<Collider>();
        Say("at start, mesh shown " + dino.enabled);
        // SendMessage calls the trigger script's method by name with the given collider, so
        // neither the player nor the truck ever moves.
        cull.SendMessage("OnTriggerEnter", player);
        Say("player inside, mesh shown " + dino.enabled);
        cull.SendMessage("OnTriggerExit", player);
        Say("player left, mesh shown " + dino.enabled);
        cull.SendMessage("OnTriggerEnter", GameObject.Find("Truck").GetComponent<Collider>());
        Say("truck inside, mesh shown " + dino.enabled);

        Step("Detach: the paddle left its raft at start");
        Transform paddle = GameObject.Find("Paddle").transform;
        Say("parent " + (paddle.parent == null ? "none" : paddle.parent.name) + ", position " + paddle.position);

        Step("Locked door: enter, E, leave");
        var locked = GameObject.Find("LockedDoor");
        locked.SendMessage("OnTriggerEnter", player);
        Say("message: " + Text("MsgText"));
        EngineLoop.Tap(KeyCode.E);
        Say("message: " + Text("MsgText"));
        locked.SendMessage("OnTriggerExit", player);
        Say("message: '" + Text("MsgText") + "'");

        Step("Other games panel");
        Scene.Click("OpenGamesButton");
        Say("panel " + Shown("GamesPanel"));
        foreach (string game in new[] { "Game1Button", "Game2Button", "Game3Button", "Game4Button" })
            Scene.Click(game);
        Scene.Click("CloseGamesButton");
        Say("panel " + Shown("GamesPanel"));

        Step("Menu reward video");
        Scene.Click("MenuRewardButton");
        EngineLoop.Frame();
        Say("coins " + PlayerPrefs.GetInt("PLAYER_COINS"));

        Step("Into the game: the menu goes, the shop opens, its reward video");
        // The menu's reward object is destroyed before the shop wakes, so from here on only the
        // shop's reward script is in the scene.
        Object.Destroy(GameObject.Find("MenuReward"));
        Scene.Shop.SetActive(true);
        EngineLoop.Frame();
        Scene.Click("ShopRewardButton");
        EngineLoop.Frame();
        Say("coins " + PlayerPrefs.GetInt("PLAYER_COINS") + ", shop shows " + Text("ShopCoins"));

        Step("Stair rotation: turned away, set back on the next frame");
        GameObject stair = GameObject.Find("Stair");
        // The stair is turned by hand to yaw 10, away from the 45 held by setrot, and its yaw is
        // printed one frame later.
        stair.transform.rotation = Quaternion.Euler(0, 10, 0);
        EngineLoop.Frame();
        Say("stair rotation y " + Yaw(stair));

        Step("Campfire: Interaction twice");
        var campfire = Object.FindObjectOfType<SimpleCampfire>();
        for (int i = 0; i < 2; i++)
        {
            // Interaction is called directly rather than through E. The light, the sound and the
            // first particle system are read after each of the two calls.
            campfire.Interaction();
            Say("light " + campfire.FireLight.enabled + ", sound " + campfire.FireAudioSource.enabled + ", particles " + campfire.FireParticles[0].isPlaying);
        }

        Step("Day and night: F1, F1");
        for (int i = 0; i < 2; i++)
        {
            EngineLoop.Tap(KeyCode.F1);
            Frames(60);
            Say("skybox " + RenderSettings.skybox + ", light " + GameObject.Find("Sun").GetComponent<Light>().intensity.ToString("0.00") + ", fog " + RenderSettings.fogDensity.ToString("0.000") + " " + RenderSettings.fogColor + ", reflections " + RenderSettings.reflectionIntensity.ToString("0.00"));
        }

        Step("Build menus: pieces selected in the placement");
        foreach (string piece in new[] { "Wood Foundation", "Log Wall", "Fine Wood2 Floor" })
        {
            // SimpleUI gets one frame to show the selected piece. The four menus below are driven
            // by clicking their own two buttons instead of by a frame.
            Scene.Select(piece);
            EngineLoop.Frame();
            Say(Menu("SimpleUI"));
        }
        foreach (var (piece, menu, button) in new[] { ("Storage Crate", "FurnitureBuildUI", "Furniture"), ("Raft", "SurvivaBuildUI", "Survival"), ("Metal Door", "StoneBuildUi", "Stone"), ("Wooden Ladder", "WoodBuildUI", "Wood") })
        {
            Scene.Select(piece);
            // The prefix comes from the tuple's third item and must match a prefix Build used:
            // Furniture, Survival, Stone or Wood.
            Scene.Click(button + "LetsUpdate");
            Scene.Click(button + "UpdateMenu");
            Say(Menu(menu));
        }
        // These labels exist only as the Text children that Menu<T> made for fields of these
        // names. If more than one menu has such a field, Find returns just one of them.
        Say("hints: " + Text("TextInformationValidatePrefab") + " | " + Text("TextInformationCancelPrefab") + " | " + Text("TextInformationActivePlacementMode") + " | " + Text("TextInformationAdvancedSelectionMenu"));

        Step("Moving platform");
        for (int i = 0; i < 4; i++)
        {
            // Each of the four reads comes 10 frames, a sixth of a second, after the one before.
            Frames(10);
            Say("platform at " + GameObject.Find("Platform").transform.localPosition);
        }

        Step("Selection menu: I, click the second entry");
        EngineLoop.Tap(KeyCode.I);
        Say("panel " + Shown("SelectionPanel") + ", cursor " + ControlFreak2.CFCursor.lockState + ", entries: " + string.Join(", ", Entries().Select(e => e.Title.text + " (" + e.Icon.sprite + ")")));
        // Entries()[1] is the second child under Content, whatever the menu put there. Its
        // Handle's listeners run as a click would run them.
        Entries()[1].Handle.onClick.Invoke();
        EngineLoop.Frame();
        Say("panel " + Shown("SelectionPanel") + ", cursor " + ControlFreak2.CFCursor.lockState + ", " + Menu("SimpleUI"));

        Step("Ad test buttons");
        foreach (string button in new[] { "StartAppBannerButton", "StartAppButton", "StartAppExitButton", "AppLovinButton", "ChartboostButton", "AdmobButton", "ShowAdsButton", "DisableAdsButton" })
            Scene.Click(button);
        Say("isShowAds saved " + PlayerPrefs.GetInt("isShowAds") + ": the next launch " + (PlayerPrefs.GetInt("isShowAds") == 1 ? "skips" : "shows") + " the splash");
    }

    private static void Step(string title)
    {
        Console.WriteLine();
        Console.WriteLine("== " + title);
    }

    private static void Say(string line)
    {
        Console.WriteLine("   " + line);
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            EngineLoop.Frame();
    }

    private static string Text(string name)
    {
        // This throws a NullReferenceException when no active object has the name or it has no
        // Text. Every name Main passes is created in Build or in Menu<T>.
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    private static string Shown(string name)
    {
        // With Unity's Find, a null result covers both an object that does not exist and one that
        // is inactive.
        return GameObject.Find(name) != null ? "shown" : "hidden";
    }

    private static string Yaw(GameObject go)
    {
        Quaternion q = go.transform.rotation;
        // For a turn about y alone, q = (0, sin(a/2), 0, cos(a/2)), so twice atan2 gives back a.
        // At 90 degrees, q.y and q.w are both about 0.7071, atan2 gives 45, and doubling prints
        // 90. The negated quaternion is the same turn but prints -270 instead of 90. Any tilt
        // about x or z makes the number meaningless.
        return (2 * Math.Atan2(q.y, q.w) * 180 / Math.PI).ToString("0");
    }

    private static UISelectionMenuSlot[] Entries()
    {
        Transform content = GameObject.Find("Content").transform;
        // Every child of Content is listed in order. A child without a UISelectionMenuSlot gives a
        // null entry.
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<UISelectionMenuSlot>()).ToArray();
    }

    /// <summary>What a build menu shows: the selected piece, its cost, the icons shown and the mode.</summary>
    private static string Menu(string name)
    {
        // The menu object holds only the script Menu<T> added, so this finds that script. The four
        // fields read here must exist on it, or GetField returns null and GetValue throws. The
        // icon part lists the indices of active slots, for example "[0, 3]".
        var menu = GameObject.Find(name).GetComponent<MonoBehaviour>();
        Func<string, object> field = f => menu.GetType().GetField(f).GetValue(menu);
        var icons = (GameObject[])field("BuildItemsImages");
        return name + ": " + ((Text)field("TextControlSelectedPrefab")).text + " | " + ((Text)field("Resources")).text
            + " | icons shown [" + string.Join(", ", Enumerable.Range(0, icons.Length).Where(i => icons[i].activeSelf)) + "] | " + ((Text)field("TextControlMode")).text;
    }
}
