// Stands in for Unity's player loop, Time and Input. The host drives it one frame at a time:
// Awake when a behaviour's object is active in the hierarchy, Start once before its first Update,
// Update each frame while active and enabled, then the coroutines. Reset is never called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        // Begins again from an empty world, so that a new load runs none of the old objects.
        public static void Clear()
        {
            objects.Clear();
            Time.timeScale = 1f;
            Input.axes.Clear();
        }

        public static void Run(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            MonoBehaviour[] behaviours = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.isActiveAndEnabled))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.isActiveAndEnabled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.AdvanceCoroutines();
            }
            Input.axes.Clear();
        }

        internal static void Refresh()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
                {
                    if (!gameObject.activeInHierarchy)
                    {
                        behaviour.coroutines.Clear();
                    }
                    else if (!behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        Call(behaviour, "Awake");
                    }
                }
            }
        }

        // Finds the method by name, private too, as Unity does, and calls it when the behaviour has it.
        internal static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                ((Action)method.CreateDelegate(typeof(Action), behaviour))();
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;

        // The frame's length times timeScale, so scaled timers stand still while timeScale is 0.
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        // Set by the host for the next frame only.
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}
