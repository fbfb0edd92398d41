/*
 * Stand-in for the Unity engine's scripting classes: only the members that src/ calls, done plainly.
 * Logs, scene loads, opened addresses and quitting are written to standard output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object
        {
            // Inactive objects are searched too here, while Unity's FindObjectOfType skips them.
            return Engine.Objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        public static implicit operator bool(Object o) { return o != null; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = gameObject.components.OfType<T>().ToList();
            foreach (var child in transform.children)
                if (includeInactive || child.gameObject.activeSelf)
                    found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            return found.ToArray();
        }

        public override string ToString() { return gameObject.name + " (" + GetType().FullName + ")"; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even when the object is inactive; Unity waits until the object is
            // first activated.
            Engine.Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// The Transform is not kept in components, so GetComponent&lt;Transform&gt;() gives null
        /// here, unlike Unity, which returns the transform.
        /// </summary>
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>The host's view of the components on this object.</summary>
        public IReadOnlyList<Component> Components { get { return components; } }
    }

    public class Transform : Component
    {
        Transform mParent;
        public List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return mParent; }
            // A null parent throws here, while Unity makes the object a root; an earlier parent
            // also keeps this transform in its children.
            set { mParent = value; value.children.Add(this); }
        }

        public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer, WindowsEditor, OSXEditor, LinuxEditor }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Engine.Platform; } }

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            Engine.Quitting = true;
        }

        public static void OpenURL(string url) { Console.WriteLine("[open] " + url); }
    }

    public enum KeyCode { None, Escape, Home, Space }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        public static int touchCount { get { return Engine.Touching ? 1 : 0; } }

        public static Touch GetTouch(int index) { return new Touch { phase = TouchPhase.Began }; }

        public static bool GetKey(KeyCode key) { return key != KeyCode.None && key == Engine.Key; }

        public static bool GetKeyDown(KeyCode key) { return GetKey(key); }

        public static bool GetKeyDown(string name) { return Engine.Key != KeyCode.None && Engine.Key.ToString().ToLower() == name; }
    }

    public static class Time
    {
        public static float time { get { return Engine.FrameCount / (float)Engine.FramesPerSecond; } }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string scene;
        int frames;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Progress rises over three frames to 0.9, then the scene activates once allowed.</summary>
        internal void Advance()
        {
            if (progress == 0.9f && allowSceneActivation)
            {
                progress = 1;
                isDone = true;
                Engine.Loads.Remove(this);
                SceneManagement.SceneManager.LoadScene(scene);
            }
            else if (progress < 0.9f)
                progress = ++frames == 3 ? 0.9f : frames * 0.3f;
        }
    }

    public static class PlayerPrefs
    {
        public static string GetString(string key) { return Engine.Prefs.TryGetValue(key, out var value) ? value : ""; }

        public static void SetString(string key, string value) { Engine.Prefs[key] = value; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The host's view of the clips that are playing.</summary>
        public HashSet<string> Playing = new HashSet<string>();

        public void Play(string animation) { Playing.Add(animation); }

        public void Stop(string name) { Playing.Remove(name); }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Playing lasts until Stop here; Unity's AudioSource stops by itself at the end of a
        /// non-looping clip.
        /// </summary>
        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Behaviour { }

    public class Collider : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // Only the name is recorded and no object is removed, while Unity unloads the current
            // scene's objects.
            Engine.LoadedScene = sceneName;
            Console.WriteLine("[scene] " + sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var operation = new AsyncOperation { scene = sceneName };
            Engine.Loads.Add(operation);
            return operation;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) { listeners += call; }

        public void Invoke() { listeners?.Invoke(); }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Text : Behaviour { }

    public class Image : Behaviour { }

    public class Slider : Behaviour
    {
        public float value;
    }
}
