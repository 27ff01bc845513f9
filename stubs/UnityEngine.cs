// Stand-in for the parts of the Unity engine that this game's scripts call (input, time, maths, cameras,
// raycasts, sound, renderers, resources, scenes, UI and video), written from those calls; not Unity's code.
// Nothing is drawn, simulated or played: what would show is printed by Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Space }

    /// <summary>Keys and mouse state of the current frame, set by the host.</summary>
    public static class Input
    {
        public static readonly HashSet<string> keysDown = new HashSet<string>(), keysUp = new HashSet<string>();
        public static bool mouseButtonDown;
        public static Vector3 mousePosition;

        internal static void Clear()
        {
            keysDown.Clear();
            keysUp.Clear();
            mouseButtonDown = false;
        }

        public static bool GetKeyDown(string name) => keysDown.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
        public static bool GetKeyUp(string name) => keysUp.Contains(name);
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());
        /// <summary>
        /// Only the left button is ever reported here, unlike Unity, which also reports buttons 1
        /// and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    public static class Time
    {
        /// <summary>
        /// This stub uses a fixed step, unlike Unity, where deltaTime is the measured length of the
        /// last frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
        public static void LogError(object message) => Engine.Print("error: " + message);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color operator +(Color x, Color y) => new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
        public static Color operator -(Color x, Color y) => new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
    }

    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// This stub ignores the bounds, unlike Unity, where the Inspector uses them to clamp the
        /// field.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    public static class Random { }

    /// <summary>A plain straight projection: a screen point is the world point less the camera's position.</summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// This takes the first enabled camera on an active object and ignores tags, unlike Unity,
        /// which looks for a camera tagged MainCamera.
        /// </summary>
        public static Camera main =>
            Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 WorldToScreenPoint(Vector3 position) => position - transform.position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position + transform.position;
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component { }

    public static class Physics
    {
        /// <summary>Hits the nearest active collider in front of the ray's origin within half a unit of its x and y.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit
            {
                collider = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>())
                    .Where(c => c != null && Math.Abs(c.transform.position.x - ray.origin.x) < 0.5f && Math.Abs(c.transform.position.y - ray.origin.y) < 0.5f && c.transform.position.z >= ray.origin.z)
                    .OrderBy(c => c.transform.position.z).FirstOrDefault()
            };
            return hit.collider != null;
        }
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Engine.Print("sound: " + gameObject.name);
    }

    public class AudioListener : Behaviour { }

    public class Material : Object { }

    public class MeshRenderer : Component
    {
        Material shown;

        public Material material
        {
            get => shown;
            set
            {
                shown = value;
                Engine.Print($"material: {gameObject.name} {value.name}");
            }
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>Straight lines between the keys, held flat before the first and after the last.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) => this.keys = keys;

        public float Evaluate(float time)
        {
            // Unity interpolates with the keys' tangents, so its curve is generally not this
            // straight line.
            if (time <= keys[0].time) return keys[0].value;
            for (var i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName) => Engine.Print($"animation: {gameObject.name} {stateName}");
    }

    public class TextAsset : Object
    {
        public string text { get; set; }
    }

    /// <summary>Reads path.txt from the Resources folder that ships beside the program.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            // Only .txt files load, always as a TextAsset, so asking for any other type gives
            // null, unlike Unity, which loads any asset type from Resources.
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene registered under that name replaces the current one at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName)) Engine.next = sceneName;
            else Debug.LogError("Scene '" + sceneName + "' is not registered");
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction listeners;

        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }

    public class Image : Behaviour
    {
        public Color color { get; set; }
        public bool raycastTarget { get; set; }
    }
}

namespace UnityEngine.Video
{
    /// <summary>Plays nothing: once the clip's length, set by the host, has passed in frames, it raises loopPointReached.</summary>
    public class VideoPlayer : MonoBehaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;
        public double length;
        double played = -1;

        public void Play()
        {
            played = 0;
            Engine.Print("video: " + gameObject.name);
        }

        void Update()
        {
            if (played < 0 || (played += Time.deltaTime) < length) return;
            played = -1;
            loopPointReached?.Invoke(this);
        }
    }
}
