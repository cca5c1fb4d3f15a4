/*
 * Flickers four lights by switching one of them on, picked at random, and the other three off.
 */
using UnityEngine;

public class lights_scripts : MonoBehaviour {
    private int random_numbers;
    public GameObject light1, light2, light3, light4;
    // Use this for initialization
    void Start() {
        // The first switch comes after 0.3 seconds, then one every 0.4 seconds.
        InvokeRepeating("on_off", 0.3f, 0.4f);
    }

    // Update is called once per frame
    void Update() {
       
    }
    void on_off()
    {
        // The int overload of Random.Range excludes the upper bound, so the value is 0 to 3 and
        // exactly one branch below matches.
        random_numbers = Random.Range(0, 4);
        if (random_numbers == 0)
        {
            light1.SetActive(true);
            light2.SetActive(false);
            light3.SetActive(false);
            light4.SetActive(false);
        }
        if(random_numbers == 1)
        {
            light1.SetActive(false);
            light2.SetActive(true);
            light3.SetActive(false);
            light4.SetActive(false);
        }
        if (random_numbers == 2)
        {
            light1.SetActive(false);
            light2.SetActive(false);
            light3.SetActive(true);
            light4.SetActive(false);
        }
        if (random_numbers == 3)
        {
            light1.SetActive(false);
            light2.SetActive(false);
            light3.SetActive(false);
            light4.SetActive(true);
        }
    }
}
