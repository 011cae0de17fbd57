// Stand-in for UnityEngine's Android bridge (no Unity here, no Android device, no JVM): every Java call
// is written to the log (Debug.Log) and answers the default of the asked type.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Log("new", args);
        }

        void Log(string what, object[] args)
        {
            Debug.Log("[AndroidJava] no device: " + className + " " + what + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")");
        }

        public void Call(string methodName, params object[] args) { Log(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { Log(methodName, args); return default(T); }
        public void CallStatic(string methodName, params object[] args) { Log("static " + methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { Log("static " + methodName, args); return default(T); }
        public T Get<T>(string fieldName) { Log("get " + fieldName, null); return default(T); }
        public T GetStatic<T>(string fieldName) { Log("get static " + fieldName, null); return default(T); }
        public void Set<T>(string fieldName, T val) { Log("set " + fieldName, new object[] { val }); }
        public void SetStatic<T>(string fieldName, T val) { Log("set static " + fieldName, new object[] { val }); }

        public void Dispose() { }
        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>A C# object that would implement a Java interface; Java never calls it here.</summary>
    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;

        public AndroidJavaProxy(string javaInterface) : this(new AndroidJavaClass(javaInterface)) { }
        public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }

        /// <summary>Calls the C# method of that name on this proxy, as Unity does; null when there is none.</summary>
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            var types = Array.ConvertAll(args ?? new object[0], a => a != null ? a.GetType() : typeof(object));
            var m = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, types, null);
            if (m == null) { Debug.Log("[AndroidJava] proxy " + javaInterface + " has no method " + methodName); return null; }
            return m.Invoke(this, args) as AndroidJavaObject;
        }

        public virtual AndroidJavaObject Invoke(string methodName, AndroidJavaObject[] javaArgs) { return Invoke(methodName, (object[])javaArgs); }

        public virtual bool equals(AndroidJavaObject obj) { return false; }
        public virtual int hashCode() { return GetHashCode(); }
        public virtual string toString() { return ToString() + " <c# proxy java object>"; }
    }
}
