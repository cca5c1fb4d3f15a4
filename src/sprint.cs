/*
 * Keeps a static flag, readable from other classes, true while Q is held or a touch lands on the
 * btnLeft texture; keyboard checks run first, then touches can overwrite them.
 */
using UnityEngine;

public class sprint : MonoBehaviour
{
    private int tapCount;
    public static bool sprint_bool;
    public GUITexture btnLeft;
    private Touch touch;

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Q))
        {
            sprint_bool = true;
        }
        if (Input.GetKeyUp(KeyCode.Q))
        {
            sprint_bool = false;
        }

        tapCount = Input.touchCount;
        // With no touches the keyboard result stands; otherwise each touch overwrites the flag, so
        // the last touch decides.
        for (int i = 0; i < tapCount; i++)
        {
            touch = Input.GetTouch(i);
            if (btnLeft.HitTest(touch.position))
            {
                sprint_bool = true;
            } 
            else
            {
                sprint_bool = false;
            }
        }
    }
}
