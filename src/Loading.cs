/*
 * Asynchronously loads the scene whose build index is stored under "LevelLoad" and mirrors its
 * progress on a fill image and label.
 */
using UnityEngine;

using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Loading : MonoBehaviour {


    public Image loadingUI;
    public Text loadingLabel;
    private AsyncOperation async;
    private int level;


    // Use this for initialization
    void Start () {
        level = PlayerPrefs.GetInt("LevelLoad");
        loadingUI.fillAmount = 0;
        StartCoroutine (LoadScene ());
	}

    // Update is called once per frame
    void Update()
    {
        // async is already set, because Start runs LoadScene to its yield first. For example,
        // progress 0.45 reads "Loading 45%".
        loadingUI.fillAmount = async.progress;
        loadingLabel.text = string.Format("Loading {0}%", (int)(async.progress * 100));
    }


    IEnumerator LoadScene()
    {
		async = Application.LoadLevelAsync (level);
        yield return async;
	}


}
