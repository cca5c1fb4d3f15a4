using UnityEngine;

public class GoalKeeperRootMotion : MonoBehaviour
{
    public float baseSpeed;
    /// <summary>
    /// Static handle set in Awake, as targetMovement.tm is, so TargetShootController.Start can set
    /// the base speed.
    /// </summary>
    public static GoalKeeperRootMotion share;

    void Awake()
    {
        share = this;
    }
}
