// Stand-in for the Unity engine: objects, components and behaviours, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a ? a : null, b ? b : null);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        internal GameObject Owner => this as GameObject ?? ((Component)this).gameObject;

        /// <summary>
        /// Unlike Unity, children are not copied, and cloned behaviours keep started set, so they
        /// get no Start.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
            {
                copy.Attach((Component)c.MemberwiseClone());
            }
            return copy as T;
        }

        /// <summary>
        /// Unlike Unity, which destroys at the end of the frame and takes the children too, this
        /// removes the object at once and leaves its children.
        /// </summary>
        public static void Destroy(Object o)
        {
            var go = o.Owner;
            var gone = o is GameObject ? go.components.ToList() : new List<Component> { (Component)o };
            foreach (var m in gone.OfType<MonoBehaviour>().Where(m => m.enabled && go.activeInHierarchy))
            {
                m.Call("OnDisable");
            }
            foreach (var c in gone)
            {
                c.destroyed = true;
                go.components.Remove(c);
            }
            if (o is GameObject)
            {
                go.destroyed = true;
                Engine.objects.Remove(go);
            }
        }

        public static void DontDestroyOnLoad(Object o) => o.Owner.kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only this object's behaviours get OnEnable or OnDisable; Unity sends them to its
        /// children too.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
            {
                foreach (var m in components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList())
                {
                    m.Call(value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// GetComponent&lt;Transform&gt;() gives null here, as the Transform is not in components;
        /// Unity returns it.
        /// </summary>
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m)
            {
                // Awake runs even on an inactive object here; Unity waits until the object is
                // first active.
                m.Call("Awake");
                if (m.enabled && activeInHierarchy)
                {
                    m.Call("OnEnable");
                }
            }
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var m in components.OfType<MonoBehaviour>().ToList())
            {
                m.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));

        public static void print(object message) => Debug.Log(message);

        // Engine messages are found by name, public or private; an exception is logged and the game goes on.
        internal void Call(string message, params object[] args)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
        public void SetParent(Transform p) => parent = p;
    }
}
