using UnityEngine;

/// <summary>
/// The keeper's state, which GoalKeeperJump2 sets when it dives.
/// </summary>
public class GoalKeeper_Script2 : MonoBehaviour
{
    public enum GoalKeeper_State
    {
        JUMP_LEFT,
        JUMP_RIGHT
    }

    public GoalKeeper_State state;
}
