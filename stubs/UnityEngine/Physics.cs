// Stand-in for the Unity engine: bodies and contacts. There is no simulation: the host delivers
// contacts as messages, and forces only change a body's velocity (mass 1).
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool freezeRotation;

        public void AddForce(Vector3 force)
        {
            velocity += force * Engine.Step;
        }

        /// <summary>Pushes away from the point, less with distance and nothing at the radius, lifted by the modifier.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            float falloff = 1 - Vector3.Distance(transform.position, explosionPosition) / explosionRadius;
            if (falloff > 0)
            {
                AddForce((transform.position - from).normalized * explosionForce * falloff);
            }
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Physics
    {
        /// <summary>The colliders of active objects whose position lies within the radius.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return Engine.objects.Where(o => o.active && Vector3.Distance(o.transform.position, position) <= radius)
                .Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToArray();
        }
    }
}
