using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives an item the name BasicInteraction shows while the player aims at it.
/// </summary>
public class GetItemName : MonoBehaviour
{
    public string ItemName;

    private Text msgTextInteract;

    void Start()
    {
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
    }

    public void ShowName()
    {
        msgTextInteract.text = ItemName;
    }
}
