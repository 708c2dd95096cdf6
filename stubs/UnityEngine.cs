// Stands in for the Unity engine (namespace UnityEngine): only the members that src/ and example/ call.
// It draws nothing and finds no contacts; example/ plays the frames and reports keys and contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        float x, y, z, w;

        Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Degrees; the turn about z comes first, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);

        static Quaternion Turn(float ax, float ay, float az, float degrees)
        {
            float half = degrees * MathF.PI / 360;
            return new Quaternion(ax * MathF.Sin(half), ay * MathF.Sin(half), az * MathF.Sin(half), MathF.Cos(half));
        }

        // b is applied first, then a.
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // The angles that Euler takes, read back from the rotation matrix, in degrees 0..360.
        internal Vector3 eulerAngles => new Vector3(
            Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
            Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
            Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

        static float Degrees(float radians)
        {
            float degrees = radians * 180 / MathF.PI;
            return (degrees % 360 + 360) % 360;
        }
    }

    public enum Space { World, Self }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// A plain field that SetParent never touches, so a child keeps its own position when its
        /// parent moves; in Unity, position is a world-space property that follows the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Only adds this transform to the parent's list: it is never taken out of an earlier
        /// parent's list and keeps no link to its parent, unlike Unity, where SetParent moves the
        /// child from its old parent to the new one.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z, Space.Self);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            var turn = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type componentType) => Add((Component)Activator.CreateInstance(componentType));

        Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
                if (component is T found) return found;
            return default;
        }

        // Calls the method of that name, public or not, on each component that has one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                // A name that no component has is passed over in silence here, while Unity's
                // SendMessage by default logs an error when nothing receives the message.
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        // A copy with copies of the components and their field values, put in the scene.
        internal GameObject Clone()
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            // Only the components are copied, not the children; Unity's Instantiate also copies
            // the object's children.
            foreach (var component in components) copy.Add(component.Copy());
            SceneManager.MoveGameObjectToScene(copy, SceneManager.GetActiveScene());
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public static GameObject Instantiate(GameObject original) => original.Clone();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = original.Clone();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    // The ground is the plane y = 0: a move that would end below it stops on it.
    public class CharacterController : Component
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            var position = transform.position + motion;
            isGrounded = position.y <= 0;
            if (isGrounded) position.y = 0;
            transform.position = position;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }

        public static float time { get; private set; }

        // Starts a frame that lasts the seconds given.
        public static void Advance(float seconds)
        {
            deltaTime = seconds;
            time += seconds;
        }
    }

    public enum KeyCode { Space, R }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

        // The keys held on this frame, by name; those not held on the frame before go down on it.
        public static void Hold(params string[] keys)
        {
            down = new HashSet<string>(keys);
            down.ExceptWith(held);
            held = new HashSet<string>(keys);
        }

        /// <summary>
        /// An unknown key name gives false here; Unity throws an ArgumentException for it.
        /// </summary>
        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKey(KeyCode key) => GetKey(Name(key));

        public static bool GetKeyDown(string name) => down.Contains(name);

        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));

        static string Name(KeyCode key) => key.ToString().ToLowerInvariant();
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        // Both ends are included.
        public static float Range(float minInclusive, float maxInclusive) =>
            (float)(minInclusive + source.Next() / (double)(int.MaxValue - 1) * (maxInclusive - minInclusive));

        // The maximum is excluded; a maximum below the minimum counts down from the minimum.
        public static int Range(int minInclusive, int maxExclusive) =>
            minInclusive + (int)(source.NextDouble() * (maxExclusive - minInclusive));
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float Sin(float f) => MathF.Sin(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
