// Replaces ToLua's C# runtime on KeraLua: C# delegates that call Lua functions (DelegateTraits,
// LuaDelegate). The delegate's target is the LuaDelegate, its method the body of the delegate's
// signature: arguments are pushed, the function is called protected, the first result converted.
// The bodies are generic methods of LuaDelegate, as ToLua's are methods of its delegate factories:
// a call stack through them has a declaring type on every frame (the game logs call stacks by it),
// which an emitted DynamicMethod's frame has not.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;

        public LuaDelegate(LuaFunction func) { this.func = func; }
        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }

        // Called by the delegate bodies below.
        public object CallLua(object[] args, Type returnType)
        {
            func.BeginPCall();
            if (self != null) func.Push(self);
            func.PushArgs(args);
            func.PCall();
            object ret = null;
            if (returnType != typeof(void))
            {
                IntPtr L = func.GetLuaState().L;
                if (!ToLua.TryGet(L, func.resultPos, returnType, out ret)) ret = null;
                if (ret == null && returnType.IsValueType) ret = Activator.CreateInstance(returnType);
            }
            func.EndPCall();
            return ret;
        }

        // The delegate bodies, by parameter count (up to the 8 of the game's ObneBex and TKFunc), without and with a
        // result. No ref or out parameter: none of the game's delegates has one.
        public void Action() { CallLua(new object[] { }, typeof(void)); }
        public void Action<T1>(T1 a1) { CallLua(new object[] { a1 }, typeof(void)); }
        public void Action<T1, T2>(T1 a1, T2 a2) { CallLua(new object[] { a1, a2 }, typeof(void)); }
        public void Action<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { CallLua(new object[] { a1, a2, a3 }, typeof(void)); }
        public void Action<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) { CallLua(new object[] { a1, a2, a3, a4 }, typeof(void)); }
        public void Action<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { CallLua(new object[] { a1, a2, a3, a4, a5 }, typeof(void)); }
        public void Action<T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) { CallLua(new object[] { a1, a2, a3, a4, a5, a6 }, typeof(void)); }
        public void Action<T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7) { CallLua(new object[] { a1, a2, a3, a4, a5, a6, a7 }, typeof(void)); }
        public void Action<T1, T2, T3, T4, T5, T6, T7, T8>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8) { CallLua(new object[] { a1, a2, a3, a4, a5, a6, a7, a8 }, typeof(void)); }
        public R Func<R>() { return (R)CallLua(new object[] { }, typeof(R)); }
        public R Func<T1, R>(T1 a1) { return (R)CallLua(new object[] { a1 }, typeof(R)); }
        public R Func<T1, T2, R>(T1 a1, T2 a2) { return (R)CallLua(new object[] { a1, a2 }, typeof(R)); }
        public R Func<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3) { return (R)CallLua(new object[] { a1, a2, a3 }, typeof(R)); }
        public R Func<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4) { return (R)CallLua(new object[] { a1, a2, a3, a4 }, typeof(R)); }
        public R Func<T1, T2, T3, T4, T5, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { return (R)CallLua(new object[] { a1, a2, a3, a4, a5 }, typeof(R)); }
        public R Func<T1, T2, T3, T4, T5, T6, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) { return (R)CallLua(new object[] { a1, a2, a3, a4, a5, a6 }, typeof(R)); }
        public R Func<T1, T2, T3, T4, T5, T6, T7, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7) { return (R)CallLua(new object[] { a1, a2, a3, a4, a5, a6, a7 }, typeof(R)); }
        public R Func<T1, T2, T3, T4, T5, T6, T7, T8, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8) { return (R)CallLua(new object[] { a1, a2, a3, a4, a5, a6, a7, a8 }, typeof(R)); }

        public override bool Equals(object o)
        {
            var d = o as LuaDelegate;
            if (d == null) return false;
            return Equals(func, d.func) && Equals(self, d.self);
        }

        public override int GetHashCode() { return func == null ? 0 : func.GetHashCode(); }
    }

    public static class DelegateTraits
    {
        static readonly Dictionary<Type, MethodInfo> bodies = new Dictionary<Type, MethodInfo>();

        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            return GetBody(t).CreateDelegate(t, new LuaDelegate(func, self));
        }

        // LuaDelegate's Action or Func of the delegate's parameter count, made for its parameter and result types.
        static MethodInfo GetBody(Type t)
        {
            MethodInfo body;
            if (bodies.TryGetValue(t, out body)) return body;
            MethodInfo invoke = t.GetMethod("Invoke");
            var types = new List<Type>();
            foreach (ParameterInfo p in invoke.GetParameters()) types.Add(p.ParameterType);
            bool action = invoke.ReturnType == typeof(void);
            if (!action) types.Add(invoke.ReturnType);
            body = Array.Find(typeof(LuaDelegate).GetMethods(), m => m.Name == (action ? "Action" : "Func") && m.GetGenericArguments().Length == types.Count);
            if (types.Count > 0) body = body.MakeGenericMethod(types.ToArray());
            bodies[t] = body;
            return body;
        }
    }

    public static class DelegateTraits<T>
    {
        public static Delegate Create(LuaFunction func) { return DelegateTraits.Create(typeof(T), func, null); }
        public static Delegate Create(LuaFunction func, LuaTable self) { return DelegateTraits.Create(typeof(T), func, self); }
    }
}
