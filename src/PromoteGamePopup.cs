/*
 * Counts every Start of this component in PlayerPrefs and shows the promotion popup when the count
 * is 2, 5, 9 or 14. The rate method opens a fixed store page, and closeRate hides the popup.
 */
using UnityEngine;

[AddComponentMenu("Jurassic Ark Survival FREE/Promote Games Popup")]
public class PromoteGamePopup : MonoBehaviour
{

    public int timesplayedpromote1;
    public GameObject PromoteGame;

    void Start()
    {
        // GetInt returns 0 for a missing key, so the first run stores 1.
        timesplayedpromote1 = PlayerPrefs.GetInt("timesplayedpromote1");
        timesplayedpromote1 = timesplayedpromote1 + 1;
        PlayerPrefs.SetInt("timesplayedpromote1", timesplayedpromote1);
        timesplayedpromote1 = PlayerPrefs.GetInt("timesplayedpromote1");

        CheckTimesPlayed();
    }

    public void closeRate()
    {
        PromoteGame.SetActive(false);
    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.Jurassic.Ark.Survival");
    }

    public void CheckTimesPlayed()
    {
        // Only exact counts match, so from 15 on the popup never shows.
        if (timesplayedpromote1 == 2)
        {
            PromoteGame.SetActive(true);
        }
        

        else if (timesplayedpromote1 == 5)
        {
            PromoteGame.SetActive(true);
        }

        else if (timesplayedpromote1 == 9)
        {
            PromoteGame.SetActive(true);
        }

        else if (timesplayedpromote1 == 14)
        {
            PromoteGame.SetActive(true);
        }
       
    }
}
