using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Loot pickup that pays out once and remembers it. Exactly one of the is-flags is meant to be
/// ticked per instance. It selects which PlayerPrefs "found" key this object reads and writes, and
/// which reward OpenCrate gives.
/// </summary>
[AddComponentMenu ("Survival Crafting/Treasure Item")]
public class TreasureItem : MonoBehaviour
{
    public GameObject item;
    private GameObject Hook;
    /// <summary>
    /// Set by OpenCrate. Update then counts destroyTime down and destroys this object when it
    /// reaches zero.
    /// </summary>
    public bool letsdestroy = false; // Is it time to destroy the item?
    /// <summary>
    /// Seconds before removal, reduced by Time.deltaTime each frame. For example, 0.2 at 60 fps
    /// lasts about 12 frames.
    /// </summary>
    public float destroyTime = 0.2f; // A timer that lets us set an amount of seconds delay before we destroy the item

    private Text msgTextInteract;
    private GameObject HookPickupsMsgs;

    public GameObject inventory; // Drag the Inventory object into the Inspector slot

    public AudioSource Pickupsound;
    public AudioSource CashSound;

    // Coins
    public int Coins = 0;
    /// <summary>
    /// Key of the coin balance in PlayerPrefs. The reward scripts use the same key, so every payout
    /// adds to the same saved balance.
    /// </summary>
    public const string COINS = "PLAYER_COINS";

    // All Found Items
    public int foundtreasurechest;
    public int foundcoinpot1;
    public int foundcoinpot2;
    public int foundcoinpot3;
    public int foundcoinpot4;
    public int foundcoinpot5;
    public int foundshotgun;
    public int foundcrossbow;
    public int foundsmg;
    public int foundc4;
    public int foundgrenade;
    public int foundbottlebomb;
    public int foundmedpack;
    public int foundammopack;

    // All Bools
    public bool istreasurechest;
    public bool iscoinpot1;
    public bool iscoinpot2;
    public bool iscoinpot3;
    public bool iscoinpot4;
    public bool iscoinpot5;
    public bool isshotgun;
    public bool iscrossbow;
    public bool issmg;
    public bool isc4;
    public bool isgrenade;
    public bool isbottlebomb;
    public bool ismedpack;
    public bool isammopack;

    // Items
    public GameObject shotgun;
    public GameObject shotgunammo;
    public GameObject crossbow;
    public GameObject crossbowammo;
    public GameObject smg;
    public GameObject smgammo;
    public GameObject c4;
    public GameObject grenade;
    public GameObject bottlebomb;
    public GameObject medpack;
    public GameObject MissionCanvas;

    void Start()
    {
        // Both lookups run by name or tag at Start. A scene without "MsgTextInteract" or a
        // "HookPickups"-tagged object throws here or when OpenCrate shows its message.
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
        HookPickupsMsgs = GameObject.FindWithTag("HookPickups");
        // Get the saved values [integer] (0 is returned if the key is missing)

        foundtreasurechest = PlayerPrefs.GetInt("foundtreasurechest");
        foundcoinpot1 = PlayerPrefs.GetInt("foundcoinpot1");
        foundcoinpot2 = PlayerPrefs.GetInt("foundcoinpot2");
        foundcoinpot3 = PlayerPrefs.GetInt("foundcoinpot3");
        foundcoinpot4 = PlayerPrefs.GetInt("foundcoinpot4");
        foundcoinpot5 = PlayerPrefs.GetInt("foundcoinpot5");
        foundshotgun = PlayerPrefs.GetInt("foundshotgun");
        foundcrossbow = PlayerPrefs.GetInt("foundcrossbow");
        foundsmg = PlayerPrefs.GetInt("foundsmg");
        foundc4 = PlayerPrefs.GetInt("foundc4");
        foundgrenade = PlayerPrefs.GetInt("foundgrenade");
        foundbottlebomb = PlayerPrefs.GetInt("foundbottlebomb");
        foundmedpack = PlayerPrefs.GetInt("foundmedpack");
        foundammopack = PlayerPrefs.GetInt("foundammopack");

        // If Found then Deactivate

        if (foundtreasurechest == 1 && istreasurechest)
        {
            item.SetActive(false);
        }

        if (foundcoinpot1 == 1 && iscoinpot1)
        {
            item.SetActive(false);
        }

        if (foundcoinpot2 == 1 && iscoinpot2)
        {
            item.SetActive(false);
        }

        if (foundcoinpot3 == 1 && iscoinpot3)
        {
            item.SetActive(false);
        }

        if (foundcoinpot4 == 1 && iscoinpot4)
        {
            item.SetActive(false);
        }

        if (foundcoinpot5 == 1 && iscoinpot5)
        {
            item.SetActive(false);
        }

        if (foundshotgun == 1 && isshotgun)
        {
            item.SetActive(false);
        }

        if (foundcrossbow == 1 && iscrossbow)
        {
            item.SetActive(false);
        }

        if (foundsmg == 1 && issmg)
        {
            item.SetActive(false);
        }

        if (foundc4 == 1 && isc4)
        {
            item.SetActive(false);
        }

        if (foundgrenade == 1 && isgrenade)
        {
            item.SetActive(false);
        }

        if (foundbottlebomb == 1 && isbottlebomb)
        {
            item.SetActive(false);
        }

        if (foundmedpack == 1 && ismedpack)
        {
            item.SetActive(false);
        }

        if (foundammopack == 1 && isammopack)
        {
            item.SetActive(false);
        }

        // End PlayerPrefs
    }

