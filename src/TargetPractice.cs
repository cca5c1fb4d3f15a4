/*
 * Scores hits on a target. When an object named "Ball_AI" enters its trigger, the point counter
 * rises, a success object shows for 1.2 seconds, and static fields expose the hit to other code.
 * The "TargetL" preference decides what happens next: below 3 the target jumps to a random pos
 * entry, and above 3 it steps an animation index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TargetPractice : MonoBehaviour {
    public Text textPoints;
    int point;
    public int lives = 3;
    public Text Textlives;
    public GameObject succesGoal;
    public Text GoalConfirmation;
    bool hit;
    bool oncedie;
    bool hitground;
    int animcount;
    public GameObject[] pos;

    public static int Coins_Earned;
    public static bool confirmationhit;
	// Use this for initialization
	void Start () {
        Coins_Earned = 0;
        animcount = 0;
        confirmationhit = false;
        point = 0;
        hit = false;
        hitground = false;
        oncedie = false;
        succesGoal.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {

        textPoints.text = point.ToString();
	}


    void OnTriggerEnter(Collider Col)
    {

        if (Col.gameObject.name == "Ball_AI")
        {
            point++;
            Coins_Earned = point;
            succesGoal.SetActive(true);
            Invoke("Deactivate", 1.2f);
            GoalConfirmation.text = "Hit";
          
            confirmationhit = true;
            // This adds the running point total, not 1: three hits add 1, 2 and 3, raising
            // TWINCOUNT by 6.
            PlayerPrefs.SetInt("TWINCOUNT", PlayerPrefs.GetInt("TWINCOUNT") + point);
            hit = true;
            if (PlayerPrefs.GetInt("TargetL") < 3)
            {
                Invoke("Updgrade",.6f);
            }else if(PlayerPrefs.GetInt("TargetL") > 3 && animcount <=7)
            {
                targetMovement.tm.SetAnimators(animcount);
                animcount++;
                print(animcount);
                if (animcount == 7)
                {
                    animcount = 0;
                }
                if (animcount > 7)
                {
                    animcount = 0;
                }
            }

        }
        else if(Col.gameObject.tag=="missed")
        {
        }else
        {
            hit = false;
            oncedie = false;
            confirmationhit = false;
            
        }
    }

    void Deactivate()
    {
        succesGoal.SetActive(false);
    }

    void Updgrade()
    {
        confirmationhit = false;
        // The int overload of Random.Range excludes pos.Length, so the index stays below the array
        // length.
        int random = UnityEngine.Random.Range(0, pos.Length);
        if(pos[random].transform != null)
        transform.position = new Vector3(pos[random].transform.position.x, pos[random].transform.position.y, pos[random].transform.position.z);
    }
}
