/*
 * Scrolls the texture on one material by an offset that keeps growing, applied only while the
 * renderer is enabled.
 */
using UnityEngine;

public class ScrollBehaviour : MonoBehaviour
{
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";

    Vector2 uvOffset = Vector2.zero;

    void LateUpdate()
    {
        // A rate of (1,0) moves the offset 0.2 UV units per second.
        uvOffset += (uvAnimationRate * 0.2f* Time.deltaTime);
        if (GetComponent<Renderer>().enabled)
        {
            GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
        }
    }

    public int materialIndex = 0;
}