    void Update()
    {
        // The countdown only starts after OpenCrate sets the flag. Until then the object stays in
        // the scene indefinitely.
        if (letsdestroy == true) // Is it time to destroy this item?
        {
            destroyTime -= Time.deltaTime; // Subtracts time from DestroyTime since the last update

            // Uses <= rather than == because deltaTime steps rarely land exactly on zero.
            if (destroyTime <= 0) // Is the time to destroy equal to or less than zero?
            {
                Destroy(gameObject); // Destroys the item
            }
        }
    }

    /// <summary>
    /// Gives the reward for the first is-flag that is true, checked in this else-if order. If no
    /// flag is set, nothing happens and the object is not destroyed. There is no guard against a
    /// second call before the destroy delay ends, so each call pays out again.
    /// </summary>
    public void OpenCrate()
    {
        if (istreasurechest)
        {
            // Every branch counts one crate toward the crafting missions, whether it holds coins
            // or items.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Treasure Box Rewards
            foundtreasurechest = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundtreasurechest", foundtreasurechest); // my code files (Set the PlayerPrefs)

            // Reads the stored balance rather than the field, so coins earned through other
            // scripts in this session are kept. The field only supplies the default when the key
            // is missing.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            // A chest adds 5000 coins. For example, a saved 1200 becomes 6200.
            Coins = Coins + 5000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showtreasurechestmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscoinpot1)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Coins
            foundcoinpot1 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcoinpot1", foundcoinpot1); // my code files (Set the PlayerPrefs)

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            // Each coin pot adds 1000 coins, a fifth of a chest.
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscoinpot2)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Coins
            foundcoinpot2 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcoinpot2", foundcoinpot2); // my code files (Set the PlayerPrefs)

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscoinpot3)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Coins
            foundcoinpot3 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcoinpot3", foundcoinpot3); // my code files (Set the PlayerPrefs)

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscoinpot4)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Coins
            foundcoinpot4 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcoinpot4", foundcoinpot4); // my code files (Set the PlayerPrefs)

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscoinpot5)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            ////Coins
            foundcoinpot5 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcoinpot5", foundcoinpot5); // my code files (Set the PlayerPrefs)

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (isshotgun)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Give Shotgun and Shells
            foundshotgun = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundshotgun", foundshotgun); // my code files (Set the PlayerPrefs)

            // Each Instantiate makes a fresh copy, so the prefab asset itself is never handed to
            // the inventory. The weapon comes with two ammo pickups.
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgun));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showshotgunmsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (iscrossbow)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Crossbow and Arrows
            foundcrossbow = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundcrossbow", foundcrossbow); // my code files (Set the PlayerPrefs)

            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(crossbow));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(crossbowammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(crossbowammo));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcrossbowmsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (issmg)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// SMG and Bullets
            foundsmg = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundsmg", foundsmg); // my code files (Set the PlayerPrefs)

            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smg));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showsmgmsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (isc4)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// C4
            foundc4 = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundc4", foundc4); // my code files (Set the PlayerPrefs)

            // Five separate copies, one PickupItem call each, so the inventory receives five C4
            // items.
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(c4));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(c4));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(c4));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(c4));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(c4));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showc4cratemsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (isgrenade)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Grenade
            foundgrenade = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundgrenade", foundgrenade); // my code files (Set the PlayerPrefs)

            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(grenade));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(grenade));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(grenade));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(grenade));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(grenade));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showgrenadecratemsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (isbottlebomb)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Bottle Bomb
            foundbottlebomb = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundbottlebomb", foundbottlebomb); // my code files (Set the PlayerPrefs)

            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(bottlebomb));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(bottlebomb));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(bottlebomb));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(bottlebomb));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(bottlebomb));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlebombcratemsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (ismedpack)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Med Packs 
            foundmedpack = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundmedpack", foundmedpack); // my code files (Set the PlayerPrefs)

            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(medpack));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(medpack));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(medpack));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(medpack));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(medpack));

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmedicalcratemsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

        else if (isammopack)
        {

            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            //// Shotgun Ammo & SMG Ammo
            foundammopack = 1; // my code files (Set the PlayerPrefs)
            PlayerPrefs.SetInt("foundammopack", foundammopack); // my code files (Set the PlayerPrefs)

            // The ammo pack gives five shotgun ammo pickups, then five SMG ammo pickups, ten items
            // in total.
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(shotgunammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));
            inventory.GetComponent<UI_Inventory>().PickupItem(Object.Instantiate(smgammo));


            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showammocratemsg();
            Pickupsound.Play();
            letsdestroy = true; // destroy the treasure box
        }

    }

}
