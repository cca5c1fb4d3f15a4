/*
 * Steps through a row of flag objects. next() moves the flag at count toward the flag at fcount
 * and brings the following flag to disPos, while back() shows only FlagsL[count] and hides the
 * rest. Both methods share the count index and wrap it at the array ends.
 */
using UnityEngine;

public class NextTeam : MonoBehaviour
{
    public Transform startMarker, endmarker, disPos;
    public float speed;
    float starttime;
    float journey;
    public GameObject Flags;
    Vector3 position;
    public GameObject[] flagsR;
    public GameObject[] FlagsL;
    int count;
    int fcount;
    bool Rightend;
    // Use this for initialization
    void Start()
    {
        count = 0;
        fcount = flagsR.Length - 1;
    }

    // Update is called once per frame
    void Update()
    {
        position = Flags.transform.rotation.eulerAngles;
    }

    public void next()
    {

       endmarker = flagsR[fcount].transform;
        startMarker = flagsR[count].transform;


        flagsR[count].transform.position = Vector3.Lerp(disPos.position, endmarker.position, .6f);
        if (Rightend == false) 
        count++;
        fcount--;
        // Vector3.Lerp clamps t to the range 0 to 1, so 2.6 places this flag exactly at disPos.
        flagsR[count].transform.position = Vector3.Lerp(startMarker.position, disPos.position, 2.6f);

        if (fcount == 0)
        {
            fcount = flagsR.Length - 1;
        }
        // At the last index, count wraps to 0 and Rightend blocks the increment on the next call,
        // so index 0 is used on two calls in a row.
        if (count == flagsR.Length - 1)
        {
            count = 0;
            Rightend = true;
        }
        else
        {
            Rightend = false;
        }

 

    }

    public void back()
    {
        FlagsL[count].SetActive(true);
        for (int i = 0; i < FlagsL.Length; i++)
        {
            if (i != count)
            {
                FlagsL[i].SetActive(false);
            }

        }
        count--;
        if (count < 0)
            count = FlagsL.Length - 1;
    }

    void Restore()
    {
        Time.timeScale = 1;
    }
}
