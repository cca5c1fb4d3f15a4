using UnityEngine;

/// <summary>
/// In the shooting scenes. The back key freezes the game and raises PauseP, on which UIREsults and
/// TargetShootController open their pause panel.
/// </summary>
public class DemoShoot : MonoBehaviour
{
    public static bool PauseP;

    void Awake()
    {
        PauseP = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            PauseP = true;
        }
    }
}
