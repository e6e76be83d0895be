// A plain stand-in for the Unity engine's objects: GameObjects and their components.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns; converts to false once destroyed.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>
        /// Copies a GameObject into the loaded scene: same name and active state, with member-wise
        /// copies of its components, whose Start runs anew.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            foreach (Component component in original.components.Skip(1))
            {
                if (copy.Add((Component)component.MemberwiseClone()) is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    /// <summary>
    /// An object of the loaded scene, holding its components.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            SceneManager.sceneObjects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Add(new T());
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// The first active object of the loaded scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return SceneManager.sceneObjects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal void Destroy()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// A GameObject's place; every GameObject has one.
    /// </summary>
    public class Transform : Component
    {
    }

    /// <summary>
    /// A waiting time that a coroutine yields.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
