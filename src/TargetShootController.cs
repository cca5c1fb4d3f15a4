/*
 * Runs the in-match side of target practice. Awake reads the mode, layout and mission from
 * PlayerPrefs and shows the matching objects. Update turns static shot flags on SimpleSoundLogic
 * and TargetPractice into lost chances, clearing the flags after each read so a shot counts once.
 * When the timer ends or OverGame is set, the round's hits become coins saved to PlayerPrefs and
 * the win panel opens. The panel buttons leave through build scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetShootController : MonoBehaviour {

	public GameObject PausePanel,LosePanel,WInPanel, DrawnPanel;
    int WinCount;

    public GameObject timeAttack;
    public GameObject[] Levels;


    int checkL;
	public int Chances;
	int modecheck;
	public GameObject Chanceso;
	public Text ChancesT;
    bool OverGame ;
    bool RoundOver;
	public int Coins;
	public Text coins;

	public int mission;
	public Text MissionText;
	public int MissionObject;
	public int Missiontar;
	public GameObject MissionTextObj;

    public static int TargetHitsGoals;

	void DisableText()
	{
		MissionText.text = "  ";
		MissionTextObj.SetActive (false);
	}


	/// <summary>
	/// Holds the saved coin balance after Awake, but the round end overwrites it with the coins
	/// just earned before adding them to the stored balance.
	/// </summary>
	public int totalcount ;
    void Awake()
    {

		totalcount= PlayerPrefs.GetInt ("WealthCoin");

        // The int overload excludes its upper bound, so this yields 0 to 5, and the target set
        // below is MissionObject plus 3; for example, 2 gives 5 hits.
        MissionObject = Random.Range (0, 6);

		PlayerPrefs.SetInt ("TWINCOUNT", 0);
		mission = PlayerPrefs.GetInt ("Mission");
		// Mission 4 is the only mission with a hit target; any other just shows a greeting that
		// DisableText clears after one second.
		if (mission != 4) 
		{
			MissionText.text =" Welcome ";
			Invoke ("DisableText", 1f);
		}	
		if (mission == 4) 
		{
			Invoke ("DisableText", 3f);
			if (MissionObject == 0) {
				MissionText.text = "Hit Three Targets";
				Missiontar = 3;
			}
			if (MissionObject == 1) 
			{
				MissionText.text = " Hit 4 Targets";
				Missiontar= 4;
			}
			if (MissionObject == 2) 
			{
				MissionText.text = " Hit 5 Targets";
				Missiontar = 5;
			}
			if (MissionObject == 3) 
			{
				MissionText.text = " Hit 6 Targets";
				Missiontar = 6;
			}

			if (MissionObject == 4) 
			{
				MissionText.text = " Hit 7 Targets";
				Missiontar = 7;
			}
			if (MissionObject == 5) 
			{
				MissionText.text =" Hit 8 Targets";
				Missiontar = 8;
			}
			if (MissionObject == 6) 
			{
				MissionText.text = " Hit 9 Targets";
				Missiontar = 9;
			}
		}	

		Coins =0;
        OverGame = false;
        modecheck = PlayerPrefs.GetInt("MODE");
		checkL= PlayerPrefs.GetInt("TargetL");

		// The layout index wraps: NextLevelW adds one per win, and a stored 4 or more resets to
		// layout 0 and is saved back.
		if(checkL>=4)
		{
			checkL=0;
			PlayerPrefs.SetInt ("TargetL", 0);
		}
        // Mode 1 gives ten chances and hides the timer. Mode 2 shows the timer and hides the
        // chance counter, while Chances keeps its Inspector value. Mode 3 allows a single chance.
        // Each mode shows only the Levels entry matching checkL, so Levels needs at least four
        // entries.
        if (modecheck==1)
        {
            Chanceso.SetActive (true);
			Chances=10;
            timeAttack.SetActive(false);


            if (checkL == 0)
            {
                Levels[0].SetActive(true);
                Levels[1].SetActive(false);
                Levels[2].SetActive(false);
				Levels[3].SetActive(false);
			}

            else if (checkL == 1)
            {
                Levels[1].SetActive(true);
                Levels[0].SetActive(false);
                Levels[2].SetActive(false);
				Levels[3].SetActive(false);
			}
            else if (checkL == 2)
            {
                Levels[2].SetActive(true);
                Levels[0].SetActive(false);
                Levels[1].SetActive(false);
				Levels[3].SetActive(false);
			}
			else if (checkL == 3)
			{
				Levels[3].SetActive(true);
				Levels[0].SetActive(false);
				Levels[2].SetActive(false);
				Levels[1].SetActive(false);
			}

		}
        if (modecheck==2)
        {
            timeAttack.SetActive(true);
            Chanceso.SetActive(false);


            if (checkL == 0)
            {
                Levels[0].SetActive(true);
                Levels[1].SetActive(false);
                Levels[2].SetActive(false);
				Levels[3].SetActive(false);
			}

            else if (checkL == 1)
            {
                Levels[1].SetActive(true);
                Levels[0].SetActive(false);
                Levels[2].SetActive(false);
				Levels[3].SetActive(false);
			}
            else if (checkL == 2)
            {
                Levels[2].SetActive(true);
                Levels[0].SetActive(false);
                Levels[1].SetActive(false);
				Levels[3].SetActive(false);
			}
			else if (checkL == 3)
			{
				Levels[3].SetActive(true);
				Levels[0].SetActive(false);
				Levels[2].SetActive(false);
				Levels[1].SetActive(false);
			}
        }
        if (modecheck==3)
        {
            Chanceso.SetActive(true);
			Chances=1;
			timeAttack.SetActive(false);
			if (checkL == 0) {
				Levels [0].SetActive (true);
				Levels [1].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} 
			else if (checkL == 1) {
				Levels [1].SetActive (true);
				Levels [0].SetActive (false);
				Levels [2].SetActive (false);
				Levels [3].SetActive (false);
			} 
			else if (checkL == 2) {
				Levels [2].SetActive (true);
				Levels [0].SetActive (false);
				Levels [1].SetActive (false);
				Levels [3].SetActive (false);
			} 
			else if (checkL == 3)
			{
				Levels[3].SetActive(true);
				Levels[0].SetActive(false);
				Levels[2].SetActive(false);
				Levels[1].SetActive(false);
			}
        }
        
    }

    // Use this for initialization
    void Start () {
        Ads.AdManager.ShowBanner();
        TargetHitsGoals = 0;
        OverGame = false;
        PlayerPrefs.SetInt("Winnn", 349);
        SimpleMatchLogic.isPause = false;

        WinCount = PlayerPrefs.GetInt("TWINCOUNT");


        PausePanel.SetActive(false);
        LosePanel.SetActive(false);
        WInPanel.SetActive(false);
		// Wins are capped at 13 before they set the goalkeeper's base speed.
		if (WinCount > 13) 
		{
			WinCount=13; 
		}
		GoalKeeperRootMotion.share.baseSpeed = WinCount;


    }

    // Update is called once per frame
    void Update () {
		// In mode 1 with mission 4, reaching exactly Missiontar hits ends the round; Missiontar is
		// then changed so the equality no longer holds on later frames.
		if (modecheck == 1 && mission==4 && Missiontar ==TargetPractice.Coins_Earned) 
		{
			OverGame = true;
			Missiontar = 1;
		}
        if (modecheck==1 || modecheck==3)
        {
			// Running out of chances ends the round; with the single chance of mode 3, the first
			// miss does.
			if (Chances <= 0)
			{
				OverGame = true;
			}
			if (mission==4 && Missiontar ==TargetPractice.Coins_Earned) 
			{
				OverGame = true;
				Missiontar = -1;
			}
            ChancesT.text = Chances.ToString();
              
           
            // A taken turn that missed with no confirmed hit costs one chance and adds one to the
            // lifetime miss count. Every shot flag is then cleared so the same shot is not charged
            // again next frame.
            if ((SimpleSoundLogic.turntaken) && (SimpleSoundLogic.targetMissed) &&(!TargetPractice.confirmationhit))
            {
                Chances--;
                PlayerPrefs.SetInt ("TargetPrefsTotalMissed",(PlayerPrefs.GetInt ("TargetPrefsTotalMissed")+1));
                ChancesT.text = Chances.ToString();
                SimpleSoundLogic.turntaken = false;
                TargetPractice.confirmationhit = false;
                SimpleSoundLogic.targetMissed = false;
				SimpleSoundLogic.isGaol = false;

            }
           
            
            // A goal while no hit is confirmed also costs a chance. A confirmed hit on a turn with
            // targetGaol set only clears the flags, with no penalty.
            if (SimpleSoundLogic.isGaol && !TargetPractice.confirmationhit)
            {
                Chances--;
                PlayerPrefs.SetInt ("TargetPrefsTotalMissed",(PlayerPrefs.GetInt ("TargetPrefsTotalMissed")+1));

                ChancesT.text = Chances.ToString();
                SimpleSoundLogic.isGaol = false;
                TargetPractice.confirmationhit = false;
                SimpleSoundLogic.targetMissed = false;
                SimpleSoundLogic.turntaken = false;
                
            }
            else if (SimpleSoundLogic.turntaken && TargetPractice.confirmationhit && SimpleSoundLogic.targetGaol)
            {
                SimpleSoundLogic.turntaken = false;
                TargetPractice.confirmationhit = false;
                SimpleSoundLogic.targetGaol = false;
                SimpleSoundLogic.isGaol = false;
            }
        }


       


        // The pause request is a one-shot flag, cleared here so the panel and video trigger once
        // per press.
        if (DemoShoot.PauseP)
        {
            PausePanel.SetActive(true);
            DemoShoot.PauseP = false;
            Ads.AdManager.HideBanner();
            Ads.AdManager.ShowVideo();
        }
        if ((Timer.Over || OverGame) && !RoundOver)
        {

			// Each hit is worth 10 coins, so 4 hits add 40 to the saved WealthCoin balance; the
			// hits are also added to the lifetime TargetPrefsTotal.
			Coins= TargetPractice.Coins_Earned * 10;


			totalcount = Coins;
			
			TargetHitsGoals = TargetPractice.Coins_Earned;

			PlayerPrefs.SetInt ("TargetPrefsTotal",(PlayerPrefs.GetInt ("TargetPrefsTotal") + TargetPractice.Coins_Earned));

			totalcount= Coins;

			PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") + totalcount);
			coins.text= PlayerPrefs.GetInt("WealthCoin").ToString();
            WInPanel.SetActive(true);
            WinCount++;
            PlayerPrefs.SetInt("WINCOUNT", WinCount);
            SimpleMatchLogic.iswin = false;
            // RoundOver stops this block from running again on a later frame, as running out of
            // chances raises OverGame again on each.
            RoundOver = true;
            // Timer.Over and Coins_Earned are static, so they are reset here to carry no result
            // into the next round or scene.
            Timer.Over = false;
            OverGame = false;
			TargetPractice.Coins_Earned = 0;
            Ads.AdManager.HideBanner();
            Ads.AdManager.ShowVideo();
        }


        // Lose and draw are also one-shot static flags, cleared once their panel and video are
        // shown.
        if (SimpleMatchLogic.isLose )
        {
            LosePanel.SetActive(true);

            Ads.AdManager.HideBanner();
            Ads.AdManager.ShowVideo();
            SimpleMatchLogic.isLose = false;
        }

        if (SimpleMatchLogic.isDrawn)
        {
            DrawnPanel.SetActive(true);
            SimpleMatchLogic.isDrawn = false;
            Ads.AdManager.HideBanner();
            Ads.AdManager.ShowVideo();
        }


    }


    //Pause Peanel
    public void resumeP()
    {
        // Time.timeScale is global and persists across scene loads, so these exits set it back to
        // 1.
        Time.timeScale = 1f;
        PausePanel.SetActive(false);
        Ads.AdManager.ShowBanner();
    }
    public void RestartP()
    {
        Time.timeScale = 1f;
        
		// Restart stores 6 under LevelLoad and then loads build scene 1. The main-menu exits store
		// 0, and the draw restart stores 3.
		PlayerPrefs.SetInt ("LevelLoad",6);
        Application.LoadLevel(1);
        PausePanel.SetActive(false);
        Ads.AdManager.ShowBanner();
    }
    public void MainMenuP()
    {
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("LevelLoad", 0);
        Application.LoadLevel(1);
        PausePanel.SetActive(false);
       
    }

    //Lose Panel

    public void RestartL()
    {
        Time.timeScale = 1f;
        LosePanel.SetActive(false);
		PlayerPrefs.SetInt ("LevelLoad",6);
		Application.LoadLevel (1);
    }
    public void MainMenuL()
    {
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("LevelLoad", 0);
        Application.LoadLevel(1);
       LosePanel.SetActive(false);

    }
    public void RewardVideo()
    {
    }

    //Drawn Panel

    public void RestartD()
    {

		PlayerPrefs.SetInt ("LevelLoad",3);
        Application.LoadLevel(1);
        DrawnPanel.SetActive(false);
    }
    public void MainMenuD()
    {
        PlayerPrefs.SetInt("LevelLoad", 0);
        Application.LoadLevel(1);
        DrawnPanel.SetActive(false);
    }


    //Win Panel

    public void RestartW()
    {

		// Restart after a win stores the current scene's build index instead of a fixed value.
		PlayerPrefs.SetInt ("LevelLoad",Application.loadedLevel);
        Application.LoadLevel(1);
        WInPanel.SetActive(false);
    }
    public void MainMenuW()
    {
        PlayerPrefs.SetInt("LevelLoad", 0);
        Application.LoadLevel(1);
        WInPanel.SetActive(false);
    }

    public void NextLevelW()
    {
		PlayerPrefs.SetInt ("LevelLoad",Application.loadedLevel);
        Application.LoadLevel(1);
		// Besides reloading like RestartW, this adds one to TargetL so the next Awake shows the
		// following layout, wrapping to 0 after 3.
		PlayerPrefs.SetInt ("TargetL",PlayerPrefs.GetInt("TargetL")+1);
        WInPanel.SetActive(false);

    }
}
