/*
 * Sets up the target-practice level select. On start it hides the lock buttons up to the saved
 * progress count. Each button press stores a value under LevelLoad in PlayerPrefs and loads build
 * scene 1.
 */
using UnityEngine;

public class TargetPraticeMenu : MonoBehaviour {

	public GameObject[] lockbtn;
	int Unlockcount;
	void Start()
	{
		
		Unlockcount=PlayerPrefs.GetInt ("TargetLevel");
        
		
		// The bound is inclusive, so a saved count of 2 hides lockbtn 0, 1 and 2, and a count of 0
		// (the default when the key is absent) still hides the first.
		for(int locks=0; locks<=Unlockcount;locks++)
		{
			lockbtn [locks].SetActive (false);
		}
        
        

    }

    // Update is called once per frame
    void Update () {
	}

	public void LoadLevel(int level)
	{
		// Inputs 1 and 2 both store 9. Inputs 8, 9 or above 13 match no branch, so nothing is
		// stored or loaded.
		if (level == 0) {
			PlayerPrefs.SetInt ("LevelLoad",8);
			Application.LoadLevel (1);

		}
		if (level == 1) {
			PlayerPrefs.SetInt ("LevelLoad",9);
			Application.LoadLevel (1);

		}
		if (level == 2) {
			PlayerPrefs.SetInt ("LevelLoad",9);
			Application.LoadLevel (1);

		}
		if (level == 3) {
			PlayerPrefs.SetInt ("LevelLoad",10);
			Application.LoadLevel (1);

		}
		if (level == 4) {
			PlayerPrefs.SetInt ("LevelLoad",11);
			Application.LoadLevel (1);

		}
		if (level == 5) {
			PlayerPrefs.SetInt ("LevelLoad",12);
			Application.LoadLevel (1);

		}
		if (level == 6) {
			PlayerPrefs.SetInt ("LevelLoad",13);
			Application.LoadLevel (1);

        }
        if (level == 7) {
			PlayerPrefs.SetInt ("LevelLoad",14);
			Application.LoadLevel (1);

        }
		if (level == 10) {
			PlayerPrefs.SetInt ("LevelLoad",15);
			Application.LoadLevel (1);

		}
		if (level == 11) {
			PlayerPrefs.SetInt ("LevelLoad",16);
			Application.LoadLevel (1);

		}
		if (level == 12) {
			PlayerPrefs.SetInt ("LevelLoad",17);
			Application.LoadLevel (1);

		}
		if (level == 13) {
			PlayerPrefs.SetInt ("LevelLoad",18);
			Application.LoadLevel (1);

		}

    }

}
