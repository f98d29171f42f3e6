// A plain stand-in for the Unity engine, which is not rebuilt and can't run here: only the members
// that the scripts, the start and the tests call, each doing its work in its plainest form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }
        public void SetActive(bool value)
        {
            activeSelf = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        // Calls the method of that name, public or private, on each component, as the engine does.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
                    received = true;
                }
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 eulerAngles;

        // Turns by angle degrees about the axis, each angle kept within 0 to 360.
        public void Rotate(Vector3 axis, float angle)
        {
            eulerAngles = new Vector3(Turn(eulerAngles.x + axis.x * angle), Turn(eulerAngles.y + axis.y * angle),
                Turn(eulerAngles.z + axis.z * angle));
        }
        static float Turn(float angle)
        {
            return (angle % 360f + 360f) % 360f;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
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
    }

    public static class Time
    {
        public static float timeScale = 1f;
        // One frame's time, 0.02 s, scaled: 0 while the game is paused.
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    // Kept in PlayerPrefs.txt in the working folder, one key=value line each, so that what is saved
    // stays between starts.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }
        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
        static void Save()
        {
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // There is no browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public int buildIndex;
    }

    // Each load makes a new Scene, so that the start sees a scene loaded again too.
    public static class SceneManager
    {
        static Scene active = new Scene();

        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene { buildIndex = sceneBuildIndex };
        }
        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
