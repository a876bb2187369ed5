// Stand-in for the Unity engine (not Unity's code): the object model. GameObjects with a name, a
// Transform, an active flag and their components in the order added.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
            {
                return go.CloneInto(null) as T;
            }
            // In this stub a component is copied alone, field by field; Unity, given a component,
            // clones its whole GameObject and returns the matching component of the copy.
            return (T)original.MemberwiseClone();
        }

        public static void Destroy(Object obj)
        {
            if (obj) Engine.pendingDestroy.Add(obj);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObjectRef = this;
            components.Add(transform);
            if (inScene) Engine.roots.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only stores the flag in this stub; Unity's SetActive also calls OnEnable or
            // OnDisable on the object's behaviours when its active state in the hierarchy changes.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T t) return t;
            }
            // A scene object would hold the engine's own component; the stand-in adds it. A game
            // class is never made here.
            if (typeof(Component).IsAssignableFrom(typeof(T)) && typeof(T).Assembly == typeof(GameObject).Assembly
                && !typeof(T).IsAbstract && typeof(T) != typeof(MonoBehaviour) && typeof(T) != typeof(Behaviour))
            {
                return (T)(object)AddComponent(typeof(T));
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObjectRef = this;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.Register(mb);
            return c;
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            GameObject root = Engine.roots.FirstOrDefault(r => !r.destroyed && r.name == parts[0] && r.activeInHierarchy)
                ?? Engine.roots.FirstOrDefault(r => !r.destroyed && r.name == parts[0]);
            if (root == null)
            {
                // A name, or the first name of a path, is looked up anywhere, as Unity does ("B/C"
                // finds A/B/C); only a path whose first name is nowhere is made, as a root.
                var any = Engine.AllObjects().FirstOrDefault(o => o.name == parts[0]);
                if (any != null && parts.Length == 1) return any.activeInHierarchy ? any : null;
                root = any ?? new GameObject(parts[0]);
            }
            GameObject found = parts.Length == 1 ? root : root.transform.Find(string.Join("/", parts.Skip(1))).gameObject;
            return found.activeInHierarchy ? found : null;
        }

        internal GameObject CloneInto(Transform parent)
        {
            var copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.transform.CopyFrom(transform);
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var cc = c.CloneComponent();
                cc.gameObjectRef = copy;
                copy.components.Add(cc);
                if (cc is MonoBehaviour mb) Engine.Register(mb);
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var child in transform.children.ToList())
            {
                child.gameObject.CloneInto(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject { get { return gameObjectRef; } }

        public Transform transform { get { return gameObjectRef.transform; } }

        public override string name
        {
            get { return gameObjectRef.name; }
            set { gameObjectRef.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObjectRef.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObjectRef.GetComponents<T>();
        }

        internal virtual Component CloneComponent()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain property in this stub; setting enabled in Unity calls OnEnable or OnDisable on
        /// the behaviour.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
