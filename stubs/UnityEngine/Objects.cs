// A stand-in for the Unity engine: scene objects, components and their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A copy of original in the loaded scene, named NAME(Clone), with copies of its components'
        /// field values, at position. The copy's Awake runs at once.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in original.components)
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType());
                for (Type t = component.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(clone, field.GetValue(component));
                    }
                }
                copy.Attach(clone);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// A new object joins the loaded scene; a prefab (inScene false) stays outside it, so Find
        /// and the frame loop never see it.
        /// </summary>
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            if (inScene)
            {
                SceneManager.objects.Add(this);
            }
        }

        public GameObject gameObject => this;

        /// <summary>
        /// An active object of the loaded scene with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return SceneManager.objects.Find(go => go.activeSelf && go.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && !SceneManager.building && SceneManager.objects.Contains(this))
            {
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        behaviour.Send("Awake");
                    }
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each of this object's behaviours.
        /// </summary>
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Send(methodName, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }

        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
