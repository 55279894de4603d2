// Stand-in for the Unity engine (UnityEngine): objects, components and their life cycle, kept in memory
// with no scene files, rendering or editor. Host.cs runs their frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, destroyCalled;

        static bool IsNull(Object obj) => (object)obj == null || obj.destroyed;

        public static implicit operator bool(Object exists) => !IsNull(exists);

        public static bool operator ==(Object x, Object y) =>
            (object)x == null || (object)y == null ? IsNull(x) && IsNull(y) : ReferenceEquals(x, y);

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other) => other is Object obj && this == obj;

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            if (obj)
            {
                Host.Destroy(obj);
            }
        }

        /// <summary>
        /// A component argument fails the cast and throws here, whereas Unity also accepts a
        /// component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        /// <summary>
        /// Only GameObjects can be copied here; a component original fails the cast, whereas Unity
        /// copies the component's whole GameObject.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object =>
            Instantiate(original, ((GameObject)(Object)original).transform.position, ((GameObject)(Object)original).transform.rotation);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)(Object)Host.Copy((GameObject)(Object)original, position, rotation);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool active = true, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
            {
                Host.objects.Add(this);
            }
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
            Host.Awake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(obj => obj.name == name && obj.active);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulers) => rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulers));
    }
}
