/*
 * Runs a paid helper shop. Onekeeper, Twokeeper, Twodefender and fourdefenders each pick one
 * option by setting exactly one of five flags and showing its description and price, and Start
 * preselects the right-side keeper. Select checks the price against the "WealthCoin" balance in
 * PlayerPrefs, then either deducts it and activates that option's helper objects or shows a
 * shortage message. Update redraws the balance every frame, and DONE hides the panel and sets the
 * time scale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GaolKeeperUpdrades : MonoBehaviour {

    public GameObject UpgradeP;
    public GameObject D2Camera;
    public GameObject MainCamera;

    public Text Cost;

    public GameObject Keeperleft;
    public GameObject Keeperright;
    public GameObject[] KeeperTwo;

    public GameObject[] DefendersTwo;
    public GameObject[] Defenders4;

    public GameObject[] cores;


    /// <summary>
    /// Start and every option method leave exactly one of these true, so Select runs exactly one
    /// branch.
    /// </summary>
    bool KPL;
    bool KPR;
    bool KP2;
    bool DF2;
    bool DF4;

    public Text Updates;
    public Text MyCoins;
    int pocket;
    /// <summary>
    /// Overwritten from PlayerPrefs by Update every frame.
    /// </summary>
    public int Tcoins;

    // Use this for initialization
    void Start()
    {
        // Makes sure the game runs at normal speed when the shop opens.
        Time.timeScale = 1;
        Ads.AdManager.ShowInterstitial();

        Tcoins = PlayerPrefs.GetInt("WealthCoin");

        KPL = false;
        KPR = true;
        KP2 = false;
        DF2 = false;
        DF4 = false;

        Updates.text = "Call One Keeper for Help at right";
        // Displays as "-50000".
        Cost.text = "-" + 50000.ToString();
        pocket = PlayerPrefs.GetInt("WealthCoin");
    }

    void Update()
    {
        // Re-reading every frame keeps the display in step with any change to the stored balance.
        Tcoins = PlayerPrefs.GetInt("WealthCoin");
        MyCoins.text = Tcoins.ToString();

    }

    public void Onekeeper()
    {
        KPL = true;
        KPR = false;
        KP2 = false;
        DF2 = false;
        DF4 = false;

        Updates.text = "Call One Keeper for Help at left";

        Cost.text = "-" + 50000.ToString();
   }
    public void Twokeeper()
    {
        KPL = false;
        KPR = false;
        KP2 = true;
        DF2 = false;
        DF4 = false;

        Updates.text = "Call Two Keepers for Help";

        Cost.text = "-" + 100000.ToString();
    }
    public void Twodefender()
    {
        KPL = false;
        KPR = false;
        KP2 = false;
        DF2 = true;
        DF4 = false;

        Updates.text = "Bring two Defenders for help";

        Cost.text = "-" + 100000.ToString();
    }
    public void fourdefenders()
    {
        KPL = false;
        KPR = false;
        KP2 = false;
        DF2 = false;
        DF4 = true;

        Updates.text = "Bring four Defenders for help";

        Cost.text = "-" + 150000.ToString();
    }

    /// <summary>
    /// Worked example with 120000 coins: choosing fourdefenders and then Select shows the shortage
    /// message and charges nothing. Choosing Twodefender and then Select leaves 20000 and activates
    /// both DefendersTwo objects. Pressing Select again charges the price again.
    /// </summary>
    public void Select()
    {
        // The balance is checked against this snapshot, while the deduction re-reads PlayerPrefs.
        pocket = PlayerPrefs.GetInt("WealthCoin");
        if (KPR)
        {
            if(pocket >= 50000)
            {
                PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") - 50000);
                
                // Buying the right keeper also hides the left keeper.
                Keeperright.SetActive(true);
                Keeperleft.SetActive(false);
                MyCoins.text = PlayerPrefs.GetInt("WealthCoin").ToString();
            }
            else
            {
                Updates.text = " YOU DON'T HAVE ENOUGH COINS PLAY OR BUY TO GET MORE!";
            }

        }
        if (KPL)
        {
            if (pocket >= 50000)
            {
                PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") - 50000);
                Keeperleft.SetActive(true);

                MyCoins.text = PlayerPrefs.GetInt("WealthCoin").ToString();

            }
            else
            {
                Updates.text = " YOU DON'T HAVE ENOUGH COINS PLAY OR BUY TO GET MORE!";
            }
        }
        if (KP2)
        {
            if (pocket >= 100000)
            {
                PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") - 100000);
                KeeperTwo[0].SetActive(true);
                KeeperTwo[1].SetActive(true);

                MyCoins.text = PlayerPrefs.GetInt("WealthCoin").ToString();

            }
            else
            {
                Updates.text = " YOU DON'T HAVE ENOUGH COINS PLAY OR BUY TO GET MORE!";
            }
        }
        if (DF2)
        {
            if (pocket >= 100000)
            {
                PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") - 100000);
                DefendersTwo[0].SetActive(true);
                DefendersTwo[1].SetActive(true);

                MyCoins.text = PlayerPrefs.GetInt("WealthCoin").ToString();

            }
            else
            {
                Updates.text = " YOU DON'T HAVE ENOUGH COINS PLAY OR BUY TO GET MORE!";
            }

        }
        if (DF4)
        {
            if (pocket >= 150000)
            {
                PlayerPrefs.SetInt("WealthCoin", PlayerPrefs.GetInt("WealthCoin") - 150000);
                Defenders4[0].SetActive(true);
                Defenders4[1].SetActive(true);
                Defenders4[2].SetActive(true);
                Defenders4[3].SetActive(true);

                MyCoins.text = PlayerPrefs.GetInt("WealthCoin").ToString();

            }
            else
            {
                Updates.text = " YOU DON'T HAVE ENOUGH COINS PLAY OR BUY TO GET MORE!";
            }

        }
    }
    /// <summary>
    /// Closes the shop panel and sets the time scale back to 1.
    /// </summary>
    public void DONE()
    {
        UpgradeP.SetActive(false);
        Time.timeScale = 1;
    }
   

}
