// Stand-in for the Unity engine: objects, components and scripts. The frame loop that calls the
// scripts is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        /// <summary>
        /// Only a GameObject can be copied here, and any other original throws an
        /// InvalidCastException, while Unity can also instantiate a component. Components are
        /// shallow copies, so a list or array field is shared with the source, unlike Unity, which
        /// copies the serialized data.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = false };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    Component clone = (Component)c.MemberwiseCloneComponent();
                    if (clone is MonoBehaviour b)
                    {
                        b.awoken = b.started = false;
                    }
                    copy.Attach(clone);
                }
            }
            copy.SetActive(source.active);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (active && c is MonoBehaviour b)
            {
                Engine.Awake(b);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Turning an object off calls nothing on its scripts here, where Unity calls OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                foreach (Component c in components.ToArray())
                {
                    if (c is MonoBehaviour b)
                    {
                        Engine.Awake(b);
                    }
                }
            }
        }

        /// <summary>Calls the named method, with the value, on every script of an active object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!active || destroyed)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Engine.Call(c, methodName, value);
                }
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.active && o.name == name);
        }

        /// <summary>
        /// An undefined tag gives an empty array here, where Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.active && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal object MemberwiseCloneComponent() => MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time, rate = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }

        /// <summary>Runs the routine to its first yield now, then once a frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Nothing is returned, unlike Unity, which returns a Coroutine handle; a routine that
            // ends before its first yield is never queued.
            Engine.Pending p = new Engine.Pending { target = this, routine = routine };
            if (routine.MoveNext())
            {
                Engine.coroutines.Add(p);
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localEulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 0f)
            {
                rotation = Quaternion.LookRotation(d);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
