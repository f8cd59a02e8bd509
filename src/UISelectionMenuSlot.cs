/*
 * Shows one build piece in the selection menu by copying its prefab's name and icon; the item and
 * its prefab must be non-null.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

public class UISelectionMenuSlot : MonoBehaviour
{
    #region Fields

    public Text Title;
    public Image Icon;
    public Button Handle;

    #endregion

    #region Main Methods

    public void SetUI(UISelectionMenuItem item)
    {
        Title.text = item.Prefab.Name;
        Icon.sprite = item.Icon;
    }

    #endregion
}
