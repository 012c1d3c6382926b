// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts call, plus
// the host's part (SendMessage to send Awake, Start and OnTriggerEnter; Time.Advance as the clock).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which calls Awake inside AddComponent on an active object, this stub
            // sends nothing, so callers send Awake and Start themselves.
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<T> InChildren<T>() =>
            components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.InChildren<T>()));

        // Calls methodName, public or private, on each MonoBehaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            // Unlike Unity, whose default RequireReceiver option logs an error when no behaviour
            // has the method, this stub skips such a name silently.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                b.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// These include components on inactive children, unlike Unity, whose default overloads
        /// skip inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>() => gameObject.InChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => gameObject.InChildren<T>().ToArray();
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();

        public void SetParent(Transform p)
        {
            parent = p;
            p?.children.Add(this);
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal void Call(string methodName, object value = null) =>
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(this, value == null ? null : new[] { value });

        public void Invoke(string methodName, float time) => Time.pending.Add((Time.now + time, this, methodName));
    }

    public static class Time
    {
        internal static double now;
        internal static List<(double at, MonoBehaviour b, string m)> pending = new();

        // Runs the clock on by seconds, calling each Invoke as it falls due.
        public static void Advance(float seconds)
        {
            double end = now + seconds;
            for (var n = Next(); n.b != null && n.at <= end; n = Next())
            {
                pending.Remove(n);
                now = n.at;
                n.b.Call(n.m);
            }
            now = end;
        }

        static (double at, MonoBehaviour b, string m) Next() => pending.OrderBy(p => p.at).FirstOrDefault();
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public class RectTransform : Component { public Vector2 offsetMin, offsetMax; }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new();
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public void Rebind() => bools.Clear();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material { public string name; }
    public class Renderer : Component { public Material material; }
    public class Canvas : Behaviour { }
    public class Collider : Component { }

    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Preferences live in memory for the process only, unlike Unity, which writes them to
        /// disk.
        /// </summary>
        static Dictionary<string, object> prefs = new();
        static T Get<T>(string key, T none) => prefs.TryGetValue(key, out object v) ? (T)v : none;
        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;
        /// <summary>
        /// Only the active scene's name changes, and every object stays, unlike Unity, which
        /// unloads the old scene's objects.
        /// </summary>
        public static void LoadScene(string sceneName) => active.name = sceneName;
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
