// Stand-in for the Unity engine: game objects, their components and transforms, and the current scene.
using System.Collections.Generic;
using System.Reflection;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
    public class GameObject
    {
        /// <summary>
        /// The current scene's objects in creation order; Clear() begins a new scene.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string name;
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform replacement)
            {
                components.Remove(transform);
                transform = replacement;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

        /// <summary>
        /// Calls the named parameterless method, public or not, on each component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, System.Type.EmptyTypes)
                    ?.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        private Quaternion rotation = Quaternion.Identity;
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Turns by the Euler angles in degrees about the object's own axes: z, then x, then y.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            rotation *= Quaternion.CreateFromYawPitchRoll(eulers.y * Mathf.Deg2Rad, eulers.x * Mathf.Deg2Rad, eulers.z * Mathf.Deg2Rad);
        }

        /// <summary>
        /// Turns about a world axis by an angle in radians.
        /// </summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle) * rotation;
        }

        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                return new Vector3(
                    Degrees(System.Math.Asin(System.Math.Clamp(2.0 * (q.W * q.X - q.Y * q.Z), -1.0, 1.0))),
                    Degrees(System.Math.Atan2(2.0 * (q.X * q.Z + q.W * q.Y), 1.0 - 2.0 * (q.X * q.X + q.Y * q.Y))),
                    Degrees(System.Math.Atan2(2.0 * (q.X * q.Y + q.W * q.Z), 1.0 - 2.0 * (q.X * q.X + q.Z * q.Z))));
            }
        }

        private static float Degrees(double radians)
        {
            float degrees = (float)(radians * 180.0 / System.Math.PI);
            return (degrees % 360f + 360f) % 360f;
        }
    }

    /// <summary>
    /// A UI element on an overlay canvas: its position is where its pivot sits on the screen, in pixels.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, pivot, anchoredPosition;
    }
}
