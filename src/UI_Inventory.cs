using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's inventory. A picked up item leaves the world and is held in Items.
/// </summary>
public class UI_Inventory : MonoBehaviour
{
    public List<GameObject> Items = new List<GameObject>();

    public void PickupItem(GameObject item)
    {
        item.SetActive(false);
        Items.Add(item);
    }
}
