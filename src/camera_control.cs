using UnityEngine;

public class camera_control : MonoBehaviour
{
    public GameObject camera1;
    public GameObject camera2;
    public GameObject running;
    public GameObject celebration_idle;
    // Start is called before the first frame update
    void Start()
    {
        // Only the first camera and the running group start active.
        camera2.SetActive(false);
        running.SetActive(true);
        celebration_idle.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so once the flag is "true" these objects are re-set each frame until
        // it changes.
        if(PlayerPrefs.GetString("switch_came") == "true")
        {
            running.SetActive(false);
            celebration_idle.SetActive(true);
            camera1.SetActive(false);
            camera2.SetActive(true);

        }
        
    }
}
