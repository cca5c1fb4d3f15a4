/*
 * Makes its Rigidbody jump upward with force 15000, once every 1 to 1.2 seconds.
 */
using UnityEngine;

public class champioms : MonoBehaviour
{
    int varia;
    int varia1;
    int checkl;
    bool control;
    void Start()
    {
        control = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(control)
        {
            // Cleared so only one Jump is pending at a time, and Jump sets it back.
            control = false;
            Invoke("Jump", Random.Range(1f,1.2f));
        }
        
    }

     void Jump()
     {
         gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 15000);
         control = true;
     }
    
}
