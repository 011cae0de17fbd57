// Replaces ToLua's C# runtime on KeraLua: the object map. A C# object lives in Lua as a full
// userdata holding an int handle into this map; the userdata's __gc frees the handle.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public class ObjectTranslator
    {
        readonly List<object> objects = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        public readonly Dictionary<object, int> objectsBackMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        public int AddObject(object o)
        {
            int h;
            if (free.Count > 0) { h = free.Pop(); objects[h] = o; }
            else { h = objects.Count; objects.Add(o); }
            if (!o.GetType().IsValueType) objectsBackMap[o] = h;
            return h;
        }

        public object GetObject(int h)
        {
            return h >= 0 && h < objects.Count ? objects[h] : null;
        }

        public void SetBack(int h, object o)
        {
            if (h >= 0 && h < objects.Count) objects[h] = o;
        }

        public void Remove(int h)
        {
            if (h < 0 || h >= objects.Count) return;
            object o = objects[h];
            int back;
            if (o != null && objectsBackMap.TryGetValue(o, out back) && back == h) objectsBackMap.Remove(o);
            objects[h] = null;
            free.Push(h);
        }

        // The object stays in Lua as a userdata whose target is gone (null).
        public void Destroy(int h)
        {
            if (h < 0 || h >= objects.Count) return;
            object o = objects[h];
            int back;
            if (o != null && objectsBackMap.TryGetValue(o, out back) && back == h) objectsBackMap.Remove(o);
            objects[h] = null;
        }

        // Hands every mapped object of type t (or derived) to onDispose and drops it from the map.
        public void DisposeType(Type t, Action<object> onDispose)
        {
            for (int h = 0; h < objects.Count; h++)
            {
                object o = objects[h];
                if (o != null && t.IsInstanceOfType(o))
                {
                    if (onDispose != null) onDispose(o);
                    Destroy(h);
                }
            }
        }

        // Drops Unity objects that were destroyed (== null) while Lua still held them.
        public void CheckCollectAllUnityObject()
        {
            for (int h = 0; h < objects.Count; h++)
            {
                var uo = objects[h] as UnityEngine.Object;
                if ((object)uo != null && uo == null) Destroy(h);
            }
        }
    }
}
