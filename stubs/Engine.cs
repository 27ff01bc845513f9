// Stand-in for the Unity engine's core, written from the calls that this game's scripts and the example
// host make; it is not Unity's code. It keeps the objects of the loaded scene, sends the engine's messages
// to the scripts, runs frames and coroutines, and prints what the screen would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Every argument is cast to GameObject here, so destroying a Component throws
        /// InvalidCastException, unlike Unity, which destroys just that component at the end of the
        /// frame.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);

        public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? ((Component)target).gameObject).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            var was = activeInHierarchy;
            activeSelf = value;
            Engine.Print((value ? "shown: " : "hidden: ") + name);
            if (!Engine.building && was != activeInHierarchy) Engine.Activate(this, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>
        /// The position is stored as given and ignores the parent, so moving a parent does not move
        /// its children here, unlike Unity, where position is the world position and follows the
        /// parent.
        /// </summary>
        public Vector3 position { get; set; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is Camera || this is Cinemachine.CinemachineVirtualCamera)
                    Engine.Print($"camera: {gameObject.name} {(value ? "on" : "off")}");
                if (this is MonoBehaviour script && script.awoken && gameObject.activeInHierarchy)
                    script.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal bool runs => enabled && gameObject.activeInHierarchy;

        /// <summary>Runs the routine at once to its first yield; each yield waits one frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine, frame = Engine.frame };
            // The yielded value is never read, so yielding a WaitForSeconds also waits only one
            // frame here, unlike Unity, which waits the given seconds.
            if (routine.MoveNext()) Engine.coroutines.Add(coroutine);
            return coroutine;
        }

        /// <summary>Calls the script's own method of that name, private ones included, as the engine does.</summary>
        internal void Send(string message)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null) continue;
                try { method.Invoke(this, null); }
                catch (TargetInvocationException e) { Debug.LogError(e.InnerException.Message); }
                return;
            }
        }
    }

    /// <summary>The engine's loop, driven by the host: scenes, frames, messages and the console "screen".</summary>
    public static class Engine
    {
        public static TextWriter Out = Console.Out;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string next;
        internal static int frame;
        internal static bool building;

        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            next = null;
            Input.Clear();
        }

        internal static void Print(string line)
        {
            if (!building) Out.WriteLine(line);
        }

        /// <summary>Destroys the objects of the current scene but the kept ones, and builds the scene registered under name.</summary>
        public static void Load(string name)
        {
            building = true;
            foreach (var gameObject in objects.ToList())
                if (!Root(gameObject).kept) Kill(gameObject);
            var old = objects.ToList();
            scenes[name]();
            building = false;
            Print("scene: " + name);
            foreach (var gameObject in objects.Except(old).ToList())
                if (gameObject.transform.parent == null && gameObject.activeSelf) Activate(gameObject, true);
        }

        public static void Frame()
        {
            frame++;
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts)
                if (!script.started && script.runs)
                {
                    script.started = true;
                    script.Send("Start");
                }
            foreach (var script in scripts)
                if (script.started && script.runs) script.Send("Update");
            foreach (var coroutine in coroutines.ToList())
                if (coroutine.frame < frame && coroutines.Contains(coroutine) && !coroutine.routine.MoveNext())
                    coroutines.Remove(coroutine);
            foreach (var gameObject in doomed.ToList())
            {
                if (gameObject.activeInHierarchy) Print("hidden: " + gameObject.name);
                Kill(gameObject);
            }
            doomed.Clear();
            Input.Clear();
            if (next != null)
            {
                var scene = next;
                next = null;
                Load(scene);
            }
        }

        /// <summary>Sends a message, such as a mouse message from the host, to every script on the object.</summary>
        public static void Send(GameObject gameObject, string message)
        {
            if (gameObject == null || !gameObject.activeInHierarchy) return;
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList()) script.Send(message);
        }

        internal static void Activate(GameObject gameObject, bool on)
        {
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (on && !script.awoken)
                {
                    script.awoken = true;
                    script.Send("Awake");
                }
                if (script.enabled) script.Send(on ? "OnEnable" : "OnDisable");
            }
            if (!on) coroutines.RemoveAll(c => c.owner.gameObject == gameObject);
            foreach (var child in gameObject.transform.children.ToList())
                if (child.gameObject.activeSelf) Activate(child.gameObject, on);
        }

        static void Kill(GameObject gameObject)
        {
            if (gameObject.destroyed) return;
            if (gameObject.activeInHierarchy) Activate(gameObject, false);
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            foreach (var child in gameObject.transform.children.ToList()) Kill(child.gameObject);
            gameObject.transform.parent = null;
        }

        static GameObject Root(GameObject gameObject) =>
            gameObject.transform.parent == null ? gameObject : Root(gameObject.transform.parent.gameObject);
    }
}
