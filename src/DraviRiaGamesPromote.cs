/*
 * Runs a promotion panel: Open and Close toggle the assigned panel, and each GameN method hands a
 * fixed store page to the platform's URL handler. All are public and take no parameters, so UI
 * button events can call them.
 */
using UnityEngine;


[AddComponentMenu("Dino Park Craft Survival FREE/Promote Games In-game Popup")]
public class DraviRiaGamesPromote : MonoBehaviour
{

    public GameObject panel;

    /// <summary>
    /// Start does nothing, so the panel keeps the active state it has in the scene.
    /// </summary>
    void Start()
    {
    }

    public void Open()
    {
        panel.SetActive(true);
    }

    public void Close()
    {
        panel.SetActive(false);
    }

    public void Game1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.Jurassic.Ark.Survival");
    }

    public void Game2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft2");
    }

    public void Game3()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalRaftBuilding");
    }

    public void Game4()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalCraftShipwreck");
    }
}
