// Stand-in for the Unity engine (namespace UnityEngine): not the engine, only the types and
// members that this project's code calls, plus the frame loop that the host's part drives.
// Time is simulated: a frame is 0.1 s and never follows the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.Objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public IEnumerable<Component> Components => components;

        public void SetActive(bool value)
        {
            activeSelf = value;
            foreach (var component in components.ToList())
                Awake(component);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Awake(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        private void Awake(Component component)
        {
            if (!activeSelf || component.awoken)
                return;
            component.awoken = true;
            PlayerLoop.Call(component, "Awake");
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        public GameObject gameObject { get; internal set; }
        public new string name => gameObject.name;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !gameObject.activeSelf)
                return default;
            var own = GetComponent<T>();
            if (own != null)
                return own;
            foreach (var child in transform.children)
            {
                var found = child.GetComponentInChildren<T>(includeInactive);
                if (found != null)
                    return found;
            }
            return default;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// This stub starts the routine even on an inactive object and never ties it to this
        /// component; Unity refuses to start a coroutine on an inactive object and stops a
        /// component's coroutines when its object is deactivated.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.Start(routine);
    }

    public sealed class Coroutine
    {
        internal IEnumerator Routine;
        internal object Waiting;
        internal double ResumeAt;
        internal double SteppedAt = -1;
        internal List<Coroutine> Waiters = new List<Coroutine>();
        internal bool Done;
    }

    public class WaitForSecondsRealtime
    {
        public readonly float Seconds;

        public WaitForSecondsRealtime(float time)
        {
            Seconds = time;
        }
    }

    /// <summary>
    /// The frame loop that the engine runs and the host drives: simulated time, coroutines,
    /// Update, and where the stand-ins report what happened.
    /// </summary>
    public static class PlayerLoop
    {
        public const double FrameSeconds = 0.1;
        private static readonly List<Coroutine> running = new List<Coroutine>();
        internal static readonly List<GameObject> Objects = new List<GameObject>();

        public static double Time { get; private set; }
        public static TextWriter Out { get; set; } = Console.Out;

        public static void Reset()
        {
            running.Clear();
            Objects.Clear();
            Time = 0;
        }

        public static void Report(string message) =>
            Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:0.0} s] {1}", Time, message));

        public static Coroutine Start(IEnumerator routine)
        {
            var coroutine = new Coroutine { Routine = routine };
            running.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Each frame here resumes coroutines before any Update; in Unity, coroutines that yielded
        /// null resume after all Update calls of the frame.
        /// </summary>
        public static void RunFrame()
        {
            Time = Math.Round(Time + FrameSeconds, 6);
            foreach (var coroutine in running.ToList())
            {
                if (coroutine.Done || coroutine.Waiting is Coroutine || coroutine.SteppedAt == Time)
                    continue;
                if (coroutine.Waiting is WaitForSecondsRealtime && Time + 1e-6 < coroutine.ResumeAt)
                    continue;
                Step(coroutine);
            }
            // Only activeSelf is checked, and any component with an Update method gets it; Unity
            // also needs the object active in the hierarchy and the behaviour enabled.
            foreach (var gameObject in Objects.Where(o => o.activeSelf).ToList())
                foreach (var component in gameObject.Components.ToList())
                    Call(component, "Update");
        }

        public static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null)?.Invoke(target, null);

        private static void Step(Coroutine coroutine)
        {
            coroutine.SteppedAt = Time;
            bool more;
            try
            {
                more = coroutine.Routine.MoveNext();
            }
            catch (Exception exception)
            {
                Debug.LogError((exception.InnerException ?? exception).Message);
                more = false;
            }
            if (!more)
            {
                Finish(coroutine);
                return;
            }
            var current = coroutine.Routine.Current;
            if (current is IEnumerator nested)
                current = Start(nested);
            coroutine.Waiting = current;
            if (current is Coroutine other)
            {
                if (other.Done)
                    Step(coroutine);
                else
                    other.Waiters.Add(coroutine);
            }
            else if (current is WaitForSecondsRealtime wait)
                coroutine.ResumeAt = Time + wait.Seconds;
        }

        private static void Finish(Coroutine coroutine)
        {
            coroutine.Done = true;
            running.Remove(coroutine);
            foreach (var waiter in coroutine.Waiters)
                Step(waiter);
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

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

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.TransformPoint(localPosition);
            // Setting a child's world position here only subtracts the parent's position; Unity
            // also undoes the parent's rotation and scale.
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 TransformPoint(Vector3 point) =>
            position + rotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
    }

    public enum CollisionDetectionMode
    {
        Discrete,
        Continuous
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public CollisionDetectionMode collisionDetectionMode;
    }

    public static class Gizmos
    {
        public static Color color;

        /// <summary>
        /// Draws nothing and prints a line instead; Unity draws the sphere in the editor's scene
        /// view.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) =>
            PlayerLoop.Report($"gizmo: wire sphere {color}, radius {radius.ToString(CultureInfo.InvariantCulture)}, at {center}");
    }

    public static class Debug
    {
        public static void Log(object message) => PlayerLoop.Report(message?.ToString());

        public static void LogError(object message) => PlayerLoop.Report("error: " + message);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color magenta => new Color(1f, 0f, 1f, 1f);

        /// <summary>
        /// Prints each channel in its shortest form; Unity's Color prints a fixed number of
        /// decimals.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
    }

    public struct Vector2
    {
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

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 one => new Vector3(1f, 1f, 1f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var half = angle * Math.PI / 360.0;
            var s = (float)Math.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }
    }

    public class SerializeField : Attribute
    {
    }
}
