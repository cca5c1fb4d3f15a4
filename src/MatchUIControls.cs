/*
 * Runs the match's pause and result screens and keeps a saved win count that sets difficulty. On
 * Start it reads the win count, hides every panel and turns the count into the static GKLevel and
 * AILevel. Each frame, Update polls static flags on SimpleMatchLogic. When a flag is set, it shows
 * the matching panel, adds to a PlayerPrefs total, calls the ad manager and clears the flag.
 * Button handlers store a "LevelLoad" value and load scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class MatchUIControls : MonoBehaviour 
{

    public Text GoalsMe;
    public Text GoalsAi;
    public GameObject PausePanel;
    public GameObject LosePanel;
    public GameObject WInPanel;
    public GameObject DrawnPanel;
    /// <summary>
    /// Read from "WINCOUNT" at Start and written back after each win.
    /// </summary>
    private int WinCount;
    void Start()
    {
        Ads.AdManager.ShowBanner ();
        GoalsMe.text = "";
        GoalsAi.text = "";
        SimpleMatchLogic.isPause = false;
        WinCount = PlayerPrefs.GetInt ("WINCOUNT");
        PausePanel.SetActive (false);
        LosePanel.SetActive (false);
        WInPanel.SetActive (false);
        DrawnPanel.SetActive (false);
		// GKLevel equals the win count held between 0 and 13. AILevel is 0 for up to 2 wins, 1 for
		// 3 to 5, 2 for 6 to 9 and 3 for 10 or more. For example, 7 wins give GKLevel 7 and
		// AILevel 2, and a negative count takes this first branch.
		if (WinCount<1) {
			GKLevel = 0;
			AILevel = 0;
		} 
		if (WinCount==1) {
			GKLevel = 1;
			AILevel = 0;
		}
		if (WinCount==2) {
			GKLevel = 2;
			AILevel = 0;
		}
		if (WinCount==3) {
			GKLevel = 3;
			AILevel = 1;
		}
		if (WinCount==4) {
			GKLevel = 4;
			AILevel = 1;
		}
		if (WinCount==5) {
			GKLevel = 5;
			AILevel = 1;
		}
		if (WinCount==6) {
			GKLevel = 6;
			AILevel = 2;
		}
		if (WinCount==7) {
			GKLevel = 7;
			AILevel = 2;
		}
		if (WinCount==8) {
			GKLevel = 8;
			AILevel = 2;
		}
		if (WinCount==9) {
			GKLevel = 9;
			AILevel = 2;
		}
		if (WinCount==10) {
			GKLevel = 10;
			AILevel = 3;
		}
		if (WinCount==11) {
			GKLevel = 11;
			AILevel = 3;
		}
		if (WinCount==12) {
			GKLevel = 12;
			AILevel = 3;
		}
		if (WinCount==13) {
			GKLevel = 13;
			AILevel = 3;
		}
		if (WinCount>13) {
			GKLevel = 13;
			AILevel = 3;
		}
    }

    void Update()
    {
        // Each branch clears its own flag, so its panel, counter and ad call run once per event
        // rather than every frame.
        if (SimpleMatchLogic.isPause)
        {
            PausePanel.SetActive (true);
            SimpleMatchLogic.isPause = false;
            Ads.AdManager.ShowVideo ();
        }
        if (SimpleMatchLogic.iswin) 
        {
            PlayerPrefs.SetInt ("MatchWIntotal",PlayerPrefs.GetInt ("MatchWIntotal")+1);
            WInPanel.SetActive (true);
            // Only the saved count changes here; GKLevel and AILevel keep their Start values until
            // this component starts again.
            WinCount++;
            PlayerPrefs.SetInt ("WINCOUNT", WinCount);
            SimpleMatchLogic.iswin = false;
            Ads.AdManager.HideBanner ();
            Ads.AdManager.ShowVideo ();
        }
        if (SimpleMatchLogic.isLose)
        {
            // Score labels are filled only on a loss; after a win or draw they stay as the empty
            // text set in Start.
            GoalsMe.text = SimpleMatchLogic.GoalsMine.ToString ();
            GoalsAi.text = SimpleMatchLogic.GoalsAIs.ToString ();
            PlayerPrefs.SetInt ("MatchLosetotal",PlayerPrefs.GetInt ("MatchLosetotal")+1);
            Ads.AdManager.HideBanner ();
            Ads.AdManager.ShowVideo ();
            LosePanel.SetActive (true);
            SimpleMatchLogic.isLose = false;
        }
        if (SimpleMatchLogic.isDrawn)
        {
            PlayerPrefs.SetInt ("Matchdrwantotal",PlayerPrefs.GetInt ("Matchdrwantotal")+1);
            DrawnPanel.SetActive (true);
            Ads.AdManager.HideBanner ();
            Ads.AdManager.ShowVideo ();
            SimpleMatchLogic.isDrawn = false;
        }
    }

    public void resumeP()
    {
        Time.timeScale = 1;
        PausePanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void RestartP()
    {
        // Time.timeScale carries across scene loads, so it is set back to 1 before scene 1 is
        // loaded.
        Time.timeScale = 1;
        // The value left in "LevelLoad" is what separates a restart (3) from a return to the main
        // menu (0).
        PlayerPrefs.SetInt ("LevelLoad", 3);
        Application.LoadLevel (1);
        PausePanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void MainMenuP()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt ("LevelLoad", 0);
        Application.LoadLevel (1);
        PausePanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void RestartL()
    {
        Time.timeScale = 1;
        LosePanel.SetActive (false);
        PlayerPrefs.SetInt ("LevelLoad", 3);
        Application.LoadLevel (1);

    }

    public void MainMenuL()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt ("LevelLoad", 0);
        Application.LoadLevel (1);
        LosePanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void RewardVideo()
    {
    }

    public void RestartD()
    {
        PlayerPrefs.SetInt ("LevelLoad", 3);
        Application.LoadLevel (1);
        DrawnPanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void MainMenuD()
    {
        PlayerPrefs.SetInt ("LevelLoad", 0);
        Application.LoadLevel (1);
        DrawnPanel.SetActive (false);
        PlayerPrefs.SetInt ("Rembanner", 0);
    }

    public void RestartW()
    {
        if (WinCount > 0) 
        {
            // Removes the win that Update just saved, so a replay does not count it; a count of 0
            // is left as it is.
            PlayerPrefs.SetInt ("WINCOUNT", WinCount-1);
        }
        // Stores the current scene index instead of the fixed 3 used by the other restart
        // handlers.
        PlayerPrefs.SetInt ("LevelLoad", Application.loadedLevel);
        Application.LoadLevel (1);
        WInPanel.SetActive (false);
    }

    public void MainMenuW()
    {
        PlayerPrefs.SetInt ("LevelLoad", 0);
        Application.LoadLevel (1);
        WInPanel.SetActive (false);
        Ads.AdManager.ShowBanner ();
    }

    public void NextLevelW()
    {
        // Saves the same value as RestartW but keeps the added win, so the next match starts with
        // higher levels.
        PlayerPrefs.SetInt ("LevelLoad", Application.loadedLevel);
        Application.LoadLevel (1);
        WInPanel.SetActive (false);
        Ads.AdManager.ShowInterstitial ();
    }

	/// <summary>
	/// Static so other scripts can read difficulty without a reference; only Start assigns them.
	/// </summary>
	public static int AILevel;
	public static int GKLevel;
}
