// Stand-in for the Unity engine: the host part. It does what the Unity player does around the
// scripts (frames, time, invokes, coroutines, input, GUI passes, level loads, PlayerPrefs file)
// and lets a host drive and read it. It builds no scene itself: BuildScene does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            internal MonoBehaviour target;
            internal string method;
            internal float due, rate;
            internal IEnumerator routine;
        }

        /// <summary>What one GUI call drew in the last pass.</summary>
        public class Drawing
        {
            public string kind, text;
            public Rect rect;
            public GUIStyle style;
            public Texture image;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> coroutines = new List<Pending>();
        static readonly List<Action> posted = new List<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressing = new HashSet<KeyCode>(), releasing = new HashSet<KeyCode>();
        internal static Touch[] touches = new Touch[0];
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector2? click;
        internal static bool clickTaken;

        internal static int pendingLevel = -2;
        internal static string pendingName;
        internal static AsyncOperation pendingAsync;

        /// <summary>Seconds a frame lasts before Time.timeScale.</summary>
        public static float Step = 1f / 60;
        /// <summary>Called when a level load completes, with Application.loadedLevel (-1 for a load by name).</summary>
        public static Action<int> BuildScene;
        /// <summary>Each completed level load: its index, or the name it was loaded by.</summary>
        public static readonly List<string> Loads = new List<string>();
        public static readonly List<string> Urls = new List<string>();
        public static bool Quitted;
        public static readonly List<Drawing> Drawn = new List<Drawing>();
        public static readonly List<string> Logs = new List<string>();
        /// <summary>Exceptions that scripts threw; as in Unity, each is logged and the frame goes on.</summary>
        public static readonly List<string> Errors = new List<string>();

        public static void Frame(int count = 1)
        {
            for (int n = 0; n < count; n++)
            {
                OneFrame();
            }
        }

        /// <summary>Runs as many frames as this many seconds take at Step a frame (at least one); Time.timeScale does not change the count.</summary>
        public static void Seconds(float seconds)
        {
            Frame(Math.Max(1, (int)Math.Ceiling(seconds / Step - 0.001f)));
        }

        /// <summary>Runs one frame with a click at this GUI point (origin top left).</summary>
        public static void Click(float x, float y)
        {
            click = new Vector2(x, y);
            OneFrame();
        }

        /// <summary>The key goes down in the next frame and stays held.</summary>
        public static void Press(KeyCode key) => pressing.Add(key);

        /// <summary>The key comes up in the next frame.</summary>
        public static void Release(KeyCode key) => releasing.Add(key);

        /// <summary>The touches seen from the next frame on, until set again.</summary>
        public static void Touch(params Touch[] current) => touches = current;

        public static void SetAxis(string name, float value) => axes[name] = value;

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        public static void SetPlatform(RuntimePlatform platform) => Application.platform = platform;

        public static void Seed(int seed) => Random.rng = new System.Random(seed);

        /// <summary>Runs the action at the start of the next frame, as work handed over from another thread.</summary>
        public static void Post(Action action) => posted.Add(action);

        /// <summary>PlayerPrefs are loaded from this file now and written to it by Save() and End().</summary>
        public static void PrefsFile(string path) => PlayerPrefs.Open(path);

        public static void ClearPrefs() => PlayerPrefs.Clear();

        /// <summary>The host ends: PlayerPrefs are written to their file.</summary>
        public static void End() => PlayerPrefs.Save();

        /// <summary>Forgets every object, pending call, input, record and setting.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects)
            {
                Destroy(o);
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            posted.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
            pressing.Clear();
            releasing.Clear();
            touches = new Touch[0];
            axes.Clear();
            click = null;
            pendingLevel = -2;
            pendingAsync = null;
            Step = 1f / 60;
            BuildScene = null;
            Loads.Clear();
            Urls.Clear();
            Quitted = false;
            Drawn.Clear();
            Logs.Clear();
            Errors.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            Application.platform = RuntimePlatform.LinuxPlayer;
            AudioListener.volume = 1;
            SetScreen(1280, 720);
            Random.rng = new System.Random();
            PlayerPrefs.Open(null);
        }

        static void OneFrame()
        {
            down.Clear();
            down.UnionWith(pressing);
            up.Clear();
            up.UnionWith(releasing);
            held.UnionWith(pressing);
            held.ExceptWith(releasing);
            pressing.Clear();
            releasing.Clear();

            Time.deltaTime = Step * Time.timeScale;
            Time.time += Time.deltaTime;

            Action[] work = posted.ToArray();
            posted.Clear();
            foreach (Action a in work)
            {
                a();
            }

            EachScript(b =>
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            });
            EachScript(b => Call(b, "Update"));
            RunInvokes();
            RunCoroutines();
            EachScript(b => Call(b, "LateUpdate"));

            if (click.HasValue)
            {
                clickTaken = false;
                Gui();
                click = null;
            }
            Gui();

            if (pendingAsync != null)
            {
                pendingAsync.progress = Math.Min(1f, pendingAsync.progress + 0.25f);
                if (pendingAsync.progress >= 1f)
                {
                    pendingAsync.isDone = true;
                    pendingLevel = pendingAsync.level;
                    pendingName = null;
                    pendingAsync = null;
                }
            }
            if (pendingLevel != -2)
            {
                CompleteLoad();
            }
        }

        static void Gui()
        {
            Drawn.Clear();
            EachScript(b => Call(b, "OnGUI"));
        }

        static void EachScript(Action<MonoBehaviour> call)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (o.active && !o.destroyed && c is MonoBehaviour b && b.enabled)
                    {
                        call(b);
                    }
                }
            }
        }

        static void RunInvokes()
        {
            foreach (Pending p in invokes.ToArray())
            {
                if (p.target.destroyed)
                {
                    invokes.Remove(p);
                }
                else if (Time.time >= p.due - 0.0001f)
                {
                    if (p.rate < 0)
                    {
                        invokes.Remove(p);
                    }
                    else
                    {
                        p.due += p.rate;
                    }
                    Call(p.target, p.method);
                }
            }
        }

        static void RunCoroutines()
        {
            foreach (Pending p in coroutines.ToArray())
            {
                if (p.target.destroyed || !p.target.gameObject.active)
                {
                    coroutines.Remove(p);
                }
                else if (!(p.routine.Current is AsyncOperation op && !op.isDone) && !p.routine.MoveNext())
                {
                    coroutines.Remove(p);
                }
            }
        }

        internal static void RequestLoad(int level, string name)
        {
            pendingLevel = level;
            pendingName = name;
        }

        static void CompleteLoad()
        {
            int level = pendingLevel;
            string name = pendingName;
            pendingLevel = -2;
            foreach (GameObject o in objects)
            {
                Destroy(o);
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            Application.loadedLevel = name == null ? level : -1;
            Loads.Add(name ?? level.ToString());
            BuildScene?.Invoke(Application.loadedLevel);
        }

        static void Destroy(GameObject o)
        {
            o.destroyed = true;
            foreach (Component c in o.components)
            {
                c.destroyed = true;
            }
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        /// <summary>Calls a method by name, private ones too, as Unity calls its messages.</summary>
        internal static void Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method, args.Length), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                }
                methods[(type, method, args.Length)] = m;
            }
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                Console.WriteLine(e.InnerException);
            }
        }

        internal static void Record(string kind, Rect rect, string text, GUIStyle style, Texture image)
        {
            Drawn.Add(new Drawing { kind = kind, rect = rect, text = text, style = style, image = image });
        }
    }
}
