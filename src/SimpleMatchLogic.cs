using UnityEngine;

/// <summary>
/// On each goal of the match scene; isPlayerGoal marks the goal the player shoots at. Counts the
/// goals, pauses on the back key, and at full time raises one result for MatchUIControls.
/// </summary>
public class SimpleMatchLogic : MonoBehaviour
{
    public bool isPlayerGoal;

    public static bool isPause, iswin, isLose, isDrawn;
    public static int GoalsMine, GoalsAIs;

    void Awake()
    {
        isPause = iswin = isLose = isDrawn = false;
        GoalsMine = GoalsAIs = 0;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            isPause = true;
        }
        if (Timer.Over)
        {
            Timer.Over = false;
            iswin = GoalsMine > GoalsAIs;
            isLose = GoalsMine < GoalsAIs;
            isDrawn = GoalsMine == GoalsAIs;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ball")
        {
            if (isPlayerGoal)
            {
                GoalsMine++;
            }
            else
            {
                GoalsAIs++;
            }
        }
    }
}
