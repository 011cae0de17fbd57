// Part of the stand-in for UnityEngine.Object.Instantiate (no Unity here): clones a GameObject tree with its
// components. As Unity's serializer does, a game script's public and [SerializeField] fields are copied (fields
// of the stand-in's own engine components: all of them); references to objects inside the cloned tree are
// re-pointed to the clones, arrays, lists and [Serializable] classes are copied, anything else (delegates,
// dictionaries, plain classes) keeps the value its constructor gave the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly s_StubAssembly = typeof(Object).Assembly;

        internal static Object Clone(Object original)
        {
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = original.CloneShallow();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go ?? comp.gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(source.transform, null, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                Component src = pair.Key as Component;
                if (src == null || src is Transform) continue;
                CopyFields(src, pair.Value, src.GetType(), map, 0);
                Behaviour b = src as Behaviour;
                if (b != null) ((Behaviour)pair.Value).m_Enabled = b.m_Enabled;
            }
            Engine.SyncTree(root.transform);
            return go != null ? root : (Object)map[comp];
        }

        static GameObject CloneTree(Transform src, Transform parent, Dictionary<object, object> map)
        {
            GameObject s = src.gameObject;
            GameObject d = new GameObject(s.name, true);
            d.m_ActiveSelf = s.m_ActiveSelf;
            d.layer = s.layer;
            d.tag = s.tag;
            d.hideFlags = s.hideFlags;
            map[s] = d;
            foreach (Component c in s.m_Components.ToArray())
            {
                if (c.m_Destroyed) continue;
                Component n = d.CreateComponent(c.GetType());
                if (n is Transform) d.m_Transform = (Transform)n;
                map[c] = n;
            }
            Transform t = d.m_Transform;
            t.m_Parent = parent;
            if (parent != null) parent.m_Children.Add(t);
            t.m_LocalPosition = src.m_LocalPosition;
            t.m_LocalRotation = src.m_LocalRotation;
            t.m_LocalScale = src.m_LocalScale;
            RectTransform rs = src as RectTransform, rd = t as RectTransform;
            if (rs != null && rd != null)
            {
                rd.m_AnchorMin = rs.m_AnchorMin; rd.m_AnchorMax = rs.m_AnchorMax;
                rd.m_AnchoredPosition = rs.m_AnchoredPosition; rd.m_SizeDelta = rs.m_SizeDelta;
                rd.m_Pivot = rs.m_Pivot; rd.m_PosZ = rs.m_PosZ;
            }
            foreach (Transform child in src.m_Children.ToArray()) CloneTree(child, t, map);
            return d;
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            for (Type k = type; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component)
                 && k != typeof(Object) && k != typeof(object); k = k.BaseType)
            {
                bool engineType = k.Assembly == s_StubAssembly;
                foreach (FieldInfo f in k.GetFields(Fields))
                {
                    if (f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!engineType && (f.IsInitOnly || !(f.IsPublic || IsSerializeField(f)))) continue;
                    object value;
                    if (CloneValue(f.GetValue(src), map, depth, out value)) f.SetValue(dst, value);
                }
            }
        }

        static bool IsSerializeField(FieldInfo f)
        {
            foreach (object a in f.GetCustomAttributes(false))
                if (a.GetType().Name == "SerializeField") return true;
            return false;
        }

        // False when Unity would not copy the value (the clone then keeps its own).
        static bool CloneValue(object v, Dictionary<object, object> map, int depth, out object result)
        {
            result = v;
            // A null field stays null in the clone. Unity's serializer has no null for a
            // [Serializable] class field and fills such a field with a new instance.
            if (v == null || v is string) return true;
            Object uo = v as Object;
            if (uo != null)
            {
                object mapped;
                if (map.TryGetValue(uo, out mapped)) result = mapped;
                return true;
            }
            Type t = v.GetType();
            // Any struct is copied whole, private and non-[Serializable] ones included. Unity's
            // serializer copies only a [Serializable] struct, and only its public and
            // [SerializeField] fields, leaving the rest at their defaults.
            if (t.IsValueType) return true;
            if (depth >= 10) return false;
            Array array = v as Array;
            if (array != null && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object e;
                    copy.SetValue(CloneValue(array.GetValue(i), map, depth + 1, out e) ? e : array.GetValue(i), i);
                }
                result = copy;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)v;
                IList copy = (IList)Activator.CreateInstance(t, list.Count);
                foreach (object item in list)
                {
                    object e;
                    copy.Add(CloneValue(item, map, depth + 1, out e) ? e : item);
                }
                result = copy;
                return true;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly
                && !t.Assembly.GetName().Name.StartsWith("System"))
            {
                object copy;
                try { copy = Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { copy = RuntimeHelpers.GetUninitializedObject(t); }
                CopyFields(v, copy, t, map, depth + 1);
                result = copy;
                return true;
            }
            return false;
        }
    }
}
