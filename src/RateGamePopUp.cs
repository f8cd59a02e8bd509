/*
 * Uses the promotion popup's scheme with its own PlayerPrefs counter, showing the rate popup when
 * the count reaches 3, 6, 10 or 15.
 */
using UnityEngine;

[AddComponentMenu("Jurassic Ark Survival FREE/Rate Game Popup")]
public class RateGamePopUp : MonoBehaviour
{

    public int timesplayed1;
    public GameObject RateGame;

    void Start()
    {
        // A missing key reads as 0. A stored 2, for example, becomes 3 here, which the check below
        // matches.
        timesplayed1 = PlayerPrefs.GetInt("timesplayed1");
        timesplayed1 = timesplayed1 + 1;
        PlayerPrefs.SetInt("timesplayed1", timesplayed1);
        timesplayed1 = PlayerPrefs.GetInt("timesplayed1");

        CheckTimesPlayed();
    }

    public void closeRate()
    {
        RateGame.SetActive(false);
    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft");
    }

    public void CheckTimesPlayed()
    {
        // Counts above 15 match no branch, so the popup stops appearing.
        if (timesplayed1 == 3)
        {
            RateGame.SetActive(true);
        }        

        else if (timesplayed1 == 6)
        {
            RateGame.SetActive(true);
        }

        else if (timesplayed1 == 10)
        {
            RateGame.SetActive(true);
        }

        else if (timesplayed1 == 15)
        {
            RateGame.SetActive(true);
        }
        
    }
}
