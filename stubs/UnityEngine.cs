// Stand-in for the Unity engine (UnityEngine), which does not run here. It is not the engine: it holds
// only the members that the scripts in src/ and the console host call, and does their work plainly
// so that the scripts run as they would in a scene. The frame loop is in SceneManager.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() => name + " (" + GetType().FullName + ")";
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        /// <summary>Every object belongs to the scene being built when it is made.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
            {
                SceneManager.Activated(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>The first object with the tag that is active in the hierarchy, else null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            SceneManager.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        /// <summary>Calls the method by name, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                script.Send(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(string methodName) => SceneManager.Run(this, (IEnumerator)Send(methodName, null));

        public void Invoke(string methodName, float time) => SceneManager.Later(this, methodName, time);

        /// <summary>
        /// Calls a method of the script by name. An exception is logged and the frame goes on, as the
        /// engine does.
        /// </summary>
        internal object Send(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;
        public Quaternion rotation;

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

        public int childCount => children.Count;

        /// <summary>Throws when the index is out of range, as the engine does.</summary>
        public Transform GetChild(int index) => children[index];

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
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

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    /// <summary>A rotation kept as Euler angles in degrees, which is all that LookAt and the host need.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

        public static Quaternion LookRotation(Vector3 forward) => Euler(
            (float)(-Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI),
            (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0);

        public override string ToString() => eulerAngles.ToString();
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }
    }

    public class MeshRenderer : Component
    {
        Material[] slots = new Material[1];

        public Material material { get => slots[0]; set => slots[0] = value; }

        /// <summary>Reading gives a copy; setting replaces the renderer's array.</summary>
        public Material[] materials { get => (Material[])slots.Clone(); set => slots = (Material[])value.Clone(); }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!AudioListener.pause)
            {
                Debug.Log("sound: " + clip.name);
            }
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>Keeps its values in a plain text file in the working folder, as a phone keeps them.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends the run.</summary>
        public static bool quitting;

        public static int loadedLevel => SceneManager.loaded;

        public static void LoadLevel(int index) => SceneManager.LoadScene(index);

        public static void OpenURL(string url) => Debug.Log("url: " + url);

        public static void Quit()
        {
            Debug.Log("quit");
            quitting = true;
        }
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>The host's key press: the key is down in the next frame.</summary>
        public static void Press(KeyCode key) => down.Add(key);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message == null ? "Null" : message.ToString());
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
