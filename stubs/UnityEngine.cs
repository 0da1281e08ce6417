// Stand-in for the Unity engine: just the classes and members that the scripts, the start and the
// tests call, enough for the scripts to run in a console. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool dead;
        public string name { get; set; }

        internal virtual bool Dead => dead;

        // As in the engine, an object tests false once destroyed.
        public static implicit operator bool(Object o) => o != null && !o.Dead;

        // Clones the whole hierarchy; references to the original's parts point at the clone's parts.
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var clone = Copy(original, map);
            foreach (var component in map.Values.OfType<Component>())
                foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (field.GetValue(component) is Object o && map.TryGetValue(o, out var part))
                        field.SetValue(component, part);
            clone.transform.parent = parent;
            return clone;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(original.name);
            clone.SetActive(original.activeSelf);
            map[original] = clone;
            map[original.transform] = clone.transform;
            foreach (var component in original.components.Where(c => !(c is Transform)))
                clone.components.Add((Component)(map[component] = (Component)component.MemberwiseClone()));
            foreach (var child in original.transform.children)
                Copy(child.gameObject, map).transform.parent = clone.transform;
            return clone;
        }

        // The stand-in destroys at once, where the engine waits for the end of the frame.
        public static void Destroy(Object obj) => DestroyImmediate(obj);

        public static void DestroyImmediate(Object obj)
        {
            obj.dead = true;
            if (obj is GameObject g)
            {
                GameObject.live.Remove(g);
                foreach (var child in g.transform.children)
                    DestroyImmediate(child.gameObject);
            }
        }

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        internal override bool Dead => gameObject.Dead;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale;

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

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal static int made;
        internal int serial = made++;
        internal bool kept;
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => live.FirstOrDefault(g => g.activeSelf && g.name == name);

        // Calls the method of that name, private ones too, on each script of this object.
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => new Vector3();
        public static Vector3 one => new Vector3 { x = 1, y = 1, z = 1 };
    }

    public class Sprite : Object { }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName;
        public string fileName;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => saved.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        // Set by the start, where the engine reads it from the installed app.
        public static string identifier { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loads a scene that build makes in code: the objects not kept by DontDestroyOnLoad go, each new
        // object gets Awake, then each object new to the load that is still there gets Start.
        public static void LoadScene(Action build)
        {
            foreach (var g in GameObject.live.ToArray())
                if (!g.kept)
                    Object.DestroyImmediate(g);
            var first = GameObject.made;
            build();
            foreach (var g in GameObject.live.Where(g => g.serial >= first).ToArray())
                if (g)
                    g.SendMessage("Awake");
            foreach (var g in GameObject.live.Where(g => g.serial >= first).ToArray())
                g.SendMessage("Start");
        }
    }
}
