/*
 * Builds a selectable list of build pieces and lets the player pick one for placement. Start
 * creates one slot for each menu item whose prefab Id matches a prefab known to EbsManager, and
 * wires its button to OnHandleClick. Update toggles the panel on TriggerKey release, and opening
 * or closing also frees or locks the cursor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Managers;

[System.Serializable]
public class UISelectionMenuItem
{
    public EbsPrefab Prefab;
    public Sprite Icon;
}

public class UISelectionMenu : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Set in Awake, so the most recently awakened menu is the one held.
    /// </summary>
    public static UISelectionMenu Instance;
    public GameObject Entry;
    public GameObject Panel;
    public Transform Content;
    public UISelectionMenuItem[] Items;
    public KeyCode TriggerKey = KeyCode.I;

    #endregion

    #region Unity Methods

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // 关闭面板
        Panel.SetActive(false);
        // 经理们
        EbsPrefab[] Prefabs = EbsManager.Instance.GetAllPrefabs();
        // 预设项目
        foreach (EbsPrefab Prefab in Prefabs)
        {
            // List items
            foreach (UISelectionMenuItem Item in Items)
            {
                // Empty item
                if (Item == null)
                    continue;

                // An item with no prefab is skipped too, and the items after it are still built.
                if (Item.Prefab == null)
                    continue;

                // Slots appear in EbsManager's prefab order, not in Items order, and an Id listed
                // in two items yields two slots.
                if (Item.Prefab.Id == Prefab.Id)
                {
                    GameObject Slot = Instantiate(Entry, Content, false);
                    Slot.GetComponent<UISelectionMenuSlot>().SetUI(Item);
                    // The foreach variable is fresh on each pass, so every button keeps its own
                    // prefab.
                    Slot.GetComponent<UISelectionMenuSlot>().Handle.onClick.AddListener(() => OnHandleClick(Prefab));
                }
            }
        }
    }

    /// <summary>
    /// 每帧一次。
    /// </summary>
    private void Update()
    {
        if (CF2Input.GetKeyUp(TriggerKey))
        {
            if (!Panel.activeSelf)
                OpenPanel();
            else
                ClosePanel();
        }
    }

    #endregion

    #region Main Methods

    private void OnHandleClick(EbsPrefab prefab)
    {
        // Selects the piece for placement and closes the menu.
        EbsPlacement Placement = FindObjectOfType<EbsPlacement>();
        Placement.CurrentPrefab = prefab;
        Placement.CurrentMode = BuildMode.Placement;
        ClosePanel();
    }

    private void ClosePanel()
    {
        Panel.SetActive(false);

        // Closing hides and locks the cursor for play; OpenPanel undoes both so the slots can be
        // clicked.
        CFCursor.lockState = CursorLockMode.Locked;
        CFCursor.visible = false;
    }

    private void OpenPanel()
    {
        Panel.SetActive(true);

        // 打开状态
        CFCursor.lockState = CursorLockMode.None;
        CFCursor.visible = true;
    }

    #endregion
}
