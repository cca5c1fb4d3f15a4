/*
 * Sets the static show_champion_bool to true ten seconds after Start.
 */
using UnityEngine;

public class champion_Cam : MonoBehaviour
{
   public static bool show_champion_bool;

    void Start()
    {
        Invoke ("show",10f);
    }

    void show()
    {
        show_champion_bool = true;
    }
}
