// Stand-in for the Unity engine's objects: GameObject, its components and the messages the engine
// sends them (Start, Update, OnLevelWasLoaded), found by name as the engine does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only null gives false here; in Unity a destroyed object also tests false.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;

        // Takes effect at the end of the frame, children included.
        public static void Destroy(GameObject obj) => obj.destroyed = true;

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; }

        public static GameObject Find(string name) => all.Find(o => o.name == name);

        public T GetComponent<T>() where T : Component => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>
        /// No Awake or OnEnable is sent here; Unity calls them as the component is added.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method that no component has is ignored here; Unity's SendMessage, by default, logs an
        /// error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
                component.Message(methodName);
        }

        // True when this object or one of its parents passes the test.
        internal bool Up(System.Func<GameObject, bool> test)
        {
            for (var t = transform; t != null; t = t.parent)
                if (test(t.gameObject))
                    return true;
            return false;
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public override string ToString() => gameObject.name;

        internal void Message(string name, params object[] args) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                args.Select(a => a.GetType()).ToArray())?.Invoke(this, args);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        // Turns forward (0, 0, 1) toward the point, keeping world up.
        public void LookAt(Vector3 worldPosition)
        {
            float x = worldPosition.x - position.x, y = worldPosition.y - position.y, z = worldPosition.z - position.z;
            var yaw = System.MathF.Atan2(x, z) * 180 / System.MathF.PI;
            var pitch = -System.MathF.Atan2(y, System.MathF.Sqrt(x * x + z * z)) * 180 / System.MathF.PI;
            rotation = Quaternion.AngleAxis(yaw, Vector3.up) * Quaternion.AngleAxis(pitch, new Vector3(1, 0, 0));
        }
    }

    public class Camera : Component
    {
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>
        /// This returns the first camera of any kind; Unity's Camera.main is the first enabled
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();
    }

    public class Animator : Component
    {
        public void SetTrigger(string name) => System.Console.WriteLine(gameObject.name + ": animator trigger " + name);
    }

    public class ExecuteInEditMode : System.Attribute
    {
    }
}
