/*
 * Turns a hard ball hit into a blast. A collision with a Ball-tagged object spawns the explosion
 * prefab here, but only when the Launcher's powerOfShot exceeds 8, and it pushes nearby
 * rigidbodies away.
 */
using UnityEngine;
public class CreateExplosion : MonoBehaviour
{
    public GameObject explosionPrefab;
    float radius = 10.0f;
    float power = 20.0f;
    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Ball")
        {
            if(GameObject.Find("Launcher").GetComponent<launcher>().powerOfShot > 8)
            {
                Vector3 explosionPos = transform.position;
                Instantiate(explosionPrefab, explosionPos, Quaternion.identity);
                Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
                foreach (Collider hit in colliders)
                {
                    // Colliders inside the 10-unit sphere that have no Rigidbody are skipped; the
                    // rest also get an upwards modifier of 5.
                    if (hit.GetComponent<Rigidbody>())
                        hit.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, 5.0f);
                }
            }

        }
    }
}
