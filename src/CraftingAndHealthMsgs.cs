using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the game canvas's message line. It sits on the object tagged "GameCanvas", where other
/// scripts find it to show their hints.
/// </summary>
public class CraftingAndHealthMsgs : MonoBehaviour
{
    public Text MsgText;
}
