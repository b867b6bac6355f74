// Stand-in for the game engine (UnityEngine and the UI and netcode components it names): objects, components, coroutines and a simulated frame clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace UnityEngine
{
    public class Object { }

    public class GameObject : Object
    {
        public string Name;
        /// <summary>
        /// A plain flag with no hierarchy here: a child of an inactive object still counts as
        /// active, unlike Unity, where SetActive sets activeSelf and activeInHierarchy follows the
        /// parents.
        /// </summary>
        public bool Active = true;
        public Vector3 Position;
        public Vector3 Rotation;
        public GameObject Parent { get; private set; }
        public readonly List<GameObject> Children = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { Name = name; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetParent(GameObject parent)
        {
            Parent?.Children.Remove(this);
            Parent = parent;
            parent?.Children.Add(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive) => FindInChildren<T>(gameObject, includeInactive);

        static T FindInChildren<T>(GameObject target, bool includeInactive)
        {
            if (!target.Active && !includeInactive) return default;
            var found = target.GetComponent<T>();
            foreach (var child in target.Children)
            {
                if (found != null) break;
                found = FindInChildren<T>(child, includeInactive);
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(routine);
    }

    public class Coroutine
    {
        internal readonly IEnumerator Routine;
        internal object Awaited;
        public bool Done { get; internal set; }

        internal Coroutine(IEnumerator routine) { Routine = routine; }
    }

    /// <summary>
    /// The wait is measured on the simulated frame clock, FrameStep per frame, not on wall time as
    /// Unity's WaitForSecondsRealtime does.
    /// </summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float Seconds;
        internal double Until;

        public WaitForSecondsRealtime(float seconds) { Seconds = seconds; }
    }

    /// <summary>
    /// The frame loop that the host drives: each frame advances the simulated real-time clock by
    /// FrameStep, resumes every live coroutine whose wait is over, then runs the frame hooks.
    /// </summary>
    public static class Engine
    {
        public const double FrameStep = 0.05;
        static long frames;
        static readonly List<Coroutine> running = new List<Coroutine>();

        public static double Clock => frames * FrameStep;

        public static event Action FrameEnded;

        public static void Reset()
        {
            frames = 0;
            running.Clear();
            FrameEnded = null;
        }

        public static void Run(double seconds)
        {
            for (long end = frames + (long)Math.Round(seconds / FrameStep); frames < end;) Frame();
        }

        public static void Frame()
        {
            frames++;
            foreach (var coroutine in running.ToArray())
            {
                if (!coroutine.Done && IsOver(coroutine.Awaited)) Step(coroutine);
            }
            running.RemoveAll(coroutine => coroutine.Done);
            FrameEnded?.Invoke();
        }

        // A started coroutine runs at once up to its first yield.
        internal static Coroutine Start(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            Step(coroutine);
            if (!coroutine.Done) running.Add(coroutine);
            return coroutine;
        }

        // A stopped coroutine runs no further, also when it stops itself.
        internal static void Stop(Coroutine coroutine) => coroutine.Done = true;

        static bool IsOver(object awaited) => awaited switch
        {
            Coroutine other => other.Done,
            WaitForSecondsRealtime wait => Clock >= wait.Until - 1e-9,
            _ => true
        };

        static void Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.Routine.MoveNext()) coroutine.Done = true;
                if (coroutine.Done) return;
                coroutine.Awaited = coroutine.Routine.Current;
                if (coroutine.Awaited is WaitForSecondsRealtime wait) wait.Until = Clock + wait.Seconds;
            }
            catch (Exception e)
            {
                coroutine.Done = true;
                Debug.LogError($"{e.GetType().Name}: {e.Message}");
            }
        }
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

        /// <summary>
        /// Prints (r, g, b, a) with full precision, unlike Unity, whose Color.ToString gives
        /// RGBA(...) with three decimals.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"({r}, {g}, {b}, {a})");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Writes to standard output with an "Error: " prefix, where Unity records it in its log as
        /// an error entry.
        /// </summary>
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>
    /// Has no members here, unlike Unity's Mathf.
    /// </summary>
    public static class Mathf { }

    public enum LightShadows { None, Hard, Soft }

    public class Light : Component
    {
        public float range, intensity, shadowStrength, spotAngle;
        public Color color;
        public LightShadows shadows;
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : Component { }

    public class GraphicRaycaster : Component { }

    public class Text : Component { }
}

namespace Unity.Netcode
{
    public class NetworkObject : UnityEngine.Component { }
}
