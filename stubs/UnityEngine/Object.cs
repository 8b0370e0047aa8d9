/*
 * Plain stand-in for the Unity engine: objects, components and behaviours. Nothing is rendered and
 * no scene is loaded; Host runs the frames and finds the messages by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
            copy.components.Clear();
            foreach (Component component in original.components)
            {
                // A new component with the original's public fields, as Unity copies what it serializes.
                Component clone = (Component)Activator.CreateInstance(component.GetType());
                // Only public fields are copied here; Unity also copies private fields marked
                // SerializeField, and the object's children.
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (!field.IsInitOnly)
                    {
                        field.SetValue(clone, field.GetValue(component));
                    }
                }
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate here, while Unity destroys at the end of the frame; a
            // destroyed component also stays in its object's list, so GetComponent still returns
            // it.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                Host.scene.Remove(gameObject);
                gameObject.components.ForEach(component => component.destroyed = true);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public int layer;

        public GameObject(string name = "")
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        /// <summary>Calls methodName on every MonoBehaviour here, as triggers and animation events do.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no behaviour has a method for does nothing here; Unity logs an error
            // when a message has no receiver.
            components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => behaviour.Call(methodName, value));
        }

        void Wake()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (activeSelf && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector2 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Host.Step(this, routine);

        public void StopAllCoroutines() => Host.pending.RemoveAll(wait => wait.owner == this && wait.coroutine);

        public void Invoke(string methodName, float time) => Host.Schedule(this, false, time, () => Call(methodName));

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}
