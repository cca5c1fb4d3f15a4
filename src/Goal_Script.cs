using UnityEngine;

/// <summary>
/// On each goal of the eleven-a-side match; isPlayerGoal marks the goal the player attacks. A goal
/// is added to "ply_goals" or "oop_goals", which UI shows and judges, and starts that side's goal
/// camera.
/// </summary>
public class Goal_Script : MonoBehaviour
{
    public bool isPlayerGoal;

    public static bool once_oop_Cam, once_ply_Cam;

    void Awake()
    {
        once_oop_Cam = once_ply_Cam = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ball")
        {
            if (isPlayerGoal)
            {
                PlayerPrefs.SetInt("ply_goals", PlayerPrefs.GetInt("ply_goals") + 1);
                once_ply_Cam = true;
            }
            else
            {
                PlayerPrefs.SetInt("oop_goals", PlayerPrefs.GetInt("oop_goals") + 1);
                once_oop_Cam = true;
            }
        }
    }
}
