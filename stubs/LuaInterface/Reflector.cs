// Replaces ToLua's C# runtime on KeraLua: answers, by reflection, the members no wrap registered
// (methods with overloads picked by argument count and type, properties, fields, constructors as
// Class.New, array/list elements by number).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    static class Reflector
    {
        const BindingFlags Inst = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy;
        const BindingFlags Stat = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        static Type ClassType(IntPtr L, int idx)
        {
            var l = LuaDLL.S(L);
            l.PushString(".ref");
            l.RawGet(idx);
            int r = (int)l.ToInteger(-1);
            l.Pop(1);
            Type t;
            return LuaState.Get(L).typeMap.TryGetValue(r, out t) ? t : null;
        }

        // __index fallback of an instance: (self, key)
        public static int InstanceGet(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            if (o == null) return LuaDLL.luaL_throw(L, "attempt to index a destroyed or null object");
            var l = LuaDLL.S(L);
            if (l.Type(2) == LuaType.Number)
            {
                int i = (int)l.ToNumber(2);
                var list = o as IList;
                if (list != null && i >= 0 && i < list.Count) { ToLua.Push(L, list[i]); return 1; }
                l.PushNil();
                return 1;
            }
            string key = l.ToString(2, false);
            return Get(L, o.GetType(), o, key, false);
        }

        // __newindex fallback of an instance: (self, key, value)
        public static int InstanceSet(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            if (o == null) return LuaDLL.luaL_throw(L, "attempt to index a destroyed or null object");
            var l = LuaDLL.S(L);
            if (l.Type(2) == LuaType.Number)
            {
                var list = o as IList;
                if (list != null)
                {
                    Type et = o.GetType().IsArray ? o.GetType().GetElementType() : typeof(object);
                    list[(int)l.ToNumber(2)] = ToLua.CheckObject(L, 3, et);
                    return 0;
                }
            }
            string key = l.ToString(2, false);
            if (!Set(L, o.GetType(), o, key))
                return LuaDLL.luaL_throw(L, string.Format("field or property '{0}' does not exist in {1}", key, o.GetType().Name));
            return 0;
        }

        // __index fallback of a class table: (class, key)
        public static int StaticGet(IntPtr L)
        {
            Type t = ClassType(L, 1);
            if (t == null || LuaDLL.S(L).Type(2) != LuaType.String) { LuaDLL.lua_pushnil(L); return 1; }
            return Get(L, t, null, LuaDLL.S(L).ToString(2, false), true);
        }

        // __newindex fallback of a class table: static member, else a plain field of the table.
        public static int StaticSet(IntPtr L)
        {
            Type t = ClassType(L, 1);
            var l = LuaDLL.S(L);
            if (t != null && l.Type(2) == LuaType.String && Set(L, t, null, l.ToString(2, false))) return 0;
            l.SetTop(3);
            l.RawSet(1);
            return 0;
        }

        public static int Equal(IntPtr L)
        {
            object a = ToLua.ToObject(L, 1), b = ToLua.ToObject(L, 2);
            LuaDLL.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        static int Get(IntPtr L, Type t, object o, string key, bool isStatic)
        {
            BindingFlags f = isStatic ? Stat : Inst;
            PropertyInfo p = Property(t, key, f);
            if (p != null && p.GetIndexParameters().Length == 0 && p.CanRead) { ToLua.Push(L, p.GetValue(o, null)); return 1; }
            FieldInfo fi = t.GetField(key, f);
            if (fi != null) { ToLua.Push(L, fi.GetValue(o)); return 1; }
            if (isStatic && key == "New" && (t.GetConstructors().Length > 0 || t.IsValueType)) { PushGroup(L, t, key, true, true); return 1; }
            foreach (MethodInfo m in t.GetMethods(f))
                if (m.Name == key) { PushGroup(L, t, key, isStatic, false); return 1; }
            if (isStatic)
            {
                Type nt = t.GetNestedType(key);
                if (nt != null) { ToLua.Push(L, nt); return 1; }
            }
            else if (o is Enum && key == "ToInt") { PushGroup(L, t, key, false, false); return 1; }
            LuaDLL.lua_pushnil(L);
            return 1;
        }

        // Where a class hides an inherited property of the same name (e.g. a static Instance), the most derived one
        // is meant, as in C#.
        static PropertyInfo Property(Type t, string key, BindingFlags f)
        {
            for (; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(key, f | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        static bool Set(IntPtr L, Type t, object o, string key)
        {
            BindingFlags f = o == null ? Stat : Inst;
            PropertyInfo p = Property(t, key, f);
            if (p != null && p.CanWrite) { p.SetValue(o, ToLua.CheckObject(L, 3, p.PropertyType), null); return true; }
            FieldInfo fi = t.GetField(key, f);
            if (fi != null && !fi.IsInitOnly && !fi.IsLiteral) { fi.SetValue(o, ToLua.CheckObject(L, 3, fi.FieldType)); return true; }
            return false;
        }

        // One Lua function per (type, name) for a method group, cached in the registry.
        static void PushGroup(IntPtr L, Type t, string name, bool isStatic, bool ctor)
        {
            var st = LuaState.Get(L);
            string k = t.AssemblyQualifiedName + (isStatic ? "::" : ":") + name;
            int r;
            if (!st.reflectRefs.TryGetValue(k, out r))
            {
                var g = new MethodGroup(t, name, isStatic, ctor);
                LuaState.PushFunction(L, g.Call);
                r = LuaDLL.S(L).Ref(LuaRegistry.Index);
                st.reflectRefs[k] = r;
            }
            LuaDLL.S(L).RawGetInteger(LuaRegistry.Index, r);
        }

        internal static object[] ReadArgs(IntPtr L, int pos, ParameterInfo[] ps)
        {
            int top = LuaDLL.lua_gettop(L);
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Type pt = ps[i].ParameterType;
                if (pt.IsByRef) pt = pt.GetElementType();
                if (pos + i > top)
                {
                    if (ps[i].HasDefaultValue) args[i] = ps[i].DefaultValue;
                    else if (pt.IsValueType) args[i] = Activator.CreateInstance(pt);
                    continue;
                }
                if (IsParams(ps[i]) && i == ps.Length - 1 && !(LuaDLL.lua_type(L, pos + i) == LuaTypes.LUA_TUSERDATA && pt.IsInstanceOfType(ToLua.ToObject(L, pos + i))))
                {
                    Type et = pt.GetElementType();
                    Array a = Array.CreateInstance(et, top - (pos + i) + 1);
                    for (int j = 0; j < a.Length; j++) a.SetValue(ToLua.CheckObject(L, pos + i + j, et), j);
                    args[i] = a;
                    continue;
                }
                args[i] = ToLua.CheckObject(L, pos + i, pt);
            }
            return args;
        }

        static bool IsParams(ParameterInfo p) { return p.IsDefined(typeof(ParamArrayAttribute), false); }

        // Whether the Lua arguments from pos on fit ps (count, then each type).
        internal static bool Fits(IntPtr L, int pos, ParameterInfo[] ps)
        {
            int n = LuaDLL.lua_gettop(L) - pos + 1;
            int required = 0;
            foreach (var p in ps) if (!p.HasDefaultValue && !IsParams(p)) required++;
            bool hasParams = ps.Length > 0 && IsParams(ps[ps.Length - 1]);
            if (n < required || (n > ps.Length && !hasParams)) return false;
            for (int i = 0; i < ps.Length && i < n; i++)
            {
                Type pt = ps[i].ParameterType;
                if (pt.IsByRef)
                {
                    pt = pt.GetElementType();
                    if (ps[i].IsOut || LuaDLL.lua_type(L, pos + i) <= LuaTypes.LUA_TNIL) continue;
                }
                if (hasParams && i == ps.Length - 1)
                {
                    if (TypeChecker.CheckType(L, pt, pos + i)) continue;
                    for (int j = pos + i; j < pos + n; j++)
                        if (!TypeChecker.CheckType(L, pt.GetElementType(), j)) return false;
                    continue;
                }
                if (!TypeChecker.CheckType(L, pt, pos + i)) return false;
            }
            return true;
        }

        class MethodGroup
        {
            readonly Type type;
            readonly string name;
            readonly bool isStatic, ctor;
            readonly List<MethodBase> methods = new List<MethodBase>();

            public MethodGroup(Type t, string name, bool isStatic, bool ctor)
            {
                type = t; this.name = name; this.isStatic = isStatic; this.ctor = ctor;
                if (ctor) methods.AddRange(t.GetConstructors());
                else
                    foreach (MethodInfo m in t.GetMethods(isStatic ? Stat : Inst))
                        if (m.Name == name && !m.IsGenericMethodDefinition) methods.Add(m);
                // fewer parameters first, so that exact counts win over defaults
                methods.Sort((a, b) => a.GetParameters().Length.CompareTo(b.GetParameters().Length));
            }

            public int Call(IntPtr L)
            {
                object target = null;
                int pos = 1;
                if (!isStatic)
                {
                    target = ToLua.ToObject(L, 1);
                    if (target == null || !type.IsInstanceOfType(target))
                        return LuaDLL.luaL_throw(L, string.Format("{0}.{1}: call it with ':' on a {0}", type.Name, name));
                    pos = 2;
                    if (target is Enum && name == "ToInt") { ToLua.Push(L, Convert.ToInt64(target)); return 1; }
                }
                if (ctor && type.IsValueType && LuaDLL.lua_gettop(L) == 0) { ToLua.Push(L, Activator.CreateInstance(type)); return 1; }
                foreach (MethodBase m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (!Fits(L, pos, ps)) continue;
                    object[] args = ReadArgs(L, pos, ps);
                    object r;
                    try
                    {
                        r = m is ConstructorInfo ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(target, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                    int n = 0;
                    var mi = m as MethodInfo;
                    if (mi == null || mi.ReturnType != typeof(void)) { ToLua.Push(L, r); n++; }
                    for (int i = 0; i < ps.Length; i++)
                        if (ps[i].ParameterType.IsByRef) { ToLua.Push(L, args[i]); n++; }
                    // value types changed in place go back into their userdata
                    if (target != null && type.IsValueType) ToLua.SetBack(L, 1, target);
                    return n;
                }
                return LuaDLL.luaL_throw(L, string.Format("invalid arguments to method: {0}.{1}", type.FullName, name));
            }
        }
    }
}
