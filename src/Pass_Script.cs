/*
 * Presses a pass button on the sphere's Sphere component in two ways: from touches that end on a
 * GUITexture each frame, and from a GUI button shown during kickoff; both set
 * pressiPhonePassButton and put Time.timeScale back to 1.
 */
using UnityEngine;

public class Pass_Script : MonoBehaviour
{
    private float X = 0f;
    private float Y = 0f;
    public GameObject sphere;
    public GUISkin Gameplay1;
    Rect newInset;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The inset is rebuilt from the screen size every frame, so it follows resolution changes.
        newInset = new Rect(Screen.width * 0.6f, Screen.height * -0.1f, Screen.width * 0.08f, Screen.height * 0.08f);
        GetComponent<GUITexture>().pixelInset = newInset;

        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.touches[i];
            if (touch.phase == TouchPhase.Ended && GetComponent<GUITexture>().HitTest(touch.position))
            {   //Checking if the the player has touched the anywhere in GUI Texture 
                sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
                Time.timeScale = 1;
            }

            else
            {
                // Each touch overwrites the flag, so with several touches the last one decides it;
                // with no touches the flag keeps its value.
                sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
            }
        }
    }
    private void OnGUI()
    {
        // The button is drawn only when both kickoff flags are true.
        if (InGameState_Script.kickoff_main_bool == true && InGameState_Script.kickoff_OOP_bool == true)
        {
            if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.878f, Screen.width * 0.1f, Screen.height * 0.1f), "", Gameplay1.customStyles[0]))
            {
                sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
                Time.timeScale = 1;
            }
        }
    }
}
