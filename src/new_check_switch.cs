using UnityEngine;

/// <summary>
/// Player-switch flags that switchbutton sets when the player takes manual control.
/// </summary>
public class new_check_switch : MonoBehaviour
{
    public static bool switch_button_bool;
    public static bool check0_bool, check1_bool, check2_bool, check3_bool, check4_bool;
    public static bool check5_bool, check6_bool, check7_bool, check8_bool, check9_bool;
}
