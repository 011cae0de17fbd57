// Stand-in for UnityEngine.GameObject (no Unity here): a list of components (the first is the Transform),
// active state that sends OnEnable/OnDisable down the hierarchy, component look-ups, Find by name or tag.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_Destroying;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type transformType = typeof(Transform);
            if (components != null)
                foreach (Type t in components)
                    if (t != null && typeof(Transform).IsAssignableFrom(t)) transformType = t;
            m_Transform = (Transform)CreateComponent(transformType);
            Engine.Register(this);
            if (components != null)
                foreach (Type t in components)
                    if (t != null && !typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }
        // For the cloner: a GameObject without any component yet.
        internal GameObject(string name, bool bare) { this.name = name; Engine.Register(this); }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored as the layer in this stub, while Unity accepts only 0 to 31 and logs
        /// an error for other values.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as the tag in this stub, while Unity throws when the tag is not
        /// defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        // Every object lives in the one scene the stand-in has: the active one.
        public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform p = m_Transform == null ? null : m_Transform.m_Parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            Engine.SyncTree(m_Transform);
        }

        // Creates the component and runs its constructor with gameObject already set; sends no message.
        internal Component CreateComponent(Type type)
        {
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
                throw new ArgumentException("Cannot add component of type " + type.FullName);
            Component c = (Component)RuntimeHelpers.GetUninitializedObject(type);
            c.m_GameObject = this;
            m_Components.Add(c);
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) ctor.Invoke(c, null);
            else typeof(Object).GetConstructor(Type.EmptyTypes).Invoke(c, null);
            Engine.RegisterComponent(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            foreach (object a in componentType.GetCustomAttributes(true))
            {
                if (a.GetType().Name != "RequireComponent") continue;
                foreach (FieldInfo f in a.GetType().GetFields())
                {
                    Type req = f.GetValue(a) as Type;
                    if (req != null && GetComponent(req) == null) AddComponent(req);
                }
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType.IsInstanceOfType(m_Transform)) return m_Transform;
                if (componentType == typeof(RectTransform)) return ReplaceTransform();
            }
            Component c = CreateComponent(componentType);
            Engine.Sync(c);
            return c;
        }

        // Unity turns the Transform into a RectTransform when one is added; children and TRS are kept.
        RectTransform ReplaceTransform()
        {
            Transform old = m_Transform;
            int index = m_Components.IndexOf(old);
            m_Components.Remove(old);
            RectTransform rt = (RectTransform)CreateComponent(typeof(RectTransform));
            m_Components.Remove(rt);
            m_Components.Insert(index < 0 ? 0 : index, rt);
            Transform parent = old.m_Parent;
            if (parent != null) parent.m_Children[parent.m_Children.IndexOf(old)] = rt;
            rt.m_Parent = parent;
            foreach (Transform child in old.m_Children) { child.m_Parent = rt; rt.m_Children.Add(child); }
            old.m_Children.Clear();
            m_Transform = rt;
            rt.localPosition = old.m_LocalPosition;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            old.m_Destroyed = true;
            return rt;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        internal void CollectComponents<T>(Type type, List<T> result)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) result.Add((T)(object)c);
        }
        internal void CollectInChildren<T>(Type type, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !activeInHierarchy) return;
            CollectComponents(type, result);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.CollectInChildren(type, includeInactive, result);
        }

        public T GetComponent<T>() { return (T)(object)FindComponent(typeof(T)); }
        public Component GetComponent(Type type) { return FindComponent(type); }
        public T[] GetComponents<T>() { List<T> l = new List<T>(); CollectComponents(typeof(T), l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); CollectComponents(typeof(T), results); }
        public Component[] GetComponents(Type type) { List<Component> l = new List<Component>(); CollectComponents(type, l); return l.ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> l = new List<T>();
            CollectInChildren(typeof(T), includeInactive, l);
            return l.Count > 0 ? l[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> l = new List<T>();
            CollectInChildren(typeof(T), includeInactive, l);
            return l.ToArray();
        }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(typeof(T), includeInactive, results);
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }
        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                Component c = t.gameObject.FindComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> l = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
                if (includeInactive || t.gameObject.activeInHierarchy) t.gameObject.CollectComponents(typeof(T), l);
            return l.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Engine.SendMessageTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Active objects only; a name with '/' is a path from a root object.
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in Engine.RootGameObjects())
                {
                    if (root.name != rootName || !root.activeInHierarchy) continue;
                    if (slash < 0) return root;
                    Transform t = root.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in Engine.LiveGameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        /// <summary>
        /// A tag that no live, active object carries gives an empty array in this stub, whether it
        /// is defined or not, while Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject go in Engine.LiveGameObjects())
                if (go.tag == tag && go.activeInHierarchy) l.Add(go);
            return l.ToArray();
        }

        internal override void DestroyNow() { Engine.DestroyGameObject(this); }
    }
}
