using UnityEngine;
using ChartboostSDK;

/// <summary>
/// In-game variant of the rewarded video. It also refreshes the shop so the new balance shows at
/// once.
/// </summary>
[AddComponentMenu("Jurassic Ark Survival FREE/Menu/Reward Video Chartboost Ingame")]
public class RewardVideoChartboostIngame : MonoBehaviour
{
    public GameObject Shop;
    private bool finishAd = false;
    public GameObject CashSound;

    // Coins
    public int playerwatchedad;
    public int Coins = 0;
    public const string COINS = "PLAYER_COINS";

    // Use this for initialization
    void Start()
    {
        // Begin caching the video so it is ready to go as soon as an ad call is required
        Chartboost.cacheRewardedVideo(CBLocation.Default);

    }

    // Update is called once per frame
    void Update()
    {
        // The callback only sets this flag, so the coin grant, sound and shop refresh happen in
        // Update on the next frame, and only once per flag.
        if (playerwatchedad == 1)
        {
            playerwatchedad = 0;
            GiveReward();

        }
    }

    // Register ChartBoost didCompleteRewardedVideo callback function
    void OnEnable()
    {
        // Registered on every enable; OnDisable removes it again, so one handler stands at a time.
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable()
    {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    public void ShowRewardBasedAd()
    {
        Chartboost.showRewardedVideo(CBLocation.Default);
    }

    // The function to call when receiving a verified reward from ChartBoost
    public void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log("Completed video with reward: " + reward);

        //Reward Coins
        playerwatchedad = 1;

    }

    public void GiveReward()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        // A fixed 500 per video. For example, 0 becomes 500.
        Coins = Coins + 500;
        PlayerPrefs.SetInt(COINS, Coins);
        Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)
        CashSound.GetComponent<AudioSource>().Play();
        // Must run after SetInt so the shop reads the updated balance.
        Shop.GetComponent<Shopping>().CheckCoins();
    }

}
