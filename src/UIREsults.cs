/*
 * Drives the match HUD, the game-over panel and the pause panel from static flags set elsewhere.
 * Awake reads the MODE and Mission prefs to pick limits and visible widgets. Start sets up an
 * optional mission objective and loads coins. Update polls the SimpleSoundLogic, Pole, Timer and
 * DemoShoot flags each frame and clears several of them after acting, so their effects run once.
 */
using UnityEngine;
using UnityEngine.UI;
using Ads;


public class UIREsults : MonoBehaviour
{

    public static int coinsNbr;
    public GameObject PauseP;
    public GameObject GameOverP;
    public Text GaolsScored;
    public Text GameGaols;
    public Text GameCoins;
    public Text GameOverCoins;
    public GameObject Timer0;
    public GameObject TimeImg;
    public int modeCheck;
    public int Choices;
    public GameObject choices;
    bool isGameOver;
    int mission;
    int missionObj;
    int missionTarget;
    public GameObject missionobje;
    public Text MissionText;


    // Use this for initialization
    private void Awake()
    {
        // A high default, so the equality test in Update does not fire unless Start assigns a real
        // objective.
        missionTarget = 5000;
        mission = PlayerPrefs.GetInt("Mission");
        isGameOver = false;
        modeCheck = PlayerPrefs.GetInt("MODE");
        if (modeCheck == 1)
        {
            // Integer Random.Range excludes the upper bound, so mode 1 picks objectives 0 to 8 and
            // mode 2 picks 0 to 6.
            missionObj = Random.Range(0, 9);
            // Mode 1 starts with 10 choices and mode 3 with 1; each SimpleSoundLogic.gameOver
            // handled in Update spends one.
            Choices = 10;
            Timer0.SetActive(false);
            choices.SetActive(true);
            TimeImg.SetActive(false);
        }
        if(modeCheck == 3)
        {
            Choices = 1;
            Timer0.SetActive(false);
            choices.SetActive(true);
            TimeImg.SetActive(false);
        }
        if (modeCheck == 2)
        {
            missionObj = Random.Range(0, 7);
            Timer0.SetActive(true);
            choices.SetActive(false);
            TimeImg.SetActive(true);
        }

    }
    void DeactivateObje()
    {
        missionobje.SetActive(false);
    }

    void Start()
    {
        AdManager.ShowBanner();
        // Only mission 4 shows the objective, and its panel is hidden after 3 seconds through
        // DeactivateObje.
        if (mission == 4)
        {
            missionobje.SetActive(true);
            Invoke("DeactivateObje", 3f);

            if (missionObj == 0)
            {
                missionTarget = 5; 
                MissionText.text = "Score 5 goals";
            }
            if(missionObj == 1)
            {
                missionTarget = 8;
                MissionText.text = "Score 8 goals";
            }
            if (missionObj == 2)
            {
                missionTarget = 10;
                MissionText.text = "Score 10 goals";
            }
            if (missionObj == 3)
            {
                missionTarget = 12;
                MissionText.text = "Score 12 goals";
            }
            if (missionObj == 4)
            {
                missionTarget = 14;
                MissionText.text = "Score 14 goals";
            }
            if (missionObj == 5)
            {
                // Objectives 5 and 6 ask for a post hit; the 500 target leaves the ending to
                // Pole.HitPole unless that many goals are scored.
                missionTarget = 500;
                MissionText.text = "HIT THE POST";
            }
            if (missionObj == 6)
            {
                missionTarget = 500;
                MissionText.text = "HIT THE POST";
            }
            if (missionObj == 7)
            {
                missionTarget = 20;
                MissionText.text = "Score 20 goals";
            }
            if (missionObj == 8)
            {
                missionTarget = 25;
                MissionText.text = "Score 25 goals";
            }

        }


        coinsNbr = PlayerPrefs.GetInt("CoinsNmber");
        PauseP.SetActive(false);
        GameOverP.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        
        if(modeCheck == 1 || modeCheck == 3)
        {
            GameCoins.text =  Choices.ToString();

        }

    


        if (mission == 4)
        {
            // The test is exact equality, so the mission ends on the frame the goal count equals
            // the target. Setting the target to -1 afterwards stops it firing again.
            if (missionTarget == SimpleSoundLogic.NbrGoals || Pole.HitPole)
            {

                isGameOver = true;
                Pole.HitPole = false;
                missionTarget = -1;
            }
        }



        if (SimpleSoundLogic.gameOver)
        {
            if(modeCheck == 1 || modeCheck == 3)
            {
                // Example: in mode 3, one reported game over drops Choices from 1 to 0 and ends
                // the game, while mode 1 needs ten. Clearing the flag makes each report count
                // once.
                Choices--;
                if(Choices <= 0)
                {
                    isGameOver = true;
                }
              
                SimpleSoundLogic.gameOver = false;
                

            }
            

        }
        
        // Both flags that can reach here are cleared inside, so one ending shows the panel and
        // rewards once.
        if (isGameOver || Timer.Over)
        {
            GameOverP.SetActive(true);
         
            GaolsScored.text = "Goals :" + SimpleSoundLogic.NbrGoals.ToString();
            GameOverCoins.text = (SimpleSoundLogic.NbrGoals * 10).ToString();
            PlayerPrefs.SetInt("CoinsNmber", coinsNbr);
            // The reward is ten coins per goal, added to the stored WealthCoin total: 7 goals adds
            // 70. The goal count is zeroed afterwards.
            PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") + SimpleSoundLogic.NbrGoals * 10);
            Timer.Over = false;
            isGameOver = false;
            SimpleSoundLogic.NbrGoals = 0;
            AdManager.HideBanner();
            AdManager.ShowVideo();
        }

        // The pause flag is cleared once handled, and the running goal text is not refreshed on
        // that frame.
        if (DemoShoot.PauseP)
        {
            PauseP.SetActive(true);
            DemoShoot.PauseP = false;
            AdManager.HideBanner();
            AdManager.ShowVideo();
        }

        else
        {
            GameGaols.text = "Goals :" + SimpleSoundLogic.NbrGoals.ToString();
        }

    }

    public void Resume()
    { 
        AdManager.ShowBanner();
        // Restores normal time flow before hiding the pause panel.
        Time.timeScale = 1;
        PauseP.SetActive(false);
    }

    public void MainMenu()
    {
      
        Time.timeScale = 1;
        Application.LoadLevel(0);
        AdManager.ShowInterstitial();
    }

    public void Restart()
    {
        Time.timeScale = 1;
        // Restart and GameOverRetry both store LevelLoad 4 before loading scene index 1.
        PlayerPrefs.SetInt("LevelLoad", 4);
        Application.LoadLevel(1);
    }

    public void GameOverRetry()
    {
        GameOverP.SetActive(false);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("LevelLoad", 4);
        Application.LoadLevel(1);

    }



}
