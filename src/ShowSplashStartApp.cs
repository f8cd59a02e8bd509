/*
 * Turns off return ads on start and shows a splash ad only while the saved isShowAds value is 0,
 * which is also what a missing key reads as.
 */
using UnityEngine;

[AddComponentMenu("Jurassic Ark Survival FREE/StartApp/Show Splash StartApp")]
public class ShowSplashStartApp : MonoBehaviour
{
    public int isShowAds;

    private void Start()
    {
        isShowAds = PlayerPrefs.GetInt("isShowAds");

        StartApp.AdSdk.Instance.DisableReturnAds();
		if (isShowAds == 0) 
		{
			StartApp.AdSdk.Instance.ShowSplash();
		}

    }
}
