// Stand-in for the Unity engine (UnityEngine): the objects, components, maths and services that the
// game's scripts call, and only those. There is no renderer: a scene is a set of named GameObjects
// that the host program (example/) creates and drives.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// An object of the loaded scene. Find creates the object of that name on first look-up, so the
    /// scene holds every object a script looks up.
    /// </summary>
    public class GameObject : Object
    {
        internal static readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this, name = name };
            scene[name] = this;
        }

        public static GameObject Find(string name)
        {
            GameObject found;
            return scene.TryGetValue(name, out found) ? found : new GameObject(name);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T) return (T)c;
            }
            return (T)AddComponent(typeof(T));
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponent<T>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Like Unity's serializer, a null public field of a plain [Serializable] class gets an
        /// instance made without running a constructor.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType;
                if (f.GetValue(c) == null && t.IsClass && !t.IsArray && t != typeof(string)
                    && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t))
                {
                    f.SetValue(c, RuntimeHelpers.GetUninitializedObject(t));
                }
            }
            components.Add(c);
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Canvas : Behaviour { }

    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
    }

    /// <summary>No sound device: a played clip is written to the log.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log("sound: " + clip.name);
        }
    }

    /// <summary>Blank placeholder for a sound asset.</summary>
    public class AudioClip : Object { }

    /// <summary>Blank placeholder for an image asset.</summary>
    public class Sprite : Object { }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            T asset = new T();
            asset.name = path;
            return asset;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
        public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public static implicit operator Color32(Color c)
        {
            return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
        }

        static byte ToByte(float v)
        {
            return (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public static class Mathf
    {
        public static int Abs(int value) { return Math.Abs(value); }
        public static float Abs(float value) { return Math.Abs(value); }
        public static float Round(float value) { return (float)Math.Round(value); }
        public static int RoundToInt(float value) { return (int)Math.Round(value); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>The maximum is excluded; reversed bounds are swapped, equal ones give min.</summary>
        public static int Range(int min, int max)
        {
            if (min > max) { int t = min; min = max; max = t; }
            return min == max ? min : generator.Next(min, max);
        }
    }

    public static class Time
    {
        /// <summary>Set by the host before each frame.</summary>
        public static float deltaTime { get; set; }
    }

    /// <summary>The log goes to standard error, so standard output stays the screen.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 800; } }
    }

    public static class Application
    {
        internal static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }

        /// <summary>No browser: the address is written to the log.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }
}
