/*
 * Shows a help panel for the building example. Each refresh it shows the selected prefab's name, a
 * fixed cost string and one matching icon, then the placement mode and key bindings taken from
 * EbsPlacement, the assigned EbsFirstPersonPlacement and the UISelectionMenu singleton. Update and
 * the public updatemenu both call UpdateControls and then UpdateInformations. Both return early
 * while Placement is null, and Placement is only looked up once in Awake. UpdateControls picks the
 * cost and icon by comparing the label text it has just written against fixed names, so that
 * label's text is also the lookup key.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;

/// <summary>
/// UI Class for example scenes.
/// </summary>
public class SimpleUI : MonoBehaviour 
{
    /// <summary>
    /// The text of TextControlSelectedPrefab is both what the player sees and the key the cost
    /// chain in UpdateControls compares against. Editing its "Selected Prefab : " prefix in one
    /// place means editing every comparison too.
    /// </summary>
    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    /// <summary>
    /// Inside this class the name Resources refers to this field, not to UnityEngine.Resources,
    /// because member lookup finds the field first. A call such as Resources.Load written here
    /// would not reach the engine class. It is emptied when nothing is selected and otherwise
    /// written only by a matching name branch.
    /// </summary>
    public Text Resources;
    /// <summary>
    /// Slot order must follow the name chain in UpdateControls: slot 0 is Wood Foundation and slot
    /// 80 is Fine Wood2 Floor. The array needs at least 81 entries for every branch to index inside
    /// its bounds, and every entry is touched by the hide loops, so none may be null.
    /// </summary>
    public GameObject[] BuildItemsImages;
    /// <summary>
    /// Rewritten at the end of every UpdateControls call, whether or not a prefab is selected, with
    /// the current mode appended to a fixed prefix.
    /// </summary>
    public Text TextControlMode;

    // Information
    [Header("UI Informations Settings")]
    public Text TextInformationSwitchPrefab;
    /// <summary>
    /// This label and the next take their key values from Placement on each refresh, so rebinding
    /// those keys on EbsPlacement shows up in the next frame.
    /// </summary>
    public Text TextInformationValidatePrefab;
    /// <summary>
    /// Like the validate label, this label's key is read from Placement on every refresh rather
    /// than cached.
    /// </summary>
    public Text TextInformationCancelPrefab;
    /// <summary>
    /// Receives a constant string on every refresh; nothing in this class reads the actual lock
    /// keys.
    /// </summary>
    public Text TextInformationLockScreen;

    // Check if is current advanced example
    public Text TextInformationActivePlacementMode;
    /// <summary>
    /// This label and the placement-mode label are written only when thescript is assigned.
    /// Otherwise they keep whatever text the scene gave them.
    /// </summary>
    public Text TextInformationActiveDestructionMode;
    /// <summary>
    /// Written only while UISelectionMenu.Instance is non-null, so in a scene without that menu the
    /// label keeps its scene text.
    /// </summary>
    public Text TextInformationAdvancedSelectionMenu;

    // A Script in example scene
    public EbsFirstPersonPlacement thescript;

    // Current placement class
    EbsPlacement Placement;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake() 
    {
        // Get placement class instance on first time
        Placement = FindObjectOfType<EbsPlacement>();
    }

    /// <summary>
    /// Updates this instance every frame.
    /// </summary>
    public void Update() 
    {
        // If placement is equal to null
        if (Placement == null) 
        {
            // Exit
            return;
        }

        // Update controls
        UpdateControls();

        // Update informations
        UpdateInformations();
    }

    /// <summary>
    /// Updates the controls.
    /// </summary>
    void UpdateControls() 
    {
        // Check if placement contains prefab.
        if (Placement.CurrentPrefab != null) 
        {
            // Turn on prefab control text
            TextControlSelectedPrefab.gameObject.SetActive(true);

            // Set text
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        }
        else 
        {
            // Turn off prefab conrol text
            TextControlSelectedPrefab.gameObject.SetActive(false);
            // Nothing selected: the label forgets the last piece, and no cost or picture shows.
            TextControlSelectedPrefab.text = "";
            // Clearing the cost here, together with the empty label above, means no name in the
            // chain below can match, so the panel stays blank while nothing is selected.
            Resources.text = "";
            // Hides every icon, so no picture from the last selection lingers. Every slot is
            // visited, so a null slot would throw here.
            foreach (var image in BuildItemsImages)
                image.SetActive(false);
        }

            // The chain sits after the if/else, not inside it, so it runs on every call. With an
            // empty label no branch matches and the cleared state stands. C# string == is an
            // exact, case-sensitive ordinal match: a prefab named "Wood Foundation" gives
            // "Selected Prefab : Wood Foundation" and lands here. A selected prefab whose name
            // matches no branch leaves the cost text and icons as an earlier call set them.
            if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Foundation")
            {
                // The cost is shown verbatim and never parsed, so its wording and spacing are free
                // text. Wood Chest uses this same cost string.
                Resources.text = "5 x 木板";
                // The activation sits inside the loop, so it repeats on each pass. Trace with
                // three slots and k = 2: pass 0 hides 0 and shows 2; pass 1 hides 1 and shows 2;
                // pass 2 hides 2 and shows 2 again. Only slot k ends up visible, even when k is
                // the last slot.
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Slot 0 is indexed directly, so this throws if the array is empty, even
                    // though the loop itself would not run.
                    BuildItemsImages[0].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Pillar")
            {
                // Log Pillar writes this same cost string, and the two branches differ only in the
                // icon slot.
                Resources.text = "1 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Each branch hard-codes its own slot number. Inserting an icon into the
                    // middle of the array means shifting every later index in this chain.
                    BuildItemsImages[1].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Wall")
            {
                // Wood Wall, Wood DoorWay and Wood Floor share this cost string.
                Resources.text = "3 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[2].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Window")
            {
                Resources.text = "2 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[3].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Window Flap")
            {
                // Wood Window Flap is checked after Wood Window, but the exact comparison keeps
                // them apart, so branch order does not decide between them.
                Resources.text = "1 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[4].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood DoorWay")
            {
                // The label uses "DoorWay" with this exact casing; a prefab named "Doorway" would
                // fall through every branch.
                Resources.text = "3 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[5].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Door")
            {
                Resources.text = "2 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[6].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Stair")
            {
                // Wood Stair reaches slot 7, so the array must hold at least 8 entries before this
                // branch can run.
                Resources.text = "10 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[7].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Floor")
            {
                Resources.text = "3 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[8].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Chest")
            {
                Resources.text = "5 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[9].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Torch")
            {
                // Costs with two materials are a single string joined with " , ". The panel has
                // one cost label and no per-material fields.
                Resources.text = "2 x 木板 , 1 x 生物燃料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[10].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Barricade")
            {
                Resources.text = "4 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Slot 11 for Wood Barricade; the wood pieces take slots 0 to 11 in chain
                    // order.
                    BuildItemsImages[11].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Campfire")
            {
                // Campfire has no "Wood" prefix, so its prefab name must be exactly "Campfire" for
                // this branch to fire.
                Resources.text = "2 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[12].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Furnace")
            {
                // Furnace and WorkBench share the highest single-material count among the early
                // pieces, but their materials differ.
                Resources.text = "20 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[13].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : WorkBench")
            {
                Resources.text = "20 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Slot 14 for WorkBench; stone pieces start at the next slot.
                    BuildItemsImages[14].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Foundation")
            {
                Resources.text = "5 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Stone Foundation starts the stone run at slot 15, which continues through
                    // Stone Stair at slot 21.
                    BuildItemsImages[15].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Pillar")
            {
                Resources.text = "2 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[16].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[17].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[18].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Floor")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[19].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[20].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Stair")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[21].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Metal Door")
            {
                // Metal Door and Torch Stand write the same cost string.
                Resources.text = "10 x 金属";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[22].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Tent & Sleeping Bag")
            {
                // The whole prefab name, including the ampersand and spaces, is part of the match
                // key.
                Resources.text = "20 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[23].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Bed")
            {
                // Wood Bed lists two materials with the " , " separator used earlier; later
                // branches switch to ", " without the leading space.
                Resources.text = "20 x 布料 , 20 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[24].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Sleeping Bag")
            {
                Resources.text = "10 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[25].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Fire Place")
            {
                // Fire Place lists stone before wood; the order inside the string is exactly what
                // the player sees.
                Resources.text = "5 x 石头 , 2 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[26].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Torch Stand")
            {
                Resources.text = "10 x 金属";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[27].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Candle")
            {
                // Candle is one of the cost strings with two different materials at a count of one
                // each.
                Resources.text = "1 x 动物油脂 , 1 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[28].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Table")
            {
                Resources.text = "20 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[29].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Chair")
            {
                Resources.text = "10 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[30].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Stool")
            {
                Resources.text = "5 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Stool takes slot 31; the furniture run spans Table, Chair, Stool and
                    // Bookcase at slots 29 to 32.
                    BuildItemsImages[31].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Bookcase")
            {
                Resources.text = "20 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[32].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Carpet")
            {
                Resources.text = "10 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[33].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Rug")
            {
                Resources.text = "10 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[34].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pailing")
            {
                // The comparison uses the name exactly as spelled here, so renaming the prefab
                // means renaming this literal too.
                Resources.text = "5 x 木板";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[35].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWall")
            {
                Resources.text = "5 x 原木 , 5 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[36].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWallPillar")
            {
                // The separator here is ", " with no leading space; the label shows it unchanged
                // because nothing splits or reformats the string.
                Resources.text = "1 x 原木, 1 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[37].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseGate")
            {
                Resources.text = "12 x 原木, 2 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[38].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Raft")
            {
                // The only cost string with three parts; it still fits in the one Resources label.
                Resources.text = "5 x 原木, 5 x 木板s, 5 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[39].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : AnimalTrap")
            {
                Resources.text = "10 x 木板, 1 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[40].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : FishTrap")
            {
                // AnimalTrap and FishTrap share this cost string and differ only in slot, 40
                // against 41.
                Resources.text = "10 x 木板, 1 x 布料";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[41].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : LongLeafBed")
            {
                Resources.text = "5 x 长叶";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // LongLeafBed is at slot 42; Storage Crate follows at 43, just before the log
                    // pieces.
                    BuildItemsImages[42].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Storage Crate")
            {
                Resources.text = "20 x 木板s";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[43].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Wall")
            {
                // Log Wall, the first of the log pieces. Its icon sits at slot 44.
                Resources.text = "5 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[44].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Pillar")
            {
                // Same cost string as Wood Pillar; the icon slot, 45, is the only difference.
                Resources.text = "1 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[45].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log DoorWay")
            {
                Resources.text = "3 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Log DoorWay is slot 46, although Log Foundation comes after it in the chain
                    // at 47. Slots follow chain order, not building order.
                    BuildItemsImages[46].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation")
            {
                Resources.text = "5 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[47].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Window")
            {
                Resources.text = "3 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[48].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Floor Roof")
            {
                Resources.text = "4 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Log Floor Roof at slot 49 is the only log piece with this count.
                    BuildItemsImages[49].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Door")
            {
                Resources.text = "3 x 原木";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Log Door closes the log run at slot 50.
                    BuildItemsImages[50].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 DoorWay")
            {
                // Every brick branch, Brick, Round Brick and Pattern Brick, from slot 51 to 74,
                // writes this same cost string. Only the slot index differs between them.
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[51].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[52].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Brick1 covers slots 51 to 53 in the order DoorWay, Wall, Window, while
                    // Brick2 at slots 54 to 56 runs Window, Wall, DoorWay. The order is set per
                    // branch, not by a shared pattern.
                    BuildItemsImages[53].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[54].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[55].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[56].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Round Brick1 DoorWay at slot 57 starts the round-brick run, which ends at
                    // slot 62.
                    BuildItemsImages[57].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[58].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[59].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[60].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[61].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[62].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Pattern Brick1 Wall at slot 63 starts the patterned run, which continues
                    // through Pattern Brick4 at slot 74.
                    BuildItemsImages[63].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[64].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[65].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[66].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[67].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[68].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Wall")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    // Pattern Brick3 Wall at slot 69; its Window and DoorWay follow at 70 and 71.
                    BuildItemsImages[69].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Window")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[70].SetActive(true);
                }
            }

            else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 DoorWay")
            {
                Resources.text = "3 x 石头";
                foreach (var image in BuildItemsImages)
                {
                    image.SetActive(false);
                    BuildItemsImages[71].SetActive(true);
                }
            }

        
        else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 DoorWay")
        {
            // The indentation shifts here, but these branches still continue the same else-if
            // chain, so at most one branch runs per call.
            Resources.text = "3 x 石头";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                BuildItemsImages[72].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Window")
        {
            Resources.text = "3 x 石头";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                BuildItemsImages[73].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Wall")
        {
            Resources.text = "3 x 石头";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                // Pattern Brick4 Wall at slot 74 is the last brick slot.
                BuildItemsImages[74].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Foundation")
        {
            Resources.text = "5 x 石头";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                // Concrete Foundation at slot 75 and Concrete Floor at slot 78 use different stone
                // counts.
                BuildItemsImages[75].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Foundation")
        {
            Resources.text = "5 x 木板";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                // Fine Wood1 and Fine Wood2 foundations share a cost string and take slots 76 and
                // 77.
                BuildItemsImages[76].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Foundation")
        {
            Resources.text = "5 x 木板";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                BuildItemsImages[77].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Floor")
        {
            Resources.text = "3 x 石头";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                BuildItemsImages[78].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Floor")
        {
            Resources.text = "3 x 木板";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                // Fine Wood1 Floor at slot 79 shares its cost string with Wood Wall.
                BuildItemsImages[79].SetActive(true);
            }
        }

        else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Floor")
        {
            Resources.text = "3 x 木板";
            foreach (var image in BuildItemsImages)
            {
                image.SetActive(false);
                // Slot 80 is the highest index any branch uses, which is where the 81-entry
                // minimum for the array comes from.
                BuildItemsImages[80].SetActive(true);
            }
        }

        // Change mode information
        TextControlMode.text = "放置模式：" + Placement.CurrentMode;
    }


    /// <summary>
    /// This public entry point refreshes both parts of the panel on demand. Other code can call it
    /// when the selection changes outside Update. Like Update, it does nothing while Placement is
    /// null.
    /// </summary>
    public void updatemenu()
    {
        // Placement is assigned only in Awake. Calling this before Awake has run, or in a scene
        // where no EbsPlacement was found, leaves the panel unchanged.
        if (Placement == null)
            return;

        // Same order as Update, controls first and then the key labels. A call in the same frame
        // as Update just writes the same values again.
        UpdateControls();
        // UpdateInformations reads Placement's keys without its own null check, so this call
        // relies on the guard above.
        UpdateInformations();
    }

    /// <summary>
    /// Updates the informations.
    /// </summary>
    public void UpdateInformations() 
    {
        // Set informations
        TextInformationSwitchPrefab.text = "切换预制件：鼠标滚轮 上/下";
        // Key values are joined to the prefix with string concatenation, which calls ToString on
        // them, so the label shows that text form of the key.
        TextInformationValidatePrefab.text = "校验行为：" + Placement.ValidateActionKey;
        // Written on every refresh with no check of its own, so the cancel label always tracks
        // Placement.CancelActionKey.
        TextInformationCancelPrefab.text = "取消动作：" + Placement.CancelActionKey;
        // A fixed string; unlike the lines above it reads no key from Placement.
        TextInformationLockScreen.text = "锁定/解锁屏幕 : 右键 / Esc键";

        // Check if EbsFirstPersonPlacement script instance is not null
        if (thescript != null) 
        {
            // Get keys
            TextInformationActivePlacementMode.text = "主动放置模式:" + thescript.PlacementModeActionKey;
            // Written inside the same null check as the placement-mode label, so the two labels
            // are always updated together.
            TextInformationActiveDestructionMode.text = "主动销毁模式:" + thescript.DestructionModeActionKey;
        }

        // Check if UISelectionMenu instance is not null
        if (UISelectionMenu.Instance != null) 
        {
            // Get keyy
            TextInformationAdvancedSelectionMenu.text = "高级选择菜单：" + UISelectionMenu.Instance.TriggerKey;
        }
    }

}
