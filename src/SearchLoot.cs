using UnityEngine;

/// <summary>
/// A loot holder. The first search moves its loot into the inventory; later searches find nothing.
/// </summary>
public class SearchLoot : MonoBehaviour
{
    public GameObject inventory; // Drag the Inventory object into the Inspector slot
    public GameObject[] loot;
    public bool searched;

    public void SearchAndTakeLoot()
    {
        if (searched)
        {
            return;
        }

        foreach (GameObject item in loot)
        {
            inventory.GetComponent<UI_Inventory>().PickupItem(item);
        }
        searched = true;
    }
}
