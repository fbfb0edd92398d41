/*
 * Stand-in for the Unity engine's running part, as plain as it can be. One Frame calls Start once
 * on each behaviour that has not started, delivers that frame's input, calls Update, resumes the
 * coroutines and advances the scene loads; Time.time grows by a fixed step each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const int FramesPerSecond = 10;
        public static int FrameCount;
        public static KeyCode Key;
        public static bool Touching;
        public static string LoadedScene;
        public static bool Quitting;
        public static RuntimePlatform Platform;
        internal static List<GameObject> Objects;
        internal static List<Behaviour> Started;
        internal static List<(IEnumerator routine, float resumeAt, int frame)> Coroutines;
        internal static List<AsyncOperation> Loads;
        internal static Dictionary<string, string> Prefs;

        static Engine() { Reset(); }

        public static void Reset()
        {
            FrameCount = 0;
            Key = KeyCode.None;
            Touching = false;
            LoadedScene = null;
            Quitting = false;
            Platform = RuntimePlatform.LinuxPlayer;
            Objects = new List<GameObject>();
            Started = new List<Behaviour>();
            Coroutines = new List<(IEnumerator, float, int)>();
            Loads = new List<AsyncOperation>();
            Prefs = new Dictionary<string, string>();
        }

        /// <summary>Runs one frame whose input is the given call, key held and touch.</summary>
        public static void Frame(Action input = null, KeyCode key = KeyCode.None, bool touch = false)
        {
            Key = key;
            Touching = touch;
            foreach (var behaviour in Running())
                if (!Started.Contains(behaviour))
                {
                    Started.Add(behaviour);
                    // Awake is never called here, unlike Unity, which calls Awake on each script
                    // before its Start; so the Awake of VuforiaAbstractBehaviour never runs under
                    // this stub, and Start comes in the same frame as the first Update.
                    Call(behaviour, "Start");
                }
            input?.Invoke();
            foreach (var behaviour in Running())
                if (Started.Contains(behaviour))
                    Call(behaviour, "Update");
            foreach (var coroutine in Coroutines.ToArray())
                if (coroutine.frame < FrameCount && Time.time >= coroutine.resumeAt)
                {
                    Coroutines.Remove(coroutine);
                    Resume(coroutine.routine);
                }
            foreach (var load in Loads.ToArray())
                load.Advance();
            Key = KeyCode.None;
            Touching = false;
            FrameCount++;
        }

        internal static void Resume(IEnumerator routine)
        {
            // Any value yielded other than WaitForSeconds, such as an AsyncOperation, only waits
            // until the next frame here, unlike Unity, which holds the coroutine until that
            // operation is done.
            if (routine.MoveNext())
                Coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), FrameCount));
        }

        internal static void Call(Component component, string method)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
        }

        static List<Behaviour> Running()
        {
            var running = new List<Behaviour>();
            foreach (var gameObject in Objects.ToArray())
                if (gameObject.activeSelf)
                    foreach (var component in gameObject.components)
                        if (component is MonoBehaviour behaviour && behaviour.enabled)
                            running.Add(behaviour);
            return running;
        }
    }
}
