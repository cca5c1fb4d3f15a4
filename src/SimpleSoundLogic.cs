using UnityEngine;

/// <summary>
/// On the goal net's trigger (isNet) and on the miss zone's trigger. Each ball that enters is one
/// shot taken; UIREsults, TargetShootController and tutorials read and clear the flags.
/// </summary>
public class SimpleSoundLogic : MonoBehaviour
{
    public bool isNet;

    public static int NbrGoals;
    public static bool gameOver, turntaken, targetMissed, isGaol, targetGaol;

    void Awake()
    {
        // Static, so an earlier scene's shots are cleared.
        NbrGoals = 0;
        gameOver = turntaken = targetMissed = isGaol = targetGaol = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ball")
        {
            turntaken = true;
            gameOver = true;
            if (isNet)
            {
                NbrGoals++;
                isGaol = true;
                targetGaol = true;
            }
            else
            {
                targetMissed = true;
            }
        }
    }
}
