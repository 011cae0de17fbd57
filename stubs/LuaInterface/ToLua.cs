// Replaces ToLua's C# runtime on KeraLua: ToLua (push C# values, read and check Lua values),
// TypeChecker, TypeTraits/StackTraits. Numbers come to C# as double, tables as LuaTable,
// functions as LuaFunction, userdata as the C# object they hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public static partial class ToLua
    {
        // Value types that travel as Lua tables (Vector3 etc., ToLua.Unity.cs): push, read, write back.
        internal static readonly Dictionary<Type, Action<IntPtr, object>> valuePushers = new Dictionary<Type, Action<IntPtr, object>>();
        internal static readonly Dictionary<Type, Func<IntPtr, int, object>> valueReaders = new Dictionary<Type, Func<IntPtr, int, object>>();

        static Lua S(IntPtr L) { return LuaDLL.S(L); }

        // ---------------- push ----------------

        public static void Push(IntPtr L, object o)
        {
            var l = S(L);
            if (o == null) { l.PushNil(); return; }
            Type t = o.GetType();
            if (o is string) { l.PushString((string)o); return; }
            if (o is bool) { l.PushBoolean((bool)o); return; }
            if (t.IsPrimitive)
            {
                if (o is IntPtr) { l.PushLightUserData((IntPtr)o); return; }
                if (o is double || o is float) { LuaDLL.lua_pushnumber(L, Convert.ToDouble(o)); return; }
                if (o is ulong) { l.PushInteger(unchecked((long)(ulong)o)); return; }
                l.PushInteger(Convert.ToInt64(o));
                return;
            }
            if (o is decimal) { LuaDLL.lua_pushnumber(L, (double)(decimal)o); return; }
            if (o is LuaBaseRef) { ((LuaBaseRef)o).PushRef(L); return; }
            if (o is LuaByteBuffer) { l.PushBuffer(((LuaByteBuffer)o).buffer ?? new byte[0]); return; }
            Action<IntPtr, object> pusher;
            if (valuePushers.TryGetValue(t, out pusher)) { pusher(L, o); return; }
            PushUserData(L, o);
        }

        public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
        public static void Push(IntPtr L, bool b) { S(L).PushBoolean(b); }
        public static void Push(IntPtr L, int n) { S(L).PushInteger(n); }
        public static void Push(IntPtr L, uint n) { S(L).PushInteger(n); }
        /// <summary>
        /// A long becomes a plain Lua integer here, whereas ToLua pushes 64-bit integers as its
        /// int64 userdata.
        /// </summary>
        public static void Push(IntPtr L, long n) { S(L).PushInteger(n); }
        public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, LuaBaseRef r) { if (r == null) S(L).PushNil(); else r.PushRef(L); }
        public static void Push(IntPtr L, LuaByteBuffer b) { Push(L, (object)b); }
        public static void Push(IntPtr L, byte[] b) { Push(L, (object)b); }
        public static void Push(IntPtr L, Type t) { Push(L, (object)t); }
        public static void Push(IntPtr L, Delegate d) { Push(L, (object)d); }
        public static void Push(IntPtr L, IEnumerator e) { Push(L, (object)e); }
        public static void Push(IntPtr L, Array a) { Push(L, (object)a); }
        public static void Push(IntPtr L, Enum e) { Push(L, (object)e); }
        public static void Push(IntPtr L, UnityEngine.Object o) { Push(L, (object)o); }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, (object)o); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, (object)o); }
        public static void PushValue(IntPtr L, ValueType o) { Push(L, (object)o); }

        public static void PushGeneric<T>(IntPtr L, T o)
        {
            Action<IntPtr, T> p = StackTraits<T>.Push;
            if (p != null) p(L, o); else Push(L, (object)o);
        }

        // The same userdata for the same (reference) object while Lua holds it.
        static void PushUserData(IntPtr L, object o)
        {
            var st = LuaState.Get(L);
            var l = S(L);
            var tr = st.translator;
            int h;
            l.RawGetInteger(LuaRegistry.Index, st.uboxRef);
            if (tr.objectsBackMap.TryGetValue(o, out h))
            {
                if (l.RawGetInteger(-1, h) == LuaType.UserData) { l.Remove(-2); return; }
                l.Pop(1);
            }
            h = tr.AddObject(o);
            IntPtr p = l.NewUserData(4);
            Marshal.WriteInt32(p, h);
            l.RawGetInteger(LuaRegistry.Index, st.MetaFor(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, h);
            l.Remove(-2);
        }

        // Replaces the object a userdata holds (value types changed in place), or refills a value table.
        public static void SetBack(IntPtr L, int idx, object o)
        {
            var l = S(L);
            if (l.Type(idx) == LuaType.UserData)
            {
                IntPtr p = l.ToUserData(idx);
                LuaState.Get(L).translator.SetBack(Marshal.ReadInt32(p), o);
            }
            else if (l.Type(idx) == LuaType.Table && o != null && valuePushers.ContainsKey(o.GetType()))
            {
                idx = l.AbsIndex(idx);
                Push(L, o);
                l.PushNil();
                while (l.Next(-2)) { l.PushCopy(-2); l.Insert(-2); l.RawSet(idx); }
                l.Pop(1);
            }
        }

        // ---------------- read ----------------

        internal static int Handle(IntPtr L, int idx)
        {
            var l = S(L);
            if (l.Type(idx) != LuaType.UserData) return -1;
            IntPtr p = l.ToUserData(idx);
            return p == IntPtr.Zero ? -1 : Marshal.ReadInt32(p);
        }

        public static object ToObject(IntPtr L, int idx)
        {
            if (S(L).Type(idx) == LuaType.UserData) return LuaState.Get(L).translator.GetObject(Handle(L, idx));
            return ToVarObject(L, idx);
        }

        public static object ToVarObject(IntPtr L, int idx)
        {
            var l = S(L);
            switch (l.Type(idx))
            {
                case LuaType.Number: return l.ToNumber(idx);
                case LuaType.String: return l.ToString(idx, false);
                case LuaType.Boolean: return l.ToBoolean(idx);
                case LuaType.Table: return ToLuaTable(L, idx);
                case LuaType.Function: return ToLuaFunction(L, idx);
                case LuaType.UserData: return LuaState.Get(L).translator.GetObject(Handle(L, idx));
                case LuaType.LightUserData: return l.ToUserData(idx);
                case LuaType.Thread:
                    l.PushCopy(idx);
                    return new LuaThread(l.Ref(LuaRegistry.Index), LuaState.Get(L));
                default: return null;
            }
        }

        public static object ToVarObject(IntPtr L, int idx, Type t) { return CheckObject(L, idx, t); }

        public static string ToString(IntPtr L, int idx)
        {
            var l = S(L);
            var t = l.Type(idx);
            if (t == LuaType.String || t == LuaType.Number) return l.ToString(idx, false);
            if (t == LuaType.UserData) { object o = ToObject(L, idx); return o == null ? null : o.ToString(); }
            return null;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            var l = S(L);
            if (l.Type(idx) != LuaType.Function) return null;
            l.PushCopy(idx);
            return new LuaFunction(l.Ref(LuaRegistry.Index), LuaState.Get(L));
        }

        public static LuaTable ToLuaTable(IntPtr L, int idx)
        {
            var l = S(L);
            if (l.Type(idx) != LuaType.Table) return null;
            l.PushCopy(idx);
            return new LuaTable(l.Ref(LuaRegistry.Index), LuaState.Get(L));
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            if (count < 0) count = 0;
            var r = new object[count];
            for (int i = 0; i < count; i++) r[i] = ToVarObject(L, stackPos + i);
            return r;
        }

        public static object[] ToObjectArray(IntPtr L, int idx) { return CheckObjectArray<object>(L, idx); }
        public static T[] ToObjectArray<T>(IntPtr L, int idx) { return CheckObjectArray<T>(L, idx); }

        // ---------------- check ----------------

        static LuaException BadArg(IntPtr L, int idx, Type t)
        {
            return LuaDLL.ArgError(L, idx, t == null ? "value" : t.FullName);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = S(L).GetTop();
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n), null, 2);
        }

        public static string CheckString(IntPtr L, int idx)
        {
            var t = S(L).Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String || t == LuaType.Number) return S(L).ToString(idx, false);
            object o = t == LuaType.UserData ? ToObject(L, idx) : null;
            if (o is string) return (string)o;
            throw BadArg(L, idx, typeof(string));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            var t = S(L).Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Function) throw BadArg(L, idx, typeof(LuaFunction));
            return ToLuaFunction(L, idx);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            var t = S(L).Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Table) throw BadArg(L, idx, typeof(LuaTable));
            return ToLuaTable(L, idx);
        }

        public static LuaThread CheckLuaThread(IntPtr L, int idx)
        {
            var l = S(L);
            var t = l.Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Thread) throw BadArg(L, idx, typeof(LuaThread));
            l.PushCopy(idx);
            return new LuaThread(l.Ref(LuaRegistry.Index), LuaState.Get(L));
        }

        public static Type CheckMonoType(IntPtr L, int idx)
        {
            var l = S(L);
            var t = l.Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.Table)
            {
                l.PushString(".ref");
                l.RawGet(idx < 0 ? idx - 1 : idx);
                int r = (int)l.ToInteger(-1);
                l.Pop(1);
                Type ct;
                if (LuaState.Get(L).typeMap.TryGetValue(r, out ct)) return ct;
            }
            var o = ToObject(L, idx) as Type;
            if (o == null) throw BadArg(L, idx, typeof(Type));
            return o;
        }

        public static IEnumerator CheckIter(IntPtr L, int idx) { return (IEnumerator)CheckObject(L, idx, typeof(IEnumerator)); }

        public static byte[] CheckByteBuffer(IntPtr L, int idx)
        {
            var l = S(L);
            var t = l.Type(idx);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String) return l.ToBuffer(idx, false);
            return (byte[])CheckObject(L, idx, typeof(byte[]));
        }

        public static string[] CheckStringArray(IntPtr L, int idx) { return CheckObjectArray<string>(L, idx); }
        public static T[] CheckStructArray<T>(IntPtr L, int idx) where T : struct { return CheckObjectArray<T>(L, idx); }
        public static T[] CheckNumberArray<T>(IntPtr L, int idx) { return CheckObjectArray<T>(L, idx); }
        public static T[] CheckObjectArray<T>(IntPtr L, int idx) { return (T[])CheckObject(L, idx, typeof(T[])); }

        public static object CheckObject<T>(IntPtr L, int idx) { return CheckObject(L, idx, typeof(T)); }
        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            object v;
            if (!TryGet(L, idx, t, out v)) throw BadArg(L, idx, t);
            return v;
        }

        public static Delegate CheckDelegate<T>(IntPtr L, int idx) { return CheckDelegate(typeof(T), L, idx); }
        public static Delegate CheckDelegate(Type t, IntPtr L, int idx) { return (Delegate)CheckObject(L, idx, t); }

        public static T CheckGeneric<T>(IntPtr L, int idx)
        {
            Func<IntPtr, int, T> c = StackTraits<T>.Check;
            if (c != null) return c(L, idx);
            return (T)CheckObject(L, idx, typeof(T));
        }

        // Converts the Lua value at idx to t, as ToLua's Check* do; false if it does not fit.
        internal static bool TryGet(IntPtr L, int idx, Type t, out object v)
        {
            var l = S(L);
            var lt = l.Type(idx);
            v = null;
            Type nt = Nullable.GetUnderlyingType(t);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (!t.IsValueType || nt != null) return true;
                return false;
            }
            if (nt != null) t = nt;
            if (t == typeof(object)) { v = ToVarObject(L, idx); return true; }
            Func<IntPtr, int, object> reader;
            if (valueReaders.TryGetValue(t, out reader) && lt == LuaType.Table) { v = reader(L, idx); return true; }
            switch (lt)
            {
                case LuaType.Number:
                    if (t.IsEnum) { v = Enum.ToObject(t, (long)l.ToNumber(idx)); return true; }
                    if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr))
                    {
                        if (l.IsInteger(idx)) v = Convert.ChangeType(l.ToInteger(idx), t);
                        else v = Convert.ChangeType(t == typeof(float) || t == typeof(double) ? l.ToNumber(idx) : Math.Truncate(l.ToNumber(idx)), t);
                        return true;
                    }
                    if (t == typeof(decimal)) { v = (decimal)l.ToNumber(idx); return true; }
                    if (t == typeof(string)) { v = l.ToString(idx, false); return true; }
                    return false;
                case LuaType.String:
                    if (t == typeof(string)) { v = l.ToString(idx, false); return true; }
                    if (t == typeof(byte[])) { v = l.ToBuffer(idx, false); return true; }
                    if (t == typeof(LuaByteBuffer)) { v = new LuaByteBuffer(l.ToBuffer(idx, false)); return true; }
                    if (t.IsEnum) { try { v = Enum.Parse(t, l.ToString(idx, false)); return true; } catch (ArgumentException) { return false; } }
                    return false;
                case LuaType.Boolean:
                    if (t == typeof(bool)) { v = l.ToBoolean(idx); return true; }
                    return false;
                case LuaType.Function:
                    if (t == typeof(LuaFunction)) { v = ToLuaFunction(L, idx); return true; }
                    if (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate))
                    {
                        v = DelegateTraits.Create(t, ToLuaFunction(L, idx), null);
                        return true;
                    }
                    return false;
                case LuaType.Table:
                    if (t == typeof(LuaTable)) { v = ToLuaTable(L, idx); return true; }
                    if (t.IsArray) return TableToArray(L, idx, t.GetElementType(), out v);
                    if (t == typeof(Type)) { v = CheckMonoType(L, idx); return v != null; }
                    return false;
                case LuaType.Thread:
                    if (t == typeof(LuaThread)) { v = ToVarObject(L, idx); return true; }
                    return false;
                case LuaType.LightUserData:
                    if (t == typeof(IntPtr)) { v = l.ToUserData(idx); return true; }
                    return false;
                case LuaType.UserData:
                    object o = LuaState.Get(L).translator.GetObject(Handle(L, idx));
                    if (o == null) return !t.IsValueType;
                    if (t.IsInstanceOfType(o)) { v = o; return true; }
                    if (o is Enum && t.IsPrimitive) { v = Convert.ChangeType(o, t); return true; }
                    return false;
            }
            return false;
        }

        static bool TableToArray(IntPtr L, int idx, Type et, out object v)
        {
            var l = S(L);
            idx = l.AbsIndex(idx);
            int n = (int)l.RawLen(idx);
            Array a = Array.CreateInstance(et, n);
            v = a;
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(idx, i + 1);
                object e;
                bool ok = TryGet(L, -1, et, out e);
                l.Pop(1);
                if (!ok) return false;
                a.SetValue(e, i);
            }
            return true;
        }

        // ---------------- functions the wraps register ----------------

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        // Detaches the object from the userdata at 1 (its Destroy was called).
        public static int Destroy(IntPtr L)
        {
            int h = Handle(L, 1);
            if (h >= 0) LuaState.Get(L).translator.Destroy(h);
            return 0;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckType(IntPtr L, Type t, int pos)
        {
            Func<IntPtr, int, bool> traits;
            if (TypeTraitsCache.checks.TryGetValue(t, out traits) && traits != null) return traits(L, pos);
            // functions and tables fit without making a reference for them
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TFUNCTION && (t == typeof(LuaFunction) || (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate)))) return true;
            if (lt == LuaTypes.LUA_TTABLE && t == typeof(LuaTable)) return true;
            object v;
            return ToLua.TryGet(L, pos, t, out v);
        }

        public static bool CheckType<T>(IntPtr L, int pos)
        {
            var c = TypeTraits<T>.Check;
            if (c != null) return c(L, pos);
            return CheckType(L, typeof(T), pos);
        }

        public static bool CheckTypes(IntPtr L, int pos, Type t) { return CheckType(L, t, pos); }

        // The types from begin + 1 on (begin is the slot before the first argument).
        public static bool CheckTypes(IntPtr L, int begin, Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                Type t = types[i];
                if (t.IsByRef)
                {
                    t = t.GetElementType();
                    if (LuaDLL.lua_type(L, begin + 1 + i) <= LuaTypes.LUA_TNIL) continue;
                }
                if (!CheckType(L, t, begin + 1 + i)) return false;
            }
            return true;
        }

        public static bool CheckTypes<T1>(IntPtr L, int pos) { return CheckType<T1>(L, pos); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) { return CheckType<T1>(L, pos) && CheckType<T2>(L, pos + 1); }
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) { return CheckTypes<T1, T2>(L, pos) && CheckType<T3>(L, pos + 2); }
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3>(L, pos) && CheckType<T4>(L, pos + 3); }
        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4>(L, pos) && CheckType<T5>(L, pos + 4); }
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5>(L, pos) && CheckType<T6>(L, pos + 5); }
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5, T6>(L, pos) && CheckType<T7>(L, pos + 6); }
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5, T6, T7>(L, pos) && CheckType<T8>(L, pos + 7); }
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8, T9>(IntPtr L, int pos) { return CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8>(L, pos) && CheckType<T9>(L, pos + 8); }

        public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
        {
            for (int i = 0; i < count; i++) if (!CheckType(L, t, begin + i)) return false;
            return true;
        }

        public static bool CheckParamsType<T>(IntPtr L, int begin, int count) { return CheckParamsType(L, typeof(T), begin, count); }

        // An enum value (userdata of that enum) only.
        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TUSERDATA) return false;
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == t;
        }
    }

    static class TypeTraitsCache
    {
        internal static readonly Dictionary<Type, Func<IntPtr, int, bool>> checks = new Dictionary<Type, Func<IntPtr, int, bool>>();
    }

    // A per-type check the wraps install (enums); TypeChecker consults it.
    public static class TypeTraits<T>
    {
        static Func<IntPtr, int, bool> check;
        public static Func<IntPtr, int, bool> Check
        {
            get { return check; }
            set { check = value; TypeTraitsCache.checks[typeof(T)] = value; }
        }
    }

    // Per-type push and check the wraps install; ToLua.PushGeneric/CheckGeneric use them.
    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckObject(L, pos, typeof(T));
        public static Func<IntPtr, int, T> To = (L, pos) => (T)ToLua.ToObject(L, pos);
    }
}
