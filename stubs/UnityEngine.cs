// Stand-in for the Unity engine: only the members of UnityEngine (and of its UI, Audio and
// SceneManagement namespaces) that src/ calls, each doing its plain work. There is no physics, no
// rendering and no scene data; Host, in Host.cs, drives it as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed;
            bool bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This acts at once and only on GameObjects, so a component passed in stays in place.
        /// Unity removes a component given to it and puts off every destruction until the end of
        /// the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.Remove();
        }

        // The array is of the element type asked for, so that `as Rigidbody[]` works.
        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = GameObject.scene.Where(go => go.activeSelf)
                .SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
            Array result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>
        /// Only the flag changes here. No OnEnable or OnDisable is called, and objects parented to
        /// this one through Transform.parent still run and are still found, since only activeSelf
        /// is checked. In Unity they would become inactive in the hierarchy.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake waits for the next Host.Frame here, whereas Unity calls Awake inside AddComponent
        /// when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, private ones too, on every behaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is skipped in silence. Unity's default
            // RequireReceiver option logs an error instead.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }

        // Sees active objects only.
        public static GameObject Find(string name)
        {
            return scene.Find(go => go.activeSelf && go.name == name);
        }

        internal void Remove()
        {
            destroyed = true;
            components.ForEach(component => component.destroyed = true);
            scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        // Runs the routine to its first yield at once; Host resumes it each frame after.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Host.routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
            }
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // With no rotation or scale taken from a parent, world space is the parent's position plus
        // the local one.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        // As in Unity, a new parent keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }

        // With no rotation, world and self space move alike.
        public void Translate(float x, float y, float z, Space relativeTo)
        {
            position = position + new Vector3(x, y, z);
        }
    }

    public class RectTransform : Transform
    {
    }

    public enum Space
    {
        World,
        Self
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
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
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

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }

        // Turns the direction toward the target's by at most maxRadiansDelta and moves its length
        // toward the target's by at most maxMagnitudeDelta.
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float currentLength = current.magnitude;
            float targetLength = target.magnitude;
            if (currentLength < 1e-6f || targetLength < 1e-6f)
            {
                Vector3 delta = target - current;
                float distance = delta.magnitude;
                return distance <= maxMagnitudeDelta ? target : current + delta * (maxMagnitudeDelta / distance);
            }
            Vector3 from = current * (1 / currentLength);
            Vector3 to = target * (1 / targetLength);
            float cos = Math.Clamp(from.x * to.x + from.y * to.y + from.z * to.z, -1f, 1f);
            // The unit vector at right angles to from, in the plane that turns it toward to.
            Vector3 side = to - from * cos;
            if (side.magnitude < 1e-6f)
            {
                side = Math.Abs(from.x) < 0.9f ? new Vector3(0, from.z, -from.y) : new Vector3(-from.z, 0, from.x);
            }
            side = side * (1 / side.magnitude);
            float turn = Math.Min(maxRadiansDelta, (float)Math.Acos(cos));
            float length = currentLength + Math.Clamp(targetLength - currentLength, -maxMagnitudeDelta, maxMagnitudeDelta);
            return (from * (float)Math.Cos(turn) + side * (float)Math.Sin(turn)) * length;
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float timeSinceLevelLoad { get; internal set; }
        internal static int frameCount;
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn");

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// Unity's persistentDataPath is read-only. Here a host may set it, and each read creates
        /// the folder if it does not exist.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            set { dataPath = value; }
        }

        // There is no browser: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return new AsyncOperation(name);
        }
    }

    public class AsyncOperation
    {
        readonly string level;
        readonly int begun = Time.frameCount;
        /// <summary>
        /// This starts false, so the scene switches only when a script sets allowSceneActivation.
        /// Unity's default is true.
        /// </summary>
        bool activation;

        internal AsyncOperation(string level)
        {
            this.level = level;
        }

        // There is no scene data to load: the load moves a tenth a frame and stops at 0.9, where
        // Unity waits for activation.
        public float progress => Math.Min(0.9f, (Time.frameCount - begun) / 10f);

        public bool allowSceneActivation
        {
            get { return activation; }
            set
            {
                activation = value;
                if (value)
                {
                    SceneManagement.SceneManager.active = level;
                }
            }
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
    }

    public class SpriteRenderer : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        bool sleeping;

        public void WakeUp()
        {
            sleeping = false;
        }

        public void Sleep()
        {
            sleeping = true;
        }

        public bool IsSleeping()
        {
            return sleeping;
        }
    }

    public static class Input
    {
        public static int touchCount => Host.Touches.Count;

        public static Touch GetTouch(int index)
        {
            return Host.Touches[index];
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public class Camera : Behaviour
    {
        // The Camera on the active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                GameObject camera = GameObject.scene.Find(go => go.activeSelf && go.tag == "MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }

        // With no projection, the screen point is taken as world x, y.
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    // A ray cast straight into the screen from its origin.
    public struct Ray
    {
        public Vector3 origin { get; set; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public class BoxCollider : Behaviour
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        // Hits the active BoxCollider whose box, round its object's position, holds the ray's x, y.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // Only the object's position and the box's size count. The ray's direction, any
            // collider center and the object's scale play no part, as they would in Unity.
            foreach (GameObject go in GameObject.scene.Where(go => go.activeSelf))
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                Vector3 position = go.transform.position;
                if (box != null && box.enabled && Math.Abs(ray.origin.x - position.x) <= box.size.x / 2 && Math.Abs(ray.origin.y - position.y) <= box.size.y / 2)
                {
                    hitInfo = new RaycastHit { transform = go.transform };
                    return true;
                }
            }
            hitInfo = default;
            return false;
        }
    }

    public static class GUI
    {
        // True when a click that the host handed in lies inside the Rect, once per click.
        public static bool Button(Rect position, string text)
        {
            int click = Host.Clicks.FindIndex(position.Contains);
            if (click < 0)
            {
                return false;
            }
            Host.Clicks.RemoveAt(click);
            return true;
        }
    }

    // Measured from the top-left corner of the screen.
    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; }
        public float y { get; }
        public float width { get; }
        public float height { get; }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    // Reads and writes public instance fields only, as Unity's does.
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(Fields(obj).ToDictionary(field => field.Name, field => field.GetValue(obj)));
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                foreach (FieldInfo field in Fields(objectToOverwrite))
                {
                    if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                    {
                        field.SetValue(objectToOverwrite, value.Deserialize(field.FieldType));
                    }
                }
            }
        }

        static FieldInfo[] Fields(object obj)
        {
            return obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        /// <summary>
        /// Any name is accepted and stored. Unity returns false for a parameter that the mixer has
        /// not exposed, while GetFloat here knows only values set through this method.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return values.TryGetValue(name, out value);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }
    }
}
