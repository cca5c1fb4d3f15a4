/*
 * Draws five immediate-mode GUI buttons each frame and, when one is clicked, stores 1 under a
 * matching PlayerPrefs key for other code to read and act on.
 */
using UnityEngine;

public class DisplayAdsScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {

        // Each button is a fifth of the screen wide and tall, at x 0 or half the width and y 0,
        // 2/5 or 4/5 of the height; at 1920x1080 that is 384x216, with Pause starting at x 960.
        if (GUI.Button(new Rect(0 * (Screen.width), 0 * (Screen.height), 1.0f / 5 * (Screen.width), 1.0f / 5 * (Screen.height)), "Load"))
        {
            // GUI.Button returns true only on the click, and nothing here resets the key.
            PlayerPrefs.SetInt("Load", 1);
        }
        if (GUI.Button(new Rect((1.0f / 2) * (Screen.width), 0 * (Screen.height), 1.0f / 5 * (Screen.width), 1.0f / 5 * (Screen.height)), "Pause"))
        {
            PlayerPrefs.SetInt("Pause", 1);
        }
        if (GUI.Button(new Rect(0 * (Screen.width), 2.0f / 5 * (Screen.height), 1.0f / 5 * (Screen.width), 1.0f / 5 * (Screen.height)), "Game Over"))
        {
            PlayerPrefs.SetInt("GameOver", 1);
        }
        if (GUI.Button(new Rect((1.0f / 2) * (Screen.width), 2.0f / 5 * (Screen.height), 1.0f / 5 * (Screen.width), 1.0f / 5 * (Screen.height)), "Level Clear"))
        {
            PlayerPrefs.SetInt("LevelClear", 1);
        }
        if (GUI.Button(new Rect(0 * (Screen.width), (4.0f / 5) * (Screen.height), 1.0f / 5 * (Screen.width), 1.0f / 5 * (Screen.height)), "Reward Video"))
        {
            PlayerPrefs.SetInt("RewardVideo", 1);
        }
    }
}
