using UnityEngine;

/// <summary>
/// The shot's power, read by CreateExplosion from the object named "Launcher".
/// </summary>
public class launcher : MonoBehaviour
{
    public float powerOfShot;
}
