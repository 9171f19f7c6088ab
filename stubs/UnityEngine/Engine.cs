// Stand-in for Unity's player loop and its static services (Time, Input, PlayerPrefs, Application,
// Debug, Random). Engine is the host's side: it steps frames, taps objects, presses keys, loads the
// scenes that the host's SceneBuilder makes, and keeps what was logged, opened and quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
        }

        internal class Routine
        {
            public MonoBehaviour target;
            public IEnumerator steps;
            public int frame;
        }

        /// <summary>Builds the objects of the scene that a level load names.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Sees each line that Debug writes.</summary>
        public static Action<string> Logged;
        public static readonly List<string> Log = new List<string>();
        public static string LastUrl;
        public static bool QuitCalled;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Routine> routines = new List<Routine>();
        /// <summary>Per-frame work of add-ons such as tweens; false when done.</summary>
        internal static readonly List<Func<bool>> tickers = new List<Func<bool>>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        internal static int frame;
        internal static string pendingLevel;

        /// <summary>An empty scene, empty PlayerPrefs and time 0.</summary>
        public static void Reset(Action<string> sceneBuilder = null)
        {
            objects.ForEach(g => g.kept = false);
            destroying.AddRange(objects.Where(g => g.transform.parent == null));
            DestroyPending();
            invokes.Clear();
            routines.Clear();
            tickers.Clear();
            keysPressed.Clear();
            PlayerPrefs.DeleteAll();
            Log.Clear();
            frame = 0;
            pendingLevel = LastUrl = Application.loadedLevelName = null;
            QuitCalled = false;
            Input.mousePosition = Vector3.zero;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            RenderTexture.active = null;
            SceneBuilder = sceneBuilder;
            Logged = null;
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void LoadLevel(string name)
        {
            destroying.AddRange(objects.Where(g => g.transform.parent == null && !g.kept));
            DestroyPending();
            Application.loadedLevelName = name;
            Debug.Log("[scene] " + name);
            SceneBuilder?.Invoke(name);
        }

        /// <summary>One frame of 1/30 s.</summary>
        public static void Step()
        {
            keysDown = keysPressed;
            keysPressed = new HashSet<KeyCode>();
            // Awake and OnEnable run at the next Step, not when the object is created as in Unity,
            // and only for scripts on active objects.
            foreach (MonoBehaviour script in LiveScripts().Where(s => !s.awoken))
            {
                if (!Live(script)) continue;
                script.awoken = true;
                Call(script, "Awake");
                Call(script, "OnEnable");
            }
            foreach (MonoBehaviour script in LiveScripts().Where(s => s.awoken && !s.started && s.enabled))
            {
                if (!Live(script)) continue;
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in LiveScripts().Where(s => s.started && s.enabled))
            {
                if (Live(script)) Call(script, "Update");
            }
            foreach (Func<bool> ticker in tickers.ToList())
            {
                if (!Guard(ticker)) tickers.Remove(ticker);
            }
            foreach (Invocation invocation in invokes.ToList())
            {
                if (!invokes.Contains(invocation) || Time.time + 0.0001f < invocation.due) continue;
                if (invocation.rate > 0) invocation.due += invocation.rate;
                else invokes.Remove(invocation);
                Call(invocation.target, invocation.method);
            }
            foreach (Routine routine in routines.Where(r => r.frame < frame).ToList())
            {
                if (routines.Contains(routine) && !Guard(routine.steps.MoveNext)) routines.Remove(routine);
            }
            DestroyPending();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadLevel(level);
            }
            frame++;
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 30); n > 0; n--) Step();
        }

        /// <summary>A tap: OnMouseDown, OnMouseUp and OnMouseUpAsButton, to an active object with an enabled Collider2D.</summary>
        public static void Tap(GameObject target)
        {
            if (!target.activeInHierarchy || target.collider2D == null || !target.collider2D.enabled) return;
            target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
            target.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Input.GetKeyDown(key) is true during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            keysPressed.Add(key);
        }

        /// <summary>Calls a script's method of that name with 0 or 1 parameter; false when it has none.</summary>
        internal static bool Call(MonoBehaviour target, string method, object value = null)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null || info.GetParameters().Length > 1) return false;
            object[] arguments = info.GetParameters().Length == 0 ? null : new[] { value };
            Guard(() => { info.Invoke(target, arguments); return true; });
            return true;
        }

        /// <summary>Runs script code; an exception is logged as an error, as Unity does, and counts as done.</summary>
        static bool Guard(Func<bool> code)
        {
            try
            {
                return code();
            }
            catch (Exception e)
            {
                Debug.LogError((e as TargetInvocationException)?.InnerException ?? e);
                return false;
            }
        }

        static bool Live(MonoBehaviour script) => objects.Contains(script.gameObject) && script.gameObject.activeInHierarchy;

        static List<MonoBehaviour> LiveScripts() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.Scripts()).ToList();

        static void DestroyPending()
        {
            while (destroying.Count > 0)
            {
                GameObject root = destroying[0];
                destroying.RemoveAt(0);
                if (!objects.Contains(root)) continue;
                List<GameObject> tree = root.Tree().ToList();
                foreach (GameObject g in tree)
                {
                    foreach (MonoBehaviour script in g.Scripts().Where(s => s.awoken))
                    {
                        if (g.activeInHierarchy) Call(script, "OnDisable");
                        Call(script, "OnDestroy");
                    }
                }
                foreach (GameObject g in tree)
                {
                    objects.Remove(g);
                    invokes.RemoveAll(i => i.target.gameObject == g);
                    routines.RemoveAll(r => r.target.gameObject == g);
                }
                root.transform.parent = null;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/30 s, unlike Unity, where each frame's real duration sets it. Time.time
        /// follows from the frame count alone.
        /// </summary>
        public static float deltaTime => 1f / 30;

        public static float time => Engine.frame / 30f;
    }

    public static class Input
    {
        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    /// <summary>In memory.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are kept, in memory only, and Reset clears them; Unity's PlayerPrefs persist
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        /// <summary>The host may set NotReachable.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string loadedLevelName { get; internal set; }

        /// <summary>Loads the level at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static void OpenURL(string url)
        {
            // Records and logs the address and opens nothing, unlike Unity.
            Engine.LastUrl = url;
            Debug.Log("[url] " + url);
        }

        public static void Quit()
        {
            // Only sets a flag and logs it, and the loop goes on running; Unity's Quit closes the
            // player.
            Engine.QuitCalled = true;
            Debug.Log("[quit]");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log.Add(message?.ToString());
            Engine.Logged?.Invoke(message?.ToString());
        }

        public static void LogError(object message)
        {
            // Goes to the same list as Log with an "Error: " prefix, rather than as a separate log
            // type as in Unity.
            Log("Error: " + message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min, up to but not including max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
