/*
 * Counts down from 2:59 each frame and writes minutes:seconds into TimeT. When both reach zero it
 * shows a loss message, sets the static Over flag and disables itself so Update stops. Awake
 * resets Over for each new instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

    public float seconds = 59;
    public float minutes = 2;
    public Timer main;
    public Text TimeT;
    public static bool Over;

    void Awake()
    {
        Over = false;
        main = this;
	}

	// Update is called once per frame
    void Update () {
        if (seconds <= 0)
        {
            // Borrows a minute when seconds run out, e.g. 1:00 becomes 0:59.
            seconds = 59;
            if (minutes >= 1)
            {
                minutes = minutes - 1;
            }
            else
            {
                // With no minutes left, both values are set to zero.
                minutes = 0;
                seconds = 0;
                TimeT.text = minutes.ToString("f0") + ":" + string.Format("0") + seconds.ToString("f0");
            }
        }
        else
        {
            seconds -= Time.deltaTime;
        }
        // Pads with a leading zero when the rounded seconds are 9 or less, e.g. 8.4 shows as
        // "2:08".
        if (Mathf.Round(seconds) <= 9)
        {
            TimeT.text = minutes.ToString("f0") + ":" + string.Format("0") + seconds.ToString("f0");

        }
        else
        {
            TimeT.text = minutes.ToString("f0") + ":" + seconds.ToString("f0");
        }

       
        if (minutes <= 0 && seconds <= 0)
        {
            TimeT.text = "You ran out of time. You lose";
            Over = true;
            enabled = false;
        }
    }
}
