// A stand-in for the Unity engine: the members the scripts call, doing their work plainly,
// and the least that a host needs to play the engine's part. No physics, rendering or clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Here Destroy only deactivates, and it casts to GameObject, so passing a component
        /// throws; Unity removes the given object or component after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).SetActive(false);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // Calls the method on each behaviour of an active object; "Update" also resumes their coroutines.
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf)
                return;
            foreach (Component component in components.ToArray())
            {
                IEnumerator[] running = component is MonoBehaviour behaviour ? behaviour.coroutines.ToArray() : new IEnumerator[0];
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A method that no component has is skipped silently here, while Unity's default
                // SendMessage options log an error when there is no receiver.
                if (method != null)
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
                if (methodName == "Update")
                {
                    foreach (IEnumerator routine in running)
                    {
                        if (!routine.MoveNext())
                            ((MonoBehaviour)component).coroutines.Remove(routine);
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Moves along world axes, whereas Unity's Translate defaults to the object's own rotated
        /// axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        /// <summary>
        /// Angles add up without wrapping and can pass 360, while Unity keeps eulerAngles between 0
        /// and 360.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public enum KeyCode
    {
        A,
        D,
        E
    }

    // The host holds keys and puts touches on the screen.
    public static class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount { get { return touches.Count; } }

        public static bool GetKey(KeyCode key)
        {
            return heldKeys.Contains(key);
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public static class Screen
    {
        public static int width;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        /// <summary>
        /// Only raises quitting and nothing stops, so the host checks its own flag; a Unity build
        /// closes.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class ScreenCapture
    {
        // Nothing renders here, so each screenshot is a blank 1x1 PNG.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
        }
    }

    /// <summary>
    /// Values live in memory for one process; Unity saves them to disk.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    // With no clock, a coroutine waiting here is resumed on the next frame.
    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class Random
    {
    }
}
