using UnityEngine;

/// <summary>
/// On the goal posts. UIREsults ends the "HIT THE POST" mission on HitPole.
/// </summary>
public class Pole : MonoBehaviour
{
    public static bool HitPole;

    void Awake()
    {
        // Static, so a hit from an earlier scene is cleared.
        HitPole = false;
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Ball")
        {
            HitPole = true;
        }
    }
}
