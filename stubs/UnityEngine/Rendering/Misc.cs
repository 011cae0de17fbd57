// Stand-ins for small UnityEngine pieces (no Unity here): ScriptableObject, ISerializationCallbackReceiver,
// the Profiler (memory figures from the .NET runtime), Assertions, the Scripting attributes, and
// Handheld and FullScreenMovieControlMode (named by the Lua wraps only).
using System;
using System.Reflection;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        /// <summary>Makes the object and sends it Awake and OnEnable, as Unity does.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            foreach (string message in new[] { "Awake", "OnEnable" })
            {
                MethodInfo m = null;
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) m.Invoke(so, null);
            }
            return so;
        }
    }

    public static class Handheld { }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        /// <summary>
        /// These only hold what is set: no profiling runs and no log is written, while Unity starts
        /// recording when enabled is true.
        /// </summary>
        public static bool enabled { get; set; }
        public static string logFile { get; set; }
        public static bool enableBinaryLog { get; set; }

        /// <summary>Bytes the .NET heap holds now.</summary>
        public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalMemory(false); }
    }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message, string userMessage) : base(userMessage != null ? message + "\n" + userMessage : message) { }
    }

    public static class Assert
    {
        /// <summary>
        /// The check always runs here; Unity's Assert methods are compiled in only when
        /// UNITY_ASSERTIONS is defined.
        /// </summary>
        public static void IsTrue(bool condition, string message = null)
        {
            if (!condition) throw new AssertionException("Value was False", message);
        }
    }
}

namespace UnityEngine.Assertions.Comparers
{
    public class FloatComparer : System.Collections.Generic.IEqualityComparer<float>
    {
        public const float kEpsilon = 0.00001f;
        public static readonly FloatComparer s_ComparerWithDefaultTolerance = new FloatComparer(kEpsilon);
        readonly float _error;
        public FloatComparer(float error) { _error = error; }
        public bool Equals(float a, float b) { return Math.Abs(a - b) <= _error; }
        public int GetHashCode(float obj) { return obj.GetHashCode(); }
    }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class PreserveAttribute : Attribute { }
}
