using UnityEngine;

/// <summary>
/// A leaf the player picks up with the interaction key.
/// </summary>
public class PickupLeaf : MonoBehaviour
{
    public GameObject inventory; // Drag the Inventory object into the Inspector slot

    public void takeitem()
    {
        inventory.GetComponent<UI_Inventory>().PickupItem(gameObject);
    }
}
