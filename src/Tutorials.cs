/*
 * Shows a hand hint that hides while any key is held. It reappears two seconds after
 * SimpleSoundLogic.turntaken is raised.
 */
using UnityEngine;

public class tutorials : MonoBehaviour {

    public GameObject HandImg;

	void Start () 
    {
        Ads.AdManager.ShowBanner();
        HandImg.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.anyKey)
        {
            HandImg.SetActive(false);
        }
        else
        {
            if (SimpleSoundLogic.turntaken)
            {
                // Clears the shared flag first so only one Invoke is scheduled per turn.
                SimpleSoundLogic.turntaken = false;
                Invoke("Hands", 2);
            }
        }
	}
    void Hands()
    {
        HandImg.SetActive(true);
    }

    public void MainMenu()
    {
        // Stores 0 as the LevelLoad value before loading scene 1.
        PlayerPrefs.SetInt("LevelLoad", 0);
        Application.LoadLevel(1);
    }
}
