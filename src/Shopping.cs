using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-game shop. CheckCoins shows the saved coin balance, the one every payout adds to.
/// </summary>
public class Shopping : MonoBehaviour
{
    public Text CoinsText;

    // Coins
    public int Coins = 0;
    public const string COINS = "PLAYER_COINS";

    public void CheckCoins()
    {
        Coins = PlayerPrefs.GetInt(COINS);
        CoinsText.text = "金币：" + Coins;
    }
}
