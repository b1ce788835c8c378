// Stand-in for the Unity engine: Object, GameObject, Component, MonoBehaviour, Transform and RectTransform.
// Written from the game's calls; the hierarchy, activation and Instantiate do their real work through PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a GameObject is copied in this stub. Unity also accepts a component, copies its
        /// object and returns the copy's component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)PlayerLoop.Clone(original as GameObject);
        }

        // The first behaviour of that type on an active object.
        public static T FindObjectOfType<T>() where T : Object
        {
            return PlayerLoop.Behaviours().OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This stub ignores a component passed here and destroys a game object at once. Unity also
        /// removes components and waits for the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                PlayerLoop.Destroy(go);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parentObject;
        internal bool destroyed;
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, whereas Unity gives a new GameObject
            // a plain Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            PlayerLoop.roots.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (parentObject == null || parentObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                PlayerLoop.Refresh(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.RequiredType) == null)
                {
                    AddComponent(required.RequiredType);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            PlayerLoop.FillSerializedDefaults(component);
            PlayerLoop.Refresh(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject?.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool enabledState;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Transform parent => gameObject.parentObject?.transform;

        public int childCount => gameObject.children.Count;

        public Transform GetChild(int index)
        {
            return gameObject.children[index].transform;
        }

        public void SetParent(Transform newParent)
        {
            PlayerLoop.SetParent(gameObject, newParent?.gameObject);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Sprite : Object
    {
    }
}
