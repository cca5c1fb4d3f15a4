using UnityEngine;

/// <summary>
/// A fan's state, which FansCelebrate sets when the ball arrives.
/// </summary>
public class FanScript : MonoBehaviour
{
    public enum Fan_State
    {
        CELEBRATING
    }

    public Fan_State state;
}
