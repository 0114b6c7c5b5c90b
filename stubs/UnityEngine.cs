// Stand-in for the Unity engine, which can't run here and is not rebuilt: only the members that the
// scripts, the tests and the example call. The host (a test or the example) builds the scene, sets
// Input's axes and sends Start and Update with GameObject.SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);

        public static float Angle(Vector2 from, Vector2 to) => Vector3.Angle(from, to);

        public static Vector2 operator *(float d, Vector2 a) => new Vector2(d * a.x, d * a.y);
        /// <summary>
        /// This is an exact comparison here, unlike Unity, which counts nearly equal vectors as
        /// equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

        public static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static float Angle(Vector3 from, Vector3 to)
        {
            float lengths = Length(from) * Length(to);
            if (lengths == 0)
            {
                return 0;
            }
            float cos = Math.Clamp(Dot(from, to) / lengths, -1, 1);
            return (float)(Math.Acos(cos) * 180 / Math.PI);
        }

        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        internal static float Length(Vector3 a) => (float)Math.Sqrt(Dot(a, a));

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sign(float f) => f >= 0 ? 1 : -1;
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        // Set by the host for each frame, by axis name.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis the host never set gives 0 here, unlike Unity, which throws for an axis missing
        /// from its input settings.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        // Screen units are world units here.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Transform
    {
        public Vector3 position;
        private Vector3 _up;

        public Vector3 up
        {
            get => _up;
            // This only stores the vector scaled to length 1, or zero, while Unity rotates the
            // transform to point that way.
            set
            {
                float length = Vector3.Length(value);
                _up = length == 0 ? Vector3.zero : new Vector3(value.x / length, value.y / length, value.z / length);
            }
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour
        {
            // No Awake is sent here, unlike Unity, whose AddComponent runs it at once.
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour.all.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                // A component without the method is skipped silently, while Unity logs an error
                // when nothing receives the message.
                component.GetType().GetMethod(methodName, flags, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public class MonoBehaviour
    {
        internal static readonly List<MonoBehaviour> all = new List<MonoBehaviour>();

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public static T FindObjectOfType<T>() where T : MonoBehaviour => all.OfType<T>().FirstOrDefault();
    }
}
