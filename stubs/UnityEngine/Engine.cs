// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour) and for the host that runs it: Host runs frames, holds keys down and lists the
// scene's objects. Nothing is drawn; it lets the game's scripts run as the engine would call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(Object obj) { Host.doomed.Add(obj); }

        public static void DestroyImmediate(Object obj) { obj.Remove(); }

        /// <summary>The stand-in loads no other scene's objects, so every object is kept already.</summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal virtual void Remove() { destroyed = true; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public string tag = "Untagged";
        public bool activeSelf = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>Awake runs at once when the object is active, else when it is turned on.</summary>
        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            Host.Wake();
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Host.Wake();
        }

        internal override void Remove()
        {
            foreach (GameObject child in Host.objects.Where(o => ReferenceEquals(o.transform.parent, transform)).ToArray())
            {
                child.Remove();
            }
            base.Remove();
            Host.objects.Remove(this);
            foreach (Component component in components) component.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }
    }

    public class Transform : Component
    {
        /// <summary>World position; children do not follow their parent here.</summary>
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Routine running = new Routine { owner = this, routine = routine };
            if (running.Advance()) Host.routines.Add(running);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Host.routines.RemoveAll(r => r.routine == routine);
        }

        /// <summary>Calls the engine message (Awake, Start, Update) that the script declares.</summary>
        internal void Call(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null) ((Action)Delegate.CreateDelegate(typeof(Action), this, method))();
        }
    }

    internal class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator routine;
        int frame;
        double time;

        public bool Ready { get { return Time.frameCount >= frame && Time.now >= time; } }

        /// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
        public bool Advance()
        {
            if (!routine.MoveNext()) return false;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            frame = Time.frameCount + 1;
            time = Time.now + (wait == null ? 0 : wait.seconds);
            return true;
        }
    }

    /// <summary>
    /// The host's own part, shared by the example and the tests: runs one frame, holds a key down
    /// for the next frame, and lists the scene's objects.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static GameObject[] Objects { get { return objects.ToArray(); } }

        public static void PressKey(KeyCode key) { keys.Add(key); }

        /// <summary>Start for new scripts, then Update, then the coroutines that are due.</summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.now += seconds;
            Time.frameCount++;
            foreach (MonoBehaviour script in Running())
            {
                if (script.awake && !script.started && Alive(script))
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            foreach (MonoBehaviour script in Running())
            {
                if (script.started && Alive(script)) script.Call("Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!routines.Contains(routine)) continue;
                if (!Alive(routine.owner) || routine.Ready && !routine.Advance()) routines.Remove(routine);
            }
            foreach (Object obj in doomed.ToArray()) obj.Remove();
            doomed.Clear();
            keys.Clear();
        }

        internal static void Wake()
        {
            foreach (MonoBehaviour script in Running())
            {
                if (!script.awake && Alive(script))
                {
                    script.awake = true;
                    script.Call("Awake");
                }
            }
        }

        static bool Alive(MonoBehaviour script) { return script != null && script.gameObject.activeInHierarchy; }

        /// <summary>The scripts of the active objects, as they stand when called.</summary>
        static MonoBehaviour[] Running()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
        }
    }
}
