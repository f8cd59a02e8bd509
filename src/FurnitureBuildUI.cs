/*
 * Fills the furniture build menu from the scene's EbsPlacement: the selected prefab's name, its
 * material cost, a picture, the current build mode and the key hints. Awake finds the placement
 * and refreshes once. LetsUpdate and updatemenu refresh again on demand, and LetsUpdate also
 * retries the lookup. UpdateControls chooses the cost text and picture by comparing the label text
 * with fixed names. Both refresh steps do nothing while no placement exists.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Managers;


public class FurnitureBuildUI : MonoBehaviour
{
    #region Fields

    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    public Text Resources;

    /// <summary>
    /// Pictures are indexed by piece, from 0 for Storage Crate through 11 for Ceiling Light, in the
    /// order of the checks in UpdateControls, so the array needs at least twelve entries.
    /// </summary>
    public GameObject[] BuildItemsImages;
    public Text TextControlMode;
    [Header("UI Informations Settings")]
    public Text TextInformationSwitchPrefab;
    public Text TextInformationValidatePrefab;
    public Text TextInformationCancelPrefab;
    public Text TextInformationLockScreen;
    public Text TextInformationActivePlacementMode;
    public Text TextInformationActiveDestructionMode;
    public Text TextInformationAdvancedSelectionMenu;

    /// <summary>
    /// Optional source of the placement and destruction key hints; when it is unset those two
    /// labels are left unchanged.
    /// </summary>
    public EbsFirstPersonPlacement thescript;


    /// <summary>
    /// Shared by both refresh methods, which read the current prefab, mode and action keys from it.
    /// </summary>
    private EbsPlacement Placement;

    #endregion

    #region Unity Methods

    private void Awake()
    {
        // Awake refreshes immediately; with no EbsPlacement in the scene yet, the menu stays as it
        // is until LetsUpdate finds one.
        Placement = FindObjectOfType<EbsPlacement>();
        UpdateControls();
        UpdateInformations();
    }

    #endregion

    #region Main Methods





    /// <summary>
    /// Public entry point for a refresh; if no EbsPlacement exists yet, the lookup finds nothing
    /// and both refresh steps return early.
    /// </summary>
    public void LetsUpdate()
    {
        // If the placement has not been found yet, this call retries the lookup before the refresh.
        if (Placement == null)
        {
            Placement = FindObjectOfType<EbsPlacement>();
        }

        UpdateControls();
        UpdateInformations();
    }


    /// <summary>
    /// 更新控件
    /// </summary>
    private void UpdateControls()
    {
        if (Placement == null)
            return;

        // 所选预制件
        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);
            // The label always carries the prefix "Selected Prefab : ", so the name checks below
            // can compare the whole string.
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        }
        else
        {
            TextControlSelectedPrefab.gameObject.SetActive(false);
            // Nothing selected: the label forgets the last piece, and no cost or picture shows.
            TextControlSelectedPrefab.text = "";
            Resources.text = "";
            foreach (GameObject key in BuildItemsImages)
                key.SetActive(false);
        }
        // Matching is done on the label text, so prefab names must equal these strings exactly.
        if (TextControlSelectedPrefab.text == "Selected Prefab : Storage Crate")
        {                               
            Resources.text = "20 x 木板s";

            // Every pass hides one picture and re-shows picture 0, so after the loop only picture
            // 0 is visible, whatever its position in the array.
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[0].SetActive(true);
            }

        }
        // The checks are separate ifs with distinct names, so at most one matches; a name that
        // matches none leaves Resources and the pictures as the previous refresh set them.
        if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Bed")
        {
            Resources.text = "20 x 布料 , 20 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[1].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Chair")
        {
            Resources.text = "10 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[2].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Table")
        {
            Resources.text = "20 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[3].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Bookcase")
        {
            Resources.text = "20 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[4].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Pailing")
        {
            Resources.text = "5 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[5].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Rug")
        {
            Resources.text = "10 x 布料";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[6].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Carpet")
        {
            Resources.text = "10 x 布料";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[7].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Fire Place")
        {
            Resources.text = "5 x 石头 , 2 x 木板";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[8].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Torch Stand")
        {
            Resources.text = "10 x 金属";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[9].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Candle")
        {
            Resources.text = "1 x 动物油脂 , 1 x 布料";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[10].SetActive(true);
            }

        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Ceiling Light")
        {
            Resources.text = "5 x 金属";
            foreach (GameObject key in BuildItemsImages)
            {
                key.SetActive(false);
                BuildItemsImages[11].SetActive(true);
            }

        }
        //模式
        TextControlMode.text = "放置模式：" + Placement.CurrentMode;
    }

    public void updatemenu()
    {
        // Picture 0 is turned on before the refresh. It stays on only when the selected name
        // matches Storage Crate or no case at all, since any other match hides it and an empty
        // selection hides every picture.
        BuildItemsImages[0].SetActive(true);
        UpdateControls();
        UpdateInformations();
    }


    /// <summary>
    /// 更新信息
    /// </summary>
    private void UpdateInformations()
    {
        if (Placement == null)
            return;

        // 开关预制件
        TextInformationSwitchPrefab.text = "切换预制件：鼠标滚轮 上/下";
        // 校验行为
        TextInformationValidatePrefab.text = "校验行为：" + Placement.ValidateActionKey;
        // 取消动作
        TextInformationCancelPrefab.text = "取消动作：" + Placement.CancelActionKey;
        // Lock cursor
        TextInformationLockScreen.text = "锁定/解锁屏幕 : 右键 / Esc键";



        if (thescript != null)
        {
            // 积极放置模式
            TextInformationActivePlacementMode.text = "主动放置模式:" + thescript.PlacementModeActionKey;
            // Active Destruction Mode
            TextInformationActiveDestructionMode.text = "主动销毁模式:" + thescript.DestructionModeActionKey;
        }
    }

    #endregion
}
