// Stand-in for the Unity engine: sound, animation, looks and cameras. Nothing is played or drawn:
// each keeps what it was asked to do, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>The clips played with PlayOneShot, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play(ulong delay) => isPlaying = true;

        public void PlayOneShot(AudioClip clip) => played.Add(clip);

        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class Animation : Behaviour
    {
        /// <summary>The clips played, in order.</summary>
        public readonly List<string> played = new List<string>();

        public bool Play(string animation)
        {
            played.Add(animation);
            return true;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Texture mainTexture;

        public Vector2 mainTextureOffset
        {
            get => offsets.TryGetValue("_MainTex", out Vector2 v) ? v : Vector2.zero;
            set => offsets["_MainTex"] = value;
        }

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };

        public Material material => materials[0];
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera whose object is tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.objects)
                {
                    Camera c = o.GetComponent<Camera>();
                    if (o.active && o.tag == "MainCamera" && c != null)
                    {
                        return c;
                    }
                }
                return null;
            }
        }
    }
}
