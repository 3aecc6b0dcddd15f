// Stand-in for the Unity engine: a plain replacement, not a rebuild, holding only the members the
// game's scripts call. It keeps the loaded scene's objects so that Find works; the host program
// (example/) builds the scenes, runs the frames and carries out the scene loads.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Removes a GameObject from the scene list at once and does nothing for a component, while
        /// Unity destroys either one later in the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject.Nesneler.Remove(obj as GameObject);
        }

        /// <summary>
        /// Casts to GameObject, so a component throws InvalidCastException here, while Unity keeps
        /// the component's whole object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kalici = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Objects of the loaded scene, and those kept with DontDestroyOnLoad.
        /// </summary>
        public static readonly List<GameObject> Nesneler = new List<GameObject>();

        internal bool kalici;
        readonly List<Component> bilesenler = new List<Component>();

        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Nesneler.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        string Yol
        {
            get { return transform.parent == null ? name : transform.parent.gameObject.Yol + "/" + name; }
        }

        /// <summary>
        /// No OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component bilesen = (Component)Activator.CreateInstance(componentType);
            bilesen.gameObject = this;
            bilesenler.Add(bilesen);
            // Awake runs here even on an inactive object, while Unity waits until the object first
            // becomes active.
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(bilesen, null);
            return bilesen;
        }

        public T GetComponent<T>()
        {
            return bilesenler.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return bilesenler.OfType<T>().ToArray();
        }

        /// <summary>
        /// Finds an active object by name, or by a "Parent/Child" path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Nesneler.Find(g => g.activeInHierarchy && (name.Contains("/") ? g.Yol : g.name) == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Nesneler.Find(g => g.activeInHierarchy && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> cocuklar = new List<Transform>();
        Transform ebeveyn;

        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return ebeveyn; }
            // The old parent keeps this child in its list and null throws here, while Unity moves
            // the child and takes null as making it a root object.
            set
            {
                ebeveyn = value;
                value.cocuklar.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return cocuklar[index];
        }

        public Transform FindChild(string n)
        {
            return cocuklar.Find(c => c.name == n);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }
    }

    public static class Input
    {
        /// <summary>
        /// The device's acceleration; the host sets it.
        /// </summary>
        public static Vector3 acceleration;
    }

    public static class Time
    {
        static readonly Stopwatch saat = Stopwatch.StartNew();
        static float baslangic;

        /// <summary>
        /// Seconds since the last scene load; setting it restarts the count from that value.
        /// </summary>
        public static float timeSinceLevelLoad
        {
            // Grows with the wall clock during a frame and can be set, while Unity's value is
            // read-only and fixed for the whole frame.
            get { return baslangic + (float)saat.Elapsed.TotalSeconds; }
            set { baslangic = value; saat.Restart(); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved values, kept in memory. A missing key reads as 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> kayitlar = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return kayitlar.TryGetValue(key, out object deger) && deger is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            kayitlar[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return kayitlar.TryGetValue(key, out object deger) && deger is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            kayitlar[key] = value;
        }

        public static void DeleteAll()
        {
            kayitlar.Clear();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static string aktif = "";

        /// <summary>
        /// The scene asked for with LoadScene; the host loads it at the end of the frame.
        /// </summary>
        public static string istenen;

        public static void LoadScene(string sceneName)
        {
            istenen = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = aktif };
        }

        /// <summary>
        /// For the host: takes out every object not kept with DontDestroyOnLoad, makes the new
        /// scene active and restarts Time.timeSinceLevelLoad. The host then builds the scene.
        /// </summary>
        public static void SahneAc(string sceneName)
        {
            istenen = null;
            aktif = sceneName;
            GameObject.Nesneler.RemoveAll(g => !g.kalici);
            Time.timeSinceLevelLoad = 0f;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction dinleyiciler;

        public void AddListener(UnityAction call)
        {
            dinleyiciler += call;
        }

        public void Invoke()
        {
            dinleyiciler?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
