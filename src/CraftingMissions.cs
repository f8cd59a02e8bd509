using UnityEngine;

/// <summary>
/// Counts the crates the player has found toward the crafting missions.
/// </summary>
public class CraftingMissions : MonoBehaviour
{
    public int cratesfound;

    public void AddCrate(int amount)
    {
        cratesfound = cratesfound + amount;
    }
}
