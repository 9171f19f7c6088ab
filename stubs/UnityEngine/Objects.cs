// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the scripts call. Engine runs the scripts' messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Destroys a GameObject, with its children, at the end of the frame.</summary>
        public static void Destroy(Object target)
        {
            // Unity's Destroy also takes a component and removes only that component. Here,
            // anything other than a GameObject fails the cast.
            Engine.destroying.Add((GameObject)target);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>Copies a GameObject with its components and children, as a root at the same place.</summary>
        public static Object Instantiate(Object original)
        {
            // Unity names the clone with "(Clone)" appended and remaps references that point
            // inside the copied hierarchy. Here, the copy keeps the source name, and
            // MemberwiseClone leaves component fields pointing at the source's objects.
            GameObject source = (GameObject)original;
            GameObject copy = source.Copy(null);
            copy.transform.localPosition = source.transform.position;
            return copy;
        }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Renderer renderer => GetComponent<Renderer>();

        public Collider2D collider2D => GetComponent<Collider2D>();

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Scripts whose object turns inactive get OnDisable, those that turn active OnEnable.</summary>
        public void SetActive(bool value)
        {
            List<GameObject> before = Tree().Where(g => g.activeInHierarchy).ToList();
            activeSelf = value;
            foreach (GameObject g in Tree().Where(g => g.activeInHierarchy != before.Contains(g)).ToList())
            {
                foreach (MonoBehaviour script in g.Scripts().Where(s => s.awoken))
                {
                    Engine.Call(script, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        /// <summary>Calls every method of that name on the object's scripts; an inactive object gets none.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (MonoBehaviour script in Scripts())
                {
                    received |= Engine.Call(script, methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal List<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().ToList();

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag => gameObject.tag;

        public Transform transform => gameObject.transform;

        public Renderer renderer => gameObject.renderer;

        public Collider2D collider2D => gameObject.collider2D;

        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour script)
            {
                script.awoken = script.started = false;
            }
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled calls no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0.00001f)
            {
                throw new ArgumentException("Invoke repeat rate has to be larger than 0.00001F");
            }
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }

        /// <summary>Cancels every Invoke and InvokeRepeating of this script.</summary>
        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(i => i.target == this);
        }

        /// <summary>Runs the routine to its first yield now; the engine resumes it each frame after.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.routines.Add(new Engine.Routine { target = this, steps = routine, frame = Engine.frame });
            }
        }
    }

    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Setting it keeps localPosition.</summary>
        public Transform parent
        {
            get => parentTransform;
            // Unity keeps the world position when parent is assigned. This stub keeps
            // localPosition, so the world position shifts by the new parent's position.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Unlike Unity, parent rotation and scale are ignored here: the world position is only
            // the sum of positions up the chain.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];
    }
}
