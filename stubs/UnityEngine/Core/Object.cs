// Stand-in for UnityEngine.Object (no Unity here): instance id, name, "== null once destroyed",
// Destroy at the end of the frame, DestroyImmediate, Instantiate (clones a GameObject tree, see Cloner.cs).
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        int m_InstanceID;
        internal bool m_Destroyed;
        internal bool m_DontDestroyOnLoad;
        string m_Name = "";

        public Object() { m_InstanceID = Interlocked.Increment(ref s_nextId); }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }
        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null) return false;
            return CompareBaseObjects(this, o);
        }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNullOrDead(Object o) { return (object)o == null || o.m_Destroyed; }
        static bool CompareBaseObjects(Object a, Object b)
        {
            bool an = IsNullOrDead(a), bn = IsNullOrDead(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
        public static implicit operator bool(Object exists) { return !IsNullOrDead(exists); }

        // Destruction: deferred to the end of the frame (or after t seconds of scaled time).
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNullOrDead(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNullOrDead(obj)) return;
            obj.DestroyNow();
        }
        // Overridden by GameObject and Component (messages, children); assets are simply marked dead.
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNullOrDead(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            // For a GameObject or component that is not at the root, this stub marks its root
            // object, unlike Unity, which only logs a warning and leaves the object unmarked.
            if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            else target.m_DontDestroyOnLoad = true;
        }

        public static Object Instantiate(Object original)
        {
            if (IsNullOrDead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original);
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        // Unity returns only objects that are active (components on active GameObjects).
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in Engine.FindObjects(typeof(T))) list.Add((T)o);
            return list.ToArray();
        }
        public static Object[] FindObjectsOfType(Type type) { return Engine.FindObjects(type).ToArray(); }

        // A fresh instance id for a clone made with MemberwiseClone (see Cloner).
        internal Object CloneShallow()
        {
            Object c = (Object)MemberwiseClone();
            c.m_InstanceID = Interlocked.Increment(ref s_nextId);
            c.m_Destroyed = false;
            c.m_DontDestroyOnLoad = false;
            return c;
        }
    }

    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }
}
