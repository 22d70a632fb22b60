// A stand-in for the Unity engine: objects, components and coroutines, plainly, with no scene
// files, no rendering and no frame loop. The host calls SendMessage where the engine would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            Object copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            Console.WriteLine("instantiated " + copy.name);
            return copy;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool shown = true;

        public GameObject(string name) { this.name = name; }

        public bool active
        {
            get { return shown; }
            set { if (shown != value) Console.WriteLine(name + (value ? " shown" : " hidden")); shown = value; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return null;
        }

        // Calls the public method of that name, with no arguments, on every component that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
                component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
    }

    public class MonoBehaviour : Component
    {
        // Runs the coroutine through to its end at once: a wait only yields.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }
}
