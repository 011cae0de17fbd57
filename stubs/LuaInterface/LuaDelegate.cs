// Replaces ToLua's C# runtime on KeraLua: C# delegates that call Lua functions (DelegateTraits,
// LuaDelegate). The delegate's target is the LuaDelegate, its method emitted for the delegate's
// signature: arguments are pushed, the function is called protected, the first result converted.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace LuaInterface
{
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;

        public LuaDelegate(LuaFunction func) { this.func = func; }
        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }

        // Called by the emitted delegate bodies.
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
        static readonly Dictionary<Type, DynamicMethod> bodies = new Dictionary<Type, DynamicMethod>();
        static readonly MethodInfo callLua = typeof(LuaDelegate).GetMethod("CallLua");
        static readonly MethodInfo typeFromHandle = typeof(Type).GetMethod("GetTypeFromHandle");

        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            return GetBody(t).CreateDelegate(t, new LuaDelegate(func, self));
        }

        static DynamicMethod GetBody(Type t)
        {
            DynamicMethod dm;
            if (bodies.TryGetValue(t, out dm)) return dm;
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            var types = new Type[ps.Length + 1];
            types[0] = typeof(LuaDelegate);
            for (int i = 0; i < ps.Length; i++) types[i + 1] = ps[i].ParameterType;
            dm = new DynamicMethod("lua_" + t.Name, invoke.ReturnType, types, typeof(LuaDelegate), true);
            var il = dm.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldc_I4, ps.Length);
            il.Emit(OpCodes.Newarr, typeof(object));
            for (int i = 0; i < ps.Length; i++)
            {
                Type pt = ps[i].ParameterType;
                il.Emit(OpCodes.Dup);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldarg, i + 1);
                if (pt.IsByRef) { pt = pt.GetElementType(); il.Emit(OpCodes.Ldobj, pt); }
                if (pt.IsValueType || pt.IsGenericParameter) il.Emit(OpCodes.Box, pt);
                il.Emit(OpCodes.Stelem_Ref);
            }
            il.Emit(OpCodes.Ldtoken, invoke.ReturnType);
            il.Emit(OpCodes.Call, typeFromHandle);
            il.Emit(OpCodes.Call, callLua);
            if (invoke.ReturnType == typeof(void)) il.Emit(OpCodes.Pop);
            else if (invoke.ReturnType.IsValueType) il.Emit(OpCodes.Unbox_Any, invoke.ReturnType);
            else il.Emit(OpCodes.Castclass, invoke.ReturnType);
            il.Emit(OpCodes.Ret);
            bodies[t] = dm;
            return dm;
        }
    }

    public static class DelegateTraits<T>
    {
        public static Delegate Create(LuaFunction func) { return DelegateTraits.Create(typeof(T), func, null); }
        public static Delegate Create(LuaFunction func, LuaTable self) { return DelegateTraits.Create(typeof(T), func, self); }
    }
}
