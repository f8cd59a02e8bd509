using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Menu rewarded video that pays 500 coins per completed view.
/// </summary>
[AddComponentMenu("Jurassic Ark Survival FREE/Menu/Reward Coins Video Chartboost")]
public class RewardCoinsVideoChartboost : MonoBehaviour
{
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
        // The SDK callback only raises this flag, and the payout happens here on the next frame.
        // The flag is cleared before GiveReward, so each callback pays once.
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
        // Adds to the stored balance shared through PLAYER_COINS. For example, 300 becomes 800.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        Coins = Coins + 500;
        PlayerPrefs.SetInt(COINS, Coins);
        Coins = PlayerPrefs.GetInt(COINS, Coins); // Read back the saved value (the second parameter is returned if the key is missing)
        CashSound.GetComponent<AudioSource>().Play();

    }

}
