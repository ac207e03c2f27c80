// Stand-in for the Unity engine's UnityEngine assembly, which is not rebuilt here. It holds only
// the members that the scripts in src/ and the example call; whatever runs the frames sets
// Time.deltaTime and loads the level that Application.LoadLevel asks for.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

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
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            Dispatch(methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            Dispatch(methodName, new[] { value });
        }

        // Calls the method of that name, taking these arguments, on every component that has one.
        void Dispatch(string methodName, object[] arguments)
        {
            bool received = false;
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null || method.GetParameters().Length != arguments.Length)
                    continue;
                method.Invoke(component, arguments);
                received = true;
            }
            if (!received)
                Console.Error.WriteLine($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Application
    {
        // The level that a script asked for and that is not loaded yet, or null.
        public static string requestedLevel { get; set; }

        public static void LoadLevel(string name)
        {
            requestedLevel = name;
        }
    }
}
