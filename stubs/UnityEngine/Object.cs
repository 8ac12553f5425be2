// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only the members that src/, example/ and tests/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in Engine.Objects)
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.GetComponents<Component>())
                    {
                        if (type.IsInstanceOfType(component))
                            return component;
                    }
                }
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target is Component component ? component.gameObject : (GameObject)target;
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;
        internal bool kept;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = new Transform(this);
            Engine.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return this.active; }
        }

        public bool activeInHierarchy
        {
            get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // This stub sends no OnEnable or OnDisable, unlike Unity.
            this.active = value;
        }

        /// <summary>Finds an object of that name that is active in the hierarchy.</summary>
        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = this.name;
            this.components.Add(component);
            // This stub runs Awake at once, even on a hidden object; Unity waits until the object
            // becomes active.
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return this.components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in this.components.ToArray())
                Engine.Call(component, methodName);
        }
    }

    public class Transform
    {
        private readonly List<Transform> children = new List<Transform>();
        public readonly GameObject gameObject;
        public Transform parent;

        public Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public int childCount
        {
            get { return this.children.Count; }
        }

        public Transform GetChild(int index)
        {
            return this.children[index];
        }

        public void SetParent(Transform newParent)
        {
            if (this.parent != null)
                this.parent.children.Remove(this);
            this.parent = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the coroutine through to its end at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unity instead pauses the coroutine at each yield and resumes it on later frames.
            while (routine.MoveNext())
            {
            }
        }
    }
}
