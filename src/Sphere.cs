using UnityEngine;

/// <summary>
/// The ball of the eleven-a-side match. Pass_Script raises the pass request, and switchbutton hands
/// control to the player.
/// </summary>
public class Sphere : MonoBehaviour
{
    public bool pressiPhonePassButton;
    public static bool manual_bool;
}
