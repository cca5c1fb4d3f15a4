/*
 * Scrolls the main texture horizontally at ScrollSpeed per second and keeps the vertical offset
 * fixed at 0.01.
 */
using UnityEngine;

public class Scroll_Mapping : MonoBehaviour
{
    public float ScrollSpeed = 0.2f;
    private float Offset;

    // Update is called once per frame
    void Update()
    {
        Offset += Time.deltaTime * ScrollSpeed;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Offset, .01f);
    }
}
