using UnityEngine;

public class sprint_area : MonoBehaviour
{
    private Rect newInset;
    // Start is called before the first frame update
    void Start()
    {
        // At 1920x1080 this gives x=1248, y=-75.6 and a 134.4x75.6 button.
        newInset = new Rect(Screen.width * 0.65f, (Screen.height * -0.07f), Screen.width * 0.07f, Screen.height * 0.07f);
        GetComponent<GUITexture>().pixelInset = newInset;        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
