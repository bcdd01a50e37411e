// Stand-in for Unity's object model (Object, GameObject, Component, Transform, MonoBehaviour,
// ScriptableObject): only what the game's scripts and the example call, so they run without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> live = new List<Object>();
        internal bool destroyed;

        public string name { get; set; }

        public Object()
        {
            live.Add(this);
        }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.DestroyAfter(obj, t);
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            return live.OfType<T>().Where(o => includeInactive || Engine.IsActive(o)).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // This only sets the flag; Unity would also call OnEnable or OnDisable on the object's
            // behaviours, which this stub never does.
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            // This only attaches the component; Unity would run Awake at once on an active object,
            // while here Awake waits for the next Engine frame.
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>Depth first over this object and its active children, as Unity searches.</summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
                return default;
            var own = GetComponent<T>();
            return own != null ? own : transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        /// <summary>Calls the method on every behaviour of this object that has one.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in GetComponents<MonoBehaviour>())
                Engine.Send(behaviour, methodName);
        }

        public static GameObject Find(string name)
        {
            return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.Run(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.Stop(routine.routine);
        }
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            // Unity calls Awake and OnEnable on a new ScriptableObject; this stub only constructs
            // it.
            return Activator.CreateInstance<T>();
        }
    }
}
