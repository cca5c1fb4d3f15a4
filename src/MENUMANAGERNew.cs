/*
 * Drives the main menu: Start shows ads, shows the Main panel, hides Extension and resets the
 * "Mission" preference to 0. Each button handler either swaps Main for the Extension or Statistics
 * panel, or writes the chosen mode into the PlayerPrefs keys "MODE", "LevelLoad" and "Mission".
 * The handlers that leave the menu then load the scene at build index 1. The preferences are
 * written before the load, so they are already stored when that scene starts.
 */
using UnityEngine;
using System;

public class MENUMANAGERNew : MonoBehaviour {

    public GameObject Main, Extension, MissionsP, Shop, Statistics;

    // Use this for initialization
    void Start () {

        Ads.AdManager.ShowBanner();
        Ads.AdManager.ShowInterstitial();
        Main.SetActive(true);
        Extension.SetActive(false);
          // Resetting to 0 here lets Missions() run again after each menu load, because Missions()
          // sets it to 4 and ignores later presses until it is reset.
          PlayerPrefs.SetInt("Mission", 0);
    }
	
	// Update is called once per frame
	void Update () {

    }

    public void Arcade()
    {
        Main.SetActive(false);
        Extension.SetActive(true);
        // No scene is loaded here, so the mode only waits in PlayerPrefs until a later handler
        // loads a scene.
        PlayerPrefs.SetInt("MODE", 1);
    }

    public void TimeAttack()
    {
        Main.SetActive(false);
        Extension.SetActive(true);
        PlayerPrefs.SetInt("MODE", 2);
    }

    public void DontMiss()
    {
        Main.SetActive(false);
        Extension.SetActive(true);
        PlayerPrefs.SetInt("MODE", 3);
    }
    public void GoalKeeper()
    {
        Main.SetActive(false);
        Extension.SetActive(true);
        PlayerPrefs.SetInt("LevelLoad", 5);
        Application.LoadLevel(1);
    }


    public void Missions()
    {
        Main.SetActive(false);
        // The int overload of Random.Range excludes the upper bound, so Randm is 0 or 1, a coin
        // flip between LevelLoad 6 and 4. randmission below is 0, 1 or 2.
        int Randm = UnityEngine.Random.Range(0, 2);

        if (PlayerPrefs.GetInt("Mission") != 4)
        {
            int randmission = UnityEngine.Random.Range(0, 3);
            if (randmission == 0)
            {
                PlayerPrefs.SetInt("MODE", 1);
            }
            if (randmission == 1)
            {
                PlayerPrefs.SetInt("MODE", 2);
            }
            if (randmission == 2)
            {
                PlayerPrefs.SetInt("MODE", 2);
            }

            PlayerPrefs.SetInt("Mission", 4);
            if (Randm == 0)
            {
                PlayerPrefs.SetInt("LevelLoad", 6);
            }
            else
            {
                PlayerPrefs.SetInt("LevelLoad", 4);
            }
            Application.LoadLevel(1);

        }
    }
    public void ShopMan()
    {
        Application.Quit();
    }
    public void Statticstics()
    {
        Main.SetActive(false);
        Statistics.SetActive(true);
        Ads.AdManager.ShowInterstitial();
    }

    public void Manager()
    {
        Application.LoadLevel("MAnager");
    }

    public void TargetShots()
    {
        PlayerPrefs.SetInt("Mission", 0);
        PlayerPrefs.SetInt("LevelLoad", 6);
        Application.LoadLevel(1);
    }

    public void Flicks()
    {
        PlayerPrefs.SetInt("Mission", 0);
        PlayerPrefs.SetInt("LevelLoad", 4);
        Application.LoadLevel(1);
    }

    public void Mission()
    {
        // This is the same coin flip as in Missions(), but without the check on "Mission", so it
        // runs on every press.
        int Randm = UnityEngine.Random.Range(0, 2);

        PlayerPrefs.SetInt("Mission", 4);
        if (Randm == 0)
        {
            PlayerPrefs.SetInt("LevelLoad", 6);
        }
        else
        {
            PlayerPrefs.SetInt("LevelLoad", 4);
        }
        Application.LoadLevel(1);

    }


    public void Match()
    {
        PlayerPrefs.SetInt("LevelLoad", 3);
        Application.LoadLevel(1);
    }

    public void BackBtn()
    {
        Extension.SetActive(false);
        Main.SetActive(true);
        // Reloading the current scene reruns Start, which shows the ads again and resets "Mission"
        // to 0.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void League()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccerleague");
    }

    public void Tutorials()
    {
        PlayerPrefs.SetInt("LevelLoad", 13);
        Application.LoadLevel(1);
    }
}
