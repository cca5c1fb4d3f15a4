/*
 * Handles main-menu buttons: it shows a banner on start and an interstitial when leaving for
 * another scene or an external link. Each play button writes a "LevelLoad" value to PlayerPrefs
 * and then loads scene index 1. That stored value, not the scene index, tells the choices apart.
 * Share builds a Facebook feed-dialog URL from the fields below.
 */
using UnityEngine;

public class MenuMain : MonoBehaviour
{
    public string MoreUrl;
    public GameObject DB;
    public GameObject Adcaller;
    public GameObject Profile;
    private string AppID = "YOUR_FACEBOOK_APP_ID";
    public string Link;
    private string Picture = "https://images.example/splash.jpg";
    private string Name = "World Soccer Leagues";
    private string Caption = "Playing intresting Soccer Challenges";
    private string Description = "Enjoy fun, free games! Challenge yourself or share with friends.";
    
    void Start()
    {
        Ads.AdManager.ShowBanner();
    }

    void Adact() 
    {
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.anyKey)
        {
        }
    }

    public void loadFlicks()
    {
        Ads.AdManager.ShowInterstitial();
        // loadLeagues stores 7 instead of 2 and loads the same scene 1.
        PlayerPrefs.SetInt("LevelLoad", 2);
        Application.LoadLevel (1);
    }


    public void loadLeagues()
    {
        Ads.AdManager.ShowInterstitial();
        PlayerPrefs.SetInt("LevelLoad", 7);
        Application.LoadLevel(1);
        
    }


    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccergame");
        Ads.AdManager.ShowInterstitial();
    }

    public void MoreApps()
    {
        // Only null is skipped; an empty string is still passed to OpenURL.
        if (MoreUrl != null)
        {
            Application.OpenURL(MoreUrl);
        }

        Ads.AdManager.ShowInterstitial();
    }

    public void Share()
    {
        ShareScoreOnFB();
    }

    public void ProfileBtn()
    {
        Profile.SetActive(true);
    }

    void ShareScoreOnFB()
    {
        Application.OpenURL("https://www.facebook.com/dialog/feed?"
              + "app_id=" + AppID
              + "&link=" + Link
              + "&picture=" + Picture
              + "&name=" + ReplaceSpace(Name)
              + "&caption=" + ReplaceSpace(Caption)
              + "&description=" + ReplaceSpace(Description)
              + "&redirect_uri=https://facebook.com/");
    }

    string ReplaceSpace(string val)
    {
        // Only spaces are encoded, e.g. "World Soccer Leagues" becomes "World%20Soccer%20Leagues".
        // Link and Picture are not passed through this.
        return val.Replace(" ", "%20");
    }
}
