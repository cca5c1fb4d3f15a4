using UnityEngine;

public class Sombra_Script : MonoBehaviour
{

    // Start is called before the first frame update
    public Vector3 prueba;
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Runs in LateUpdate so this rotation overrides any set earlier this frame.
        transform.rotation = Quaternion.Euler(-90, 0, 0);
    }
}
