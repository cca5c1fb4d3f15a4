/*
 * Drives a country picker with two flag carousels: next steps through flags and countryNamesR, and
 * Previous steps through flagL and countryNamesL, each with its own cursor. Changing direction
 * copies one cursor into the other and hides the other carousel's flags. Every frame, Update reads
 * the name in the Country label and sets the stat bar fills and the static GK, Wall and Ai values
 * from it. Select saves the index and name on screen to PlayerPrefs and loads the following scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountrySelection : MonoBehaviour
{
    /// <summary>
    /// Right carousel, index-aligned with countryNamesR; flagL pairs with countryNamesL the same
    /// way.
    /// </summary>
    public GameObject[] flags;
    public GameObject[] flagL;
    /// <summary>
    /// Index of the flag next will show, one past the flag on screen; fcount plays the same role
    /// for flagL.
    /// </summary>
    int count;
    int fcount;

    /// <summary>
    /// Records which carousel moved last; Select saves from whichever one is set.
    /// </summary>
    bool isrightbtn;
    bool isleftbtn;
    /// <summary>
    /// The two arrow buttons; each step disables them and Reactivate re-enables them 0.9 seconds
    /// later.
    /// </summary>
    public GameObject[] nextbtn;

    public string[] countryNamesR;
    public string[] countryNamesL;

    /// <summary>
    /// Static, so the values Update sets can be read without this instance; Start zeroes them.
    /// </summary>
    public static int GK = 0;
    public static int Wall = 0;
    public static int Ai = 0;

    /// <summary>
    /// Set when a cursor has just wrapped to 0, so the next step hides the last flag, because count
    /// - 1 would give -1.
    /// </summary>
    bool isLastN;
    bool isLastP;

    public Text Country;
    public Image Attk;
    public Image Mid;
    public Image Def;
    // Use this for initialization
    void Start()
    {
        Ai = Wall = GK = 0;
        // Start shows the right carousel's first country, so Select stores it until a press.
        isleftbtn = false;
        isrightbtn = true;
        // Both cursors start at 1 because index 0 is treated as the flag already on screen.
        count = 1;
        fcount = 1;
        isLastN = false;
        isLastP = true;
        nextbtn[0].SetActive(false);
        nextbtn[1].SetActive(false);
        Country.text = countryNamesR[0];

        Invoke("Reactivate", 0.9f);
    }

    // Update is called once per frame
    void Update()
    {

        // Matches the label text exactly. A name not listed here leaves the bars and static values
        // as they were last set.
        if (Country.text == "BOSNIA")
        {
            Attk.fillAmount = 0.3f;
            Mid.fillAmount = 0.4f;
            Def.fillAmount = 0.3f;
            GK = 3;
            Wall = 0;
            Ai = 0;
        }
        if (Country.text == "SPAIN")
        {
            Attk.fillAmount = 0.6f;
            Mid.fillAmount = 0.6f;
            Def.fillAmount = 0.7f;
            GK = 6;
            Wall = 6;
            Ai = 2;
        }
        if (Country.text == "ITALY")
        {
            Attk.fillAmount = 0.7f;
            Mid.fillAmount = 0.7f;
            Def.fillAmount = 0.8f;
            GK = 6;
            Wall = 10;
            Ai = 2;
        }

        if (Country.text == "BELGIUM")
        {
            Attk.fillAmount = 0.7f;
            Mid.fillAmount = 0.6f;
            Def.fillAmount = 0.6f;
            GK = 6;
            Wall = 10;
            Ai = 2;
        }
        if (Country.text == "BRAZIL")
        {
            Attk.fillAmount = 0.8f;
            Mid.fillAmount = 0.5f;
            Def.fillAmount = 0.7f;
            GK = 8;
            Wall = 6;
            Ai = 2;
        }

        if (Country.text == "ARGENTINA")
        {
            Attk.fillAmount = 0.9f;
            Mid.fillAmount = 0.8f;
            Def.fillAmount = 0.6f;
            GK = 9;
            Wall = 6;
            Ai = 3;
        }

        if (Country.text == "GERMANY")
        {
            Attk.fillAmount = 0.9f;
            Mid.fillAmount = 0.9f;
            Def.fillAmount = 0.9f;
            GK = 13;
            Wall = 6;
            Ai = 3;
        }

        if (Country.text == "PORTUGAL")
        {
            Attk.fillAmount = 0.9f;
            Mid.fillAmount = 0.7f;
            Def.fillAmount = 0.7f;
            GK = 9;
            Wall = 6;
            Ai = 3;
        }

        if (Country.text == "FRANCE")
        {
            Attk.fillAmount = 0.7f;
            Mid.fillAmount = 0.8f;
            Def.fillAmount = 0.7f;
            GK = 5;
            Wall = 6;
            Ai = 2;
        }

        if (Country.text == "CAMEROON")
        {
            Attk.fillAmount = 0.6f;
            Mid.fillAmount = 0.7f;
            Def.fillAmount = 0.5f;
            GK = 4;
            Wall = 6;
            Ai = 1;
        }

        if (Country.text == "COLOMBIA")
        {
            Attk.fillAmount = 0.6f;
            Mid.fillAmount = 0.8f;
            Def.fillAmount = 0.6f;
            GK = 6;
            Wall = 6;
            Ai = 2;
        }

        if (Country.text == "AUSTRALIA")
        {
            Attk.fillAmount = 0.5f;
            Mid.fillAmount = 0.4f;
            Def.fillAmount = 0.6f;
            GK = 4;
            Wall = 6;
            Ai = 1;
        }
    }


    /// <summary>
    /// Worked example with 3 flags: from count 1 it hides flags[0], shows flags[1] and sets count
    /// to 2. From 2 it shows flags[2] and wraps count to 0 with isLastN set. The next press skips
    /// the count - 1 hide, hides flags[2] through isLastN, and shows flags[0].
    /// </summary>
    public void next()
    {
        isrightbtn = true;
        if (isleftbtn)
        {
            // Coming from the left carousel, it takes over the left cursor's position and hides
            // the left flags before stepping.
            count = fcount;
            for (int i = 0; i < flags.Length - 1; i++)
            {
                flagL[i].SetActive(false);
               
               
           }
            isleftbtn = false;
        }
        if (count != 0)
        {
            flags[count - 1].SetActive(false);
        }
        if (isLastN == true)
        {
            flags[flags.Length - 1].SetActive(false);
            isLastN = false;
        }
        flags[count].SetActive(true);

        Country.text = countryNamesR[count];
        count++;
        if (count == flags.Length)
        {
            count = 0;
            isLastN = true;
        }
        // Locks both arrows until Reactivate runs.
        nextbtn[0].SetActive(false);
        nextbtn[1].SetActive(false);

        Invoke("Reactivate", 0.9f);
    }

    /// <summary>
    /// Mirrors next for flagL, using fcount, isLastP and countryNamesL. Coming from the right
    /// carousel, it copies count into fcount and hides the right flags first.
    /// </summary>
    public void Previous()
    {
        isleftbtn = true;
        if (isrightbtn)
        {
            fcount = count;
            for (int i = 0; i < flagL.Length - 1; i++)
            {
                flags[i].SetActive(false);


            }
            isrightbtn = false;
        }
        if (fcount != 0)
        {
            flagL[fcount - 1].SetActive(false);
        }
        if (isLastP == true)
        {
            flagL[flagL.Length - 1].SetActive(false);
            isLastP = false;
        }
        flagL[fcount].SetActive(true);

        Country.text = countryNamesL[fcount];
        fcount++;
        if (fcount == flagL.Length)
        {
            fcount = 0;
            isLastP = true;
        }
        nextbtn[0].SetActive(false);
        nextbtn[1].SetActive(false);

        Invoke("Reactivate", 0.9f);
    }
    /// <summary>
    /// Runs only through the delayed Invoke calls in Start, next and Previous.
    /// </summary>
    void Reactivate()
    {
        nextbtn[0].SetActive(true);
        nextbtn[1].SetActive(true);
    }
    public void Select()
    {
        if (isrightbtn)
        {
            // count has already moved past the shown flag and wraps to 0 after the last, so the
            // index on screen is the one before it, wrapping back to the last.
            PlayerPrefs.SetInt("cCountry", (count + flags.Length - 1) % flags.Length);
            PlayerPrefs.SetString("Countryn", countryNamesR[(count + flags.Length - 1) % flags.Length]);
        }
        if (isleftbtn)
        {
            // Same index-before-cursor wrap as the right branch, applied to fcount and flagL.
            PlayerPrefs.SetString("Countryn", countryNamesL[(fcount + flagL.Length - 1) % flagL.Length]);
            PlayerPrefs.SetInt("cCountry", (fcount + flagL.Length - 1) % flagL.Length);
        }

        
        // Loads the scene whose build index follows the current one.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}
