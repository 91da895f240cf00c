// Stand-in for the Unity engine: objects, components and the scene they live in. Only what the
// app's scripts, example/ and the tests use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Makes an active copy of the original's object, with its tag and copies of its components,
        /// and gives back the copy of what was passed in.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components.Skip(1))
            {
                copy.components.Add(component.CloneFor(copy));
            }
            if (original is GameObject)
            {
                return (T)(Object)copy;
            }
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        /// <summary>
        /// Takes a GameObject, with its children, out of the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject target)
            {
                foreach (Transform child in target.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                target.transform.SetParent(null);
                GameObject.scene.Remove(target);
            }
        }

        /// <summary>
        /// The components of type T on objects active in the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public sealed class GameObject : Object
    {
        // Every object in the scene, in the order they were made.
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            // As in the engine, only components and interfaces can be asked for.
            if (!typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface)
            {
                throw new ArgumentException(typeof(T).Name + " is not a component");
            }
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }
}
