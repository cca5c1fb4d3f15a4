using UnityEngine;

public class animation_looss : MonoBehaviour
{
    void Start()
    {
        // Restarts the "reposo" clip every 0.2 seconds, starting after 0.2 seconds.
        InvokeRepeating("animmm", 0.2f, 0.2f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void animmm()
    {
        GetComponent<Animation>().Play("reposo");
    }
}
