// Stand-in for the Unity engine (UnityEngine), which is not on these machines: scene objects,
// components, messages, coroutines and the frame loop. Only the members that the game's scripts,
// the example and the tests call; plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Marks the object; it is removed at the end of the frame in which t seconds are over.</summary>
        public static void Destroy(Object obj, float t)
        {
            GameObject go = obj as GameObject;
            // Only GameObjects are marked here, and any other object passed in is ignored, whereas
            // Unity's Destroy also removes a component.
            if (go != null && !go.destroyed)
                go.destroyAt = Math.Min(go.destroyAt, Time.time + t);
        }

        /// <summary>An active copy at the scene's root, children and components copied.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = ((GameObject)original).Copy();
            copy.name = original.name + "(Clone)";
            // The copy is always made active, while Unity's copy of an inactive original stays
            // inactive.
            copy.activeSelf = true;
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            // The rotation is ignored.
            copy.transform.position = position;
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool keptOnLoad, destroyed;
        internal double destroyAt = double.MaxValue;

        public string tag = "Untagged";
        public bool activeSelf { get; internal set; }
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            Attach(transform);
            all.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal List<GameObject> Subtree()
        {
            List<GameObject> list = new List<GameObject> { this };
            foreach (Transform child in transform.children.ToArray())
                list.AddRange(child.gameObject.Subtree());
            return list;
        }

        /// <summary>Components that have come alive get OnEnable or OnDisable as their object's activity changes.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            List<GameObject> subtree = Subtree();
            bool[] before = subtree.Select(g => g.activeInHierarchy).ToArray();
            activeSelf = value;
            for (int i = 0; i < subtree.Count; i++)
                if (before[i] != subtree[i].activeInHierarchy)
                    subtree[i].Notify(value ? "OnEnable" : "OnDisable");
        }

        /// <summary>Sends the message to the components that have come alive and are enabled.</summary>
        void Notify(string message)
        {
            foreach (Behaviour b in components.OfType<Behaviour>().ToArray())
                if (b.awoken && b.enabled)
                    Call(b, message);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy)
                return;
            // The options are ignored, so a message that no component takes passes silently,
            // whereas Unity reports an error under RequireReceiver.
            foreach (Component c in components.ToArray())
                Call(c, methodName, value);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            foreach (GameObject go in Subtree())
                go.SendMessage(methodName, parameter, options);
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Where(c => c != transform))
                copy.Attach(c.Copy());
            foreach (Transform child in transform.children)
                child.gameObject.Copy().transform.parent = copy.transform;
            return copy;
        }

        /// <summary>Removes the object and its children from the scene, after OnDisable.</summary>
        internal void Remove()
        {
            List<GameObject> subtree = Subtree();
            foreach (GameObject go in subtree)
            {
                if (go.activeInHierarchy)
                    go.Notify("OnDisable");
            }
            foreach (GameObject go in subtree)
            {
                go.destroyed = true;
                all.Remove(go);
            }
            transform.parent = null;
        }

        /// <summary>Calls the named method, public or not, with its one argument if it has one.</summary>
        internal static void Call(object target, string methodName, object arg = null)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
                if (m == null)
                    continue;
                try
                {
                    m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        internal bool awoken, started;
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy)
                    GameObject.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal bool alive
        {
            get { return !gameObject.destroyed && gameObject.activeInHierarchy; }
        }

        internal override Component Copy()
        {
            // References that the original's components hold to objects in its own hierarchy still
            // point at the original, whereas Unity's Instantiate redirects them to the copy.
            Behaviour copy = (Behaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield; the frame loop goes on with it when its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.Resume(new EngineLoop.Routine { owner = this, steps = routine });
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 forward = new Vector3(0, 0, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            // Parent rotation and scale are ignored, and positions are just summed down the chain.
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform Find(string name)
        {
            // Only direct children are matched by exact name, whereas Unity also takes "a/b"
            // paths.
            return children.FirstOrDefault(c => c.name == name);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            // The relativeTo argument is ignored, so Space.Self moves the object like Space.World.
            localPosition = localPosition + translation;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The host's one call that Unity has no name for: RunFrame runs one frame of the given length,
    /// with the keys released during it.
    /// </summary>
    public static class EngineLoop
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal double resumeAt;
        }

        static List<Routine> routines = new List<Routine>();

        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            if (!r.steps.MoveNext())
                return;
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            routines.Add(r);
        }

        static Behaviour[] Live()
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToArray();
        }

        public static void RunFrame(float seconds, params KeyCode[] keysUp)
        {
            Time.time += seconds;
            Time.deltaTime = seconds;
            Input.keysUp = keysUp;
            foreach (Behaviour b in Live())
            {
                if (b.awoken || !b.alive)
                    continue;
                b.awoken = true;
                GameObject.Call(b, "Awake");
                if (b.enabled && b.alive)
                    GameObject.Call(b, "OnEnable");
            }
            foreach (Behaviour b in Live())
            {
                if (b.awoken && !b.started && b.enabled && b.alive)
                {
                    b.started = true;
                    GameObject.Call(b, "Start");
                }
            }
            foreach (Behaviour b in Live())
            {
                if (b.started && b.enabled && b.alive)
                    GameObject.Call(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner.alive)
                    routines.Remove(r);
                else if (r.resumeAt <= Time.time + 1e-6)
                    Resume(r);
            }
            foreach (GameObject go in GameObject.all.Where(g => g.destroyAt <= Time.time + 1e-6).ToArray())
            {
                if (!go.destroyed)
                    go.Remove();
            }
            Input.keysUp = new KeyCode[0];
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Remembers the scene's name and removes every object not kept by DontDestroyOnLoad; no scene is loaded.</summary>
        public static void LoadScene(string sceneName)
        {
            // Objects are removed at once and nothing new is created, whereas Unity finishes the
            // load in a later frame.
            Application.loadedLevelName = sceneName;
            foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && !g.keptOnLoad).ToArray())
            {
                if (!go.destroyed)
                    go.Remove();
            }
        }
    }
}
