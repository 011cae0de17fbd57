/*
 * Gives Lua runtime reflection over types without generated bindings. Lua finds a type with
 * ymlua_gettype, looks up a member by name with ymlua_getmemberInfo, then invokes it through the
 * constructor, method, field or property entry points. Calls go through dynamicCallSingle, which
 * picks an overload by argument count and TypeChecker, converts Lua values to parameter types and
 * pushes the return value and out values. MethodCache records each method's argument layout once
 * in memberCache. DynamicRegister builds a ToLua class table on demand, base types first, and
 * fills it through a Lua-side register function.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using System.Linq;
using UnityEngine.Profiling;
using ElteZo;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public static class ReflectionRegister
{
    /// <summary>
    /// Argument layout of one method or constructor, used both for overload matching and for
    /// reading results back.
    /// </summary>
    public class MethodCache
    {
        MethodBase method;

        public readonly Type[] argTypes;
        public readonly ParameterInfo[] parameters;

        /// <summary>
        /// 1 for instance methods, whose slot 0 in argTypes is the declaring type; 0 for static
        /// methods and constructors.
        /// </summary>
        public readonly int pBase;

        /// <summary>
        /// Indices into argTypes, so they already include pBase; e.g. instance bool TryGet(string
        /// k, out int v) gives outParams [2].
        /// </summary>
        public readonly int[] outParams;

        /// <summary>
        /// Return value plus out parameters; for the TryGet example this is 2, for a void method
        /// with no out parameters 0.
        /// </summary>
        public readonly int returnCount;

        public readonly bool returnValue;
        
        public MethodCache(MethodBase method)
        {
            this.method = method;
            this.parameters = method.GetParameters();
            pBase = (method.IsStatic || method.IsConstructor) ? 0 : 1;
            argTypes = getArgTypes();

            List<int> outer = null;
            for (int i = 0; i < parameters.Length; i++)
            {
                var param = parameters[i];
                if (param.IsOut || param.IsRetval)
                {
                    if (outer == null) 
                        outer = new List<int>();
                    // Offset by pBase so the index lines up with argTypes; dynamicCallSingle
                    // subtracts pBase again to reach args.
                    outer.Add(i + pBase);
                }
            }

            returnValue = false;
            if (method is MethodInfo)
            {
                var minfo = (MethodInfo)method;
                // Constructors are not MethodInfo, so they never count a return value.
                if (minfo.ReturnType != typeof(void) && minfo.ReturnType != null)
                {
                    returnValue = true;
                    returnCount += 1;
                }
            }

            if (outer != null)
            {
                outParams = outer.ToArray();
                returnCount += outParams.Length;
            }
        }

        private Type[] getArgTypes()
        {
            // The target object takes slot 0 so the Lua-side self argument is counted and
            // type-checked like any other argument.
            Type[] types = new Type[parameters.Length + pBase];
            if (pBase == 1) types[0] = method.DeclaringType;
            for (int i = 0; i < parameters.Length; i++)
                types[i+pBase] = parameters[i].ParameterType;
            return types;
        }
    }
    
    /// <summary>
    /// Shared scratch lists cleared on every call; the result is copied out with ToArray, so
    /// callers keep their own array.
    /// </summary>
    static List<string> s_GetNestedPathTemp = new List<string>();
    static List<string> s_GetNestedPathResultTemp = new List<string>();

    /// <summary>
    /// 获取嵌套类型路径
    /// </summary>
    static string[] GetNestedPath(Type type, string[] namespacePits)
    {
        s_GetNestedPathTemp.Clear();
        s_GetNestedPathResultTemp.Clear();
        // Walks outward from the nearest enclosing type, so names come innermost first and are
        // reversed below; e.g. Outer.Mid.Inner collects [Mid, Outer] and ends as [Outer, Mid].
        for (var p = type.DeclaringType; p != null; p = p.DeclaringType)
        {
            s_GetNestedPathTemp.Add(p.Name);
        }
        s_GetNestedPathTemp.Reverse();
        
        // Namespace parts come first, so namespace A.B with Outer.Inner gives ["A", "B", "Outer"];
        // the type itself is added by BeginClass, not here.
        s_GetNestedPathResultTemp.AddRange(namespacePits);
        s_GetNestedPathResultTemp.AddRange(s_GetNestedPathTemp);
        
        return s_GetNestedPathResultTemp.ToArray();
    }

    /// <summary>
    /// 动态注册类型
    /// 模拟ToLua代码生成类型的过程
    /// </summary>
    public static LuaTable DynamicRegister(LuaState L, Type type)
    {
        // A meta reference of 0 means the base is not registered yet, so the chain is registered
        // from System.Object down before this class is opened.
        if (type.BaseType != null && L.GetMetaReference(type.BaseType) == 0)
            DynamicRegister(L, type.BaseType);

        L.BeginModule(null);
        
        var typeNamespace = type.Namespace;
        var typeNamespacePath = new string[0];
        
        if (!string.IsNullOrEmpty(typeNamespace)) 
            typeNamespacePath = typeNamespace.Split('.');
        
        if (type.IsNested) 
            typeNamespacePath = GetNestedPath(type, typeNamespacePath);
        
        // Opens one module per path element; the loop below closes the same number, and the extra
        // EndModule matches BeginModule(null).
        for (int i = 0; i < typeNamespacePath.Length; i++)
            L.BeginModule(typeNamespacePath[i]);
        
        L.BeginClass(type, type.BaseType);
    
        // Stack top right after BeginClass, restored below so that EndClass finds the layout it
        // expects.
        int oldTop = LuaDLL.lua_gettop(L.L);
        
        // Right after BeginClass, -2 holds the instance metatable and -1 the static one; the
        // instance table is the value returned.
        LuaTable meta = ToLua.CheckLuaTable(L.L, -2);
        LuaTable static_meta = ToLua.CheckLuaTable(L.L, -1);
        
        // The Lua-side register function, not this code, fills in the members; enums go to their
        // own variant.
        if (type.IsEnum)
            L.GetFunction("tklua_dynamic_enum_register").Call(new object[] { static_meta, type });
        else
            L.GetFunction("tklua_dynamic_register").Call(new object[] { static_meta, type });
        
        int topchange = LuaDLL.lua_gettop(L.L);
        
        // Drops whatever the Lua registration call left on the stack.
        LuaDLL.lua_settop(L.L, oldTop); // 清除EndClass之前的堆栈，因为现在处于对等级，ldesc，sdesc不用清除
        
        L.EndClass();
        
        for (int i = 0; i < typeNamespacePath.Length; i++) 
            L.EndModule();

        L.EndModule();
        
        return meta;
    }
    
    public static void Register(LuaState L)
    {
        // Adds a global ReflectionRegister class whose functions form the Lua-facing API listed
        // below.
        L.BeginModule(null);
        
        L.BeginClass(typeof(ReflectionRegister), typeof(System.Object));
        
        L.RegFunction("ymlua_gettype", ymlua_gettype);
        L.RegFunction("ymlua_getmemberInfo", ymlua_getmemberInfo);
        L.RegFunction("ymlua_callctor", ymlua_callctor);
        L.RegFunction("ymlua_callmethods", ymlua_callmethods);
        L.RegFunction("ymlua_call_field_getter", ymlua_call_field_getter);
        L.RegFunction("ymlua_call_property_getter", ymlua_call_property_getter);
        L.RegFunction("ymlua_call_field_setter", ymlua_call_field_setter);
        L.RegFunction("ymlua_call_property_setter", ymlua_call_property_setter);
        L.RegFunction("ymlua_getenum", ymlua_getenum);
        L.RegFunction("ymlua_register", ymlua_register);

        L.EndClass();
        L.EndModule();
    }

    /// <summary>
    /// Keyed by the reflected method object; entries are added on first use by GetMethodCache and
    /// not removed here.
    /// </summary>
    static Dictionary<System.Reflection.MethodBase, MethodCache> memberCache = new Dictionary<System.Reflection.MethodBase, MethodCache>();

    static private System.Type findType(string fullname) {
        // Searches loaded assemblies in enumeration order and returns the first match; the name
        // must be namespace-qualified, and nested types use '+'.
        foreach (var ass in AppDomain.CurrentDomain.GetAssemblies()) {
            var t = ass.GetType(fullname);
            if (t != null)
                return t;
        }
        return null;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_gettype(IntPtr L) {
        var type = findType(ToLua.ToString(L, 1));
        // An unknown name pushes the null result instead of raising a Lua error.
        ToLua.Push(L, type);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_register(IntPtr L) {
        var type = (System.Type)ToLua.ToObject(L, 1);
        var meta = DynamicRegister(LuaState.Get(L), type);
        ToLua.Push(L, meta);
        
        return 1;
    } 
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_getmemberInfo(IntPtr L) {
        var type = (System.Type)ToLua.ToObject(L, 1);
        var name = ToLua.ToString(L, 2);
        // Public members only, instance and static, including public static members of base
        // classes.
        BindingFlags flag = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;
        var mems = type.GetMember(name, flag);
        // Zero results for an unknown name, so Lua receives nothing instead of the usual two
        // values.
        if (mems.Length == 0) return 0;
        // The kind is taken from the first match and sent as its integer MemberTypes value.
        var memberType = mems[0].MemberType;
        ToLua.Push(L, (int) memberType);
        if (memberType == MemberTypes.Method) {
            // Methods push the whole array so overloads can be resolved at call time by
            // ymlua_callmethods.
            ToLua.Push(L, mems);
        } else if (memberType == MemberTypes.NestedType) {
            var nestType = (System.Type)(object)mems[0];
            // A nested type is registered on the spot and its class table is returned instead of
            // the Type.
            var meta = DynamicRegister(LuaState.Get(L), nestType);
            ToLua.Push(L, meta);
        } else {
            ToLua.Push(L, mems[0]);
        }
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_getenum(IntPtr L) {
        Type t = (Type)ToLua.ToObject(L, 1);
        string str = ToLua.ToString(L, 2);
        try {
            // Parses a name, a numeric string or a comma list of names; an unknown name becomes a
            // Lua error.
            Enum obj = (Enum) Enum.Parse(t, str);
            ToLua.Push(L, obj);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_callctor(IntPtr L) {
        System.Type type = (System.Type)ToLua.ToObject(L, 1);
        var ctors = type.GetConstructors();
        // Index 1 holds the Type, so constructor arguments start at index 2.
        int oldtop = 1;
        for (int i = 0;i < ctors.Length;i++) {
            var cache = ReflectionRegister.GetMethodCache(ctors[i]);
            var pBase = cache.pBase;
            var argTypes = cache.argTypes;

            // First constructor whose argument count and Lua types both match wins; e.g. two
            // arguments on the stack skip every constructor not taking exactly two.
            if (LuaDLL.lua_gettop(L) - oldtop != argTypes.Length || !TypeChecker.CheckTypes(L, oldtop, argTypes)) 
                continue;

            object[] args = checkArgs(L, cache, pBase, oldtop);
            object obj = Activator.CreateInstance(type, args);
            ToLua.Push(L, obj);
            return 1;
        }
        // Reached when no public constructor matches, and raised as a Lua error.
        return LuaDLL.toluaL_exception(L, new ArgumentException("invalid arguments to ctor of " + type));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_callmethods(IntPtr L) {
        var methods = (MemberInfo[])ToLua.ToObject(L, 1);
        // Index 1 holds the MemberInfo array, so self or the first argument starts at index 2.
        int paramBase = 1;
        return dynamicCallMember(L, methods, paramBase);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_call_field_getter(IntPtr L) {
        var fieldInfo = (FieldInfo)ToLua.ToObject(L, 1);
        object obj = null;
        // Static fields ignore index 2.
        if (!fieldInfo.IsStatic) 
            obj = ToLua.ToObject(L, 2);
        var value = fieldInfo.GetValue(obj);
        ToLua.Push(L, value);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_call_property_getter(IntPtr L) {
        var propertyInfo = (PropertyInfo)ToLua.ToObject(L, 1);
        var method = propertyInfo.GetGetMethod();
        
        // A static getter is called with paramBase 2, so the stack must hold exactly two values,
        // the second unused; an instance getter reads its target from index 2.
        if (method.IsStatic) return checkPropertyResult(L, dynamicCallSingle(L, method, 2), propertyInfo);
        return checkPropertyResult(L, dynamicCallSingle(L, method, 1), propertyInfo);
    }

    private static int checkPropertyResult(IntPtr L, int nResult, PropertyInfo propertyInfo) {
        if (nResult < 0)
            return LuaDLL.toluaL_exception(L, new ArgumentException("invalid call to property:" + propertyInfo.Name));
        return nResult;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_call_field_setter(IntPtr L) {
        var fieldInfo = (FieldInfo)ToLua.ToObject(L, 1);
        object obj = null;
        // The value is always read from index 3, so a static field still needs a placeholder at
        // index 2.
        object value = checkValue(L, fieldInfo.FieldType, 3);
        if (!fieldInfo.IsStatic) obj = ToLua.ToObject(L, 2);
        fieldInfo.SetValue(obj, value);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ymlua_call_property_setter(IntPtr L) {
        var propertyInfo = (PropertyInfo)ToLua.ToObject(L, 1);
        var method = propertyInfo.GetSetMethod();

        // Layout matches the field setter: instance [info, obj, value] with paramBase 1, static
        // [info, placeholder, value] with paramBase 2; both read the value from index 3.
        if (method.IsStatic) return checkPropertyResult(L, dynamicCallSingle(L, method, 2), propertyInfo);
        return checkPropertyResult(L, dynamicCallSingle(L, method, 1), propertyInfo);
    }

    /// <summary>
    /// 动态调用成员
    /// </summary>
    /// <param name="L">L.</param>
    /// <param name="methods">Methods.</param>
    /// <param name="paramBase">是否传入自身对象, 0表示否, 1表示是</param>
    static int dynamicCallMember(IntPtr L, MemberInfo[] methods, int paramBase = 0) {
        // Overloads are tried in array order and the first one accepted by dynamicCallSingle is
        // used.
        for (int i = 0, num = methods.Length;i < num;i++) {
            var method = methods[i];
            var nResult = dynamicCallSingle(L, (MethodBase)(object)method, paramBase);
            if (nResult >= 0) {
                return nResult;
            }
        }
        // No overload accepted: the error is logged and Lua gets no results, without a Lua error.
        Diagnostic.Error("dynamicCallMember invalid arguments to method:" + methods[0].Name);
        return 0;
    }
    
    public static object[] checkArgs(IntPtr L, MethodCache method, int pBase, int paramBase) {
        var argTypes = method.argTypes;

        // The target object is not included; dynamicCallSingle reads it separately.
        object[] @params = new object[argTypes.Length - pBase];

        for (int i = pBase; i < argTypes.Length; i++)
        {
            var argType = argTypes[i];
            // Stack index for argTypes[i]; for an instance method with paramBase 1, argTypes[1] is
            // read from index 3 after the method array and self.
            var index = paramBase + i + 1;
            object v = checkValue(L, argType, index);
            @params[i - pBase] = v;
        }
        return @params;
    }

    /// <summary>
    /// 从Lua堆栈中，获取特定下标里制定类型的值
    /// </summary>
    static object checkValue(System.IntPtr L, System.Type argType, int index)
    {
        object v = null;
        if (argType == typeof(byte[]))
            v = ToLua.CheckByteBuffer(L, index);
        else if (argType == typeof(char))
            v = (char)(ushort)LuaDLL.luaL_checknumber(L, index);
        else
        {
            v = ToLua.ToVarObject(L, index); // 从Lua堆栈中获取变量
            // Lua numbers arrive as double, so an int parameter receives 3.0 converted to 3;
            // strings are also IConvertible and go through convertValue.
            if (v is IConvertible && v.GetType() != argType)
                v = convertValue(v, argType);

            // A Lua function becomes a delegate of the parameter type; LuaFunction is not
            // IConvertible, so the branch above skips it.
            if (v is LuaFunction && typeof(Delegate).IsAssignableFrom(argType))
                v = ToLua.CheckDelegate(argType, L, index);
        }
        return v;
    }

    private static object convertValue(object v, Type argType)
    {
        // By-ref and nullable parameters convert to their inner type, so an out int or int?
        // parameter gets an int.
        if (argType.IsByRef) argType = argType.GetElementType();
        argType = Nullable.GetUnderlyingType(argType) ?? argType;
        // Values that already fit, e.g. a string for an object parameter, pass unchanged.
        if (argType.IsInstanceOfType(v)) return v;
        if (argType.IsEnum)
            return Enum.ToObject(argType, Convert.ChangeType(v, Enum.GetUnderlyingType(argType)));
        // Convert rounds doubles to the nearest integer, so 3.7 becomes 4 and 2.5 becomes 2.
        return Convert.ChangeType(v, argType);
    }

    /// <summary>
    /// 动态调用单个函数
    /// </summary>
    /// <param name="L">L.</param>
    /// <param name="method">Method.</param>
    /// <param name="paramBase">参数下标偏移, 如果方法为静态，则不传入自身对象，否则偏移值为1，表示传入了自身对象</param>
    static int dynamicCallSingle(IntPtr L, MethodBase method, int paramBase = 0) {
        
        var cache = ReflectionRegister.GetMethodCache(method);
        int pBase = cache.pBase;
        var argTypes = cache.argTypes;

        // Returning -1 tells callers to try the next overload; the stack must hold exactly
        // paramBase values plus one per argTypes entry.
        if (LuaDLL.lua_gettop(L) - paramBase != argTypes.Length || !TypeChecker.CheckTypes(L, paramBase, argTypes)) 
            return -1;
        
        object obj = null;
        // Self sits right after the paramBase prefix and also occupies argTypes[0] in the count
        // above.
        if (pBase != 0) obj = ToLua.ToVarObject(L, paramBase+1);
        try {
            
            object[] args = checkArgs(L, cache, pBase, paramBase);
            // Reflection writes out and ref results back into args, which is where they are read
            // from below.
            var v = method.Invoke(obj, args);
                    
            if (cache.returnValue)
                ToLua.Push(L, v);
                    
            if (cache.outParams != null)
            {
                var outerParams = cache.outParams;
                for (int j = 0; j < outerParams.Length; j++)
                    ToLua.Push(L, args[outerParams[j] - pBase]);
            }

            // Count of values pushed: return value first, then out parameters in declaration
            // order.
            return cache.returnCount;
        } catch(Exception e) {
            Diagnostic.Error("error call:" + method);
            Debug.LogException(e);
            // An exception thrown while converting or invoking also returns -1, so
            // dynamicCallMember goes on to try the next overload.
            return -1;
        }
    }
    
    /// <summary>
    /// Builds the layout once per method and reuses it on later calls.
    /// </summary>
    static MethodCache GetMethodCache(MethodBase method) {
        MethodCache mc = null;
        if (!memberCache.TryGetValue(method, out mc)) {
            mc = new MethodCache(method);
            memberCache.Add(method, mc);
        }
        return mc;
    }
}
