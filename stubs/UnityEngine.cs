// Plain stand-in for the Unity engine, which can't run here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        public static void Destroy(Object obj)
        {
            // This marks the object destroyed at once, so it tests false right away, while Unity
            // destroys it only after the current Update loop.
            obj.destroyed = true;
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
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

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                // A message with no receiver is silently ignored here, while Unity logs an error
                // by default.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class MonoBehaviour : Component { }

    public static class Time
    {
        public static float deltaTime;
    }

    public class Animator : Component
    {
        public string state;
        public Dictionary<string, float> floats = new();

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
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

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { }

    public class Image : MonoBehaviour
    {
        public float fillAmount;
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement { }
