/*
 * Shows the time until the next life as mm:ss, or Full at the life cap, and adds lives as periods
 * of secondsPerLife pass since the time stored in Singleton_GameCurrency.systemTime_DeadTimeValue.
 * Each addition records the new life count and resets that time to now, so the countdown starts
 * over.
 */
using UnityEngine;
using System;

public class UIPanel_CoundDowntime : MonoBehaviour {
    private UILabel label_leftTime;
    private bool switcher;
    /// <summary>
    /// int.MaxValue stands for no earlier frame, so the first frame never counts any periods as
    /// newly passed.
    /// </summary>
    private int lastPeriods = int.MaxValue;

	void Start () {
        if (!label_leftTime)
        {
            label_leftTime = transform.FindChild("Label_LeftTime").GetComponent<UILabel>();
        }
	}
	
	void Update () {
        DateTime cur = DateTime.Now;
        DateTime pre = DateTime.Parse(Singleton_GameCurrency.systemTime_DeadTimeValue);
        int sec = 0;
        int periods = 0;
        if (Singleton_GameCurrency.secondsPerLife != 0)
        {
            sec = ((int)cur.Subtract(pre).TotalSeconds) % Singleton_GameCurrency.secondsPerLife;
            // Periods whose last second has begun, so that those that ended between two frames
            // count too.
            periods = ((int)cur.Subtract(pre).TotalSeconds + 1) / Singleton_GameCurrency.secondsPerLife;
        }

        if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.maxLife)
        {
            label_leftTime.text = "Full";
            sec = 0;
        }
        else
        {
            // With 300 seconds per life and 10 seconds elapsed, sec is 10 and the label shows 289
            // seconds as 04:49.
            string minutes = ((Singleton_GameCurrency.secondsPerLife - sec - 1) / 60).ToString();
            if ((Singleton_GameCurrency.secondsPerLife - sec - 1) / 60 < 10)
            {
                minutes = "0" + minutes;
            }
            string seconds = ((Singleton_GameCurrency.secondsPerLife - sec - 1) % 60).ToString();
            if ((Singleton_GameCurrency.secondsPerLife - sec - 1) % 60 < 10)
            {
                seconds = "0" + seconds;
            }

            label_leftTime.text = minutes + ":" + seconds;


            // The life is added in the last second of the period, with one for each further
            // period that ended since the last frame; switcher keeps the many frames in that
            // second to one add.
            if (sec == Singleton_GameCurrency.secondsPerLife - 1 || (periods > lastPeriods && periods > 0))
            {
                if (!switcher)
                {
                    // Adds at least one life, and more when several periods ended since the last
                    // frame; for example, 0 before and 2 now adds 2.
                    AddLife(Mathf.Max(1, periods - lastPeriods));
                }
            }
            else
            {
                switcher = false;
            }
        }
        lastPeriods = periods;
	}

    private void AddLife(int lives)
    {
        Singleton_GameCurrency.crrtLife += lives;
        if (Singleton_GameCurrency.crrtLife > Singleton_GameCurrency.maxLife)
        {
            Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.maxLife;
        }
        Singleton_GameCurrency.Rcd_CrrtLife();

        switcher = true;
        // Resetting the start time to now restarts the period count from zero.
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
    }
}
