using UnityEngine;

/// <summary>
/// Match state on the main camera. UI sets the kickoff flags at half time and Pass_Script reads
/// them; timeee reads goal_score_bool.
/// </summary>
public class InGameState_Script : MonoBehaviour
{
    public enum InGameState
    {
        KICK_OFF
    }

    public InGameState state;
    public static bool kickoff_main_bool, kickoff_OOP_bool, kickoff_player_bool, goal_score_bool;
}
