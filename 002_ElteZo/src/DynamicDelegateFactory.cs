/*
 * Maps delegate types to Lua-callable delegate creators so that a LuaFunction can be wrapped as
 * any registered delegate shape. Each RegAction/RegFunc call stores a template creator under its
 * exact delegate type and records a signature key for that type. CreateDynamicDelegate first looks
 * for the exact type. Otherwise it builds the requested type's key, finds the registered template
 * type with the same key, and reuses that template's creator. The two static dictionaries are
 * shared by every call and only grow.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using GameFrameLua;

/// <summary>
/// 代理对象生成器
/// 目前代理对象类型描述： xxx:T1,T2,T3,T4,T5,T6,T7,T8
/// </summary>
public class DynamicDelegateFactory {
    /// <summary>
    /// 查找字典
    /// </summary>
    static Dictionary<Type, DynamicDelegateCreator> creatorDict = new Dictionary<Type, DynamicDelegateCreator>(); // 具体类型所有字典

    /// <summary>
    /// Key-to-template-type index, filled together with creatorDict by RegNormCreator; lookups in
    /// CreateDynamicDelegate go key, then template type, then creator.
    /// </summary>
    static Dictionary<string, Type> namedCache = new Dictionary<string, Type>(); // 缓存具体的delegate类型对象

    /// <summary>
    /// 注册代理对象
    /// </summary>
    static DynamicDelegateFactory () {
        // Runs before the first use of the class, so the parameterless Action template is always
        // available; every other arity exists only after an explicit RegAction or RegFunc call.
        RegAction ();
    }

    /// <summary>
    /// 获取可表示的类型
    /// </summary>
    static Type GetJustifyType(Type type)
    {
        // Value types and void keep their own type and every reference type collapses to object,
        // so Action<string> and Action<object> produce the same key and can share one template.
        if (type.IsValueType || type == typeof(void))
            return type;
        return typeof(object);
    }

    /// <summary>
    /// 生成代理对象类型的Key
    /// 代理对象类型描述： xxx:T1,T2,T3,T4,T5,T6,T7,T8
    /// </summary>
    public static string GenerateDelegateKey(System.Type delegateType, List<System.Type> sigTypes = null) 
    {
        // The base delegate classes have no fixed Invoke signature to describe, so no key is
        // produced.
        if (delegateType == typeof(System.Delegate) || delegateType == typeof(System.MulticastDelegate)) 
            return null;

        var method = delegateType.GetMethod("Invoke");
        var @params = method.GetParameters();
        var retType = method.ReturnType;

        // The return type is kept exactly rather than justified, so Func<string> keys as
        // "System.String:" and Func<object> as "System.Object:"; a generic return type such as
        // List<int> yields null.
        if (retType.IsGenericType) 
            return null;

        for (int i = 0; i < @params.Length;i++) {
            var param = @params[i];
            var pt = param.ParameterType;
            // A generic value-type parameter such as int? cannot collapse to object and is
            // rejected; generic reference-type parameters pass, because they become object below.
            if (pt.IsValueType && pt.IsGenericType) // 范型值不支持
                return null;
        }

        // The return type goes in first and then each justified parameter type; this runs only
        // after every rejection check, so a null result leaves the caller's list untouched.
        if (sigTypes != null) 
            sigTypes.Add(retType);

        // Example: a delegate void D(int a, string b) gives
        // "System.Void:System.Int32,System.Object,", with a trailing comma; Action alone gives
        // "System.Void:".
        var key = retType.FullName + ":";
        for (int i = 0; i < @params.Length; i++)
        {
            var param = @params[i];
            var pt = GetJustifyType(param.ParameterType);
            key += pt.FullName + ",";
            if (sigTypes != null) 
                sigTypes.Add(pt);
        }
        return key;
    }

    /// <summary>
    /// 创建代理对象
    /// </summary>
    public static Delegate CreateDynamicDelegate (Type exceptType, LuaFunction func) 
    {
        DynamicDelegateCreator creator;
        // Fast path for template types themselves and for any delegate type already resolved once
        // below.
        if (creatorDict.TryGetValue(exceptType, out creator))
            return creator.Create(func, exceptType);

        var key = GenerateDelegateKey(exceptType);
        if (key == null) {
            throw new LuaException("无法生成 delegate 模板类型 Key type:" + exceptType);
        }

        Type type = null;
        // The key only finds a template whose justified signature matches exactly, so the matching
        // RegAction/RegFunc variant must have been registered first.
        if (!namedCache.TryGetValue(key, out type)) {
            throw new LuaException("未找到 delegate 模板类型 :" + exceptType);
        }

        if (!creatorDict.TryGetValue(type, out creator)) {
            throw new LuaException("未找到 delegate 模板实现:" + exceptType);
        }

        // Caches the resolved creator under the requested type so the next call for it takes the
        // fast path above.
        creatorDict.Add(exceptType, creator);
        return creator.Create(func, exceptType);
    }

    /// <summary>
    /// 注册普通模式创建器
    /// </summary>
    private static void RegNormCreator<T>(Type type, T ins) where T : DynamicLuaDelegate
    {
        // Dictionary.Add throws on duplicates: registering the same type twice fails, and so does
        // a second type whose key matches an existing one, e.g. RegAction<string>() after
        // RegAction<object>() fails at namedCache.Add.
        creatorDict.Add(type, new DynamicDelegateCreator(ins));
        namedCache.Add(GenerateDelegateKey(type), type);
    }

    /// <summary>
    /// 注册action已有模板
    /// </summary>
    static void RegAction () {
        RegNormCreator(typeof(Action), new TemplateAction());
    }

    /// <summary>
    /// 注册已有泛型
    /// </summary>
    public static void RegAction<T1>() {
        // Callers pick concrete type arguments; a reference-type argument registers a template
        // that also serves every other reference type at that position.
        RegNormCreator(typeof(Action<T1>), new TemplateAction<T1>());
    }
    public static void RegAction<T1, T2>() {
        RegNormCreator(typeof(Action<T1, T2>), new TemplateAction<T1, T2>());
    }
    public static void RegAction<T1, T2, T3>() {
        RegNormCreator(typeof(Action<T1, T2, T3>), new TemplateAction<T1, T2, T3>());
    }
    public static void RegAction<T1, T2, T3, T4>() {
        RegNormCreator(typeof(Action<T1, T2, T3, T4>), new TemplateAction<T1, T2, T3, T4>());
    }
    public static void RegAction<T1, T2, T3, T4, T5>() {
        // From five type arguments upward, the ObneBex and TKFunc types are registered instead of
        // Action and Func.
        RegNormCreator(typeof(ObneBex<T1, T2, T3, T4, T5>), new TemplateAction<T1, T2, T3, T4, T5>());
    }
    public static void RegAction<T1, T2, T3, T4, T5, T6>() {
        RegNormCreator(typeof(ObneBex<T1, T2, T3, T4, T5, T6>), new TemplateAction<T1, T2, T3, T4, T5, T6>());
    }
    public static void RegAction<T1, T2, T3, T4, T5, T6, T7>() {
        RegNormCreator(typeof(ObneBex<T1, T2, T3, T4, T5, T6, T7>), new TemplateAction<T1, T2, T3, T4, T5, T6, T7>());
    }
    public static void RegAction<T1, T2, T3, T4, T5, T6, T7, T8>() {
        RegNormCreator(typeof(ObneBex<T1, T2, T3, T4, T5, T6, T7, T8>), new TemplateAction<T1, T2, T3, T4, T5, T6, T7, T8>());
    }

    /// <summary>
    /// 注册func泛型
    /// </summary>
    public static void RegFunc<RT>() {
        // The return type comes last in the type arguments and is matched by its exact name,
        // unlike the parameters.
        RegNormCreator(typeof(Func<RT>), new TemplateFunc<RT>());
    }
    public static void RegFunc<T1, RT>() {
        RegNormCreator(typeof(Func<T1, RT>), new TemplateFunc<T1, RT>());
    }
    public static void RegFunc<T1, T2, RT>() {
        RegNormCreator(typeof(Func<T1, T2, RT>), new TemplateFunc<T1, T2, RT>());
    }
    public static void RegFunc<T1, T2, T3, RT>() {
        RegNormCreator(typeof(Func<T1, T2, T3, RT>), new TemplateFunc<T1, T2, T3, RT>());
    }
    public static void RegFunc<T1, T2, T3, T4, RT>() {
        RegNormCreator(typeof(Func<T1, T2, T3, T4, RT>), new TemplateFunc<T1, T2, T3, T4, RT>());
    }
    public static void RegFunc<T1, T2, T3, T4, T5, RT>() {
        RegNormCreator(typeof(TKFunc<T1, T2, T3, T4, T5, RT>), new TemplateFunc<T1, T2, T3, T4, T5, RT>());
    }
    public static void RegFunc<T1, T2, T3, T4, T5, T6, RT>() {
        RegNormCreator(typeof(TKFunc<T1, T2, T3, T4, T5, T6, RT>), new TemplateFunc<T1, T2, T3, T4, T5, T6, RT>());
    }
    public static void RegFunc<T1, T2, T3, T4, T5, T6, T7, RT>() {
        RegNormCreator(typeof(TKFunc<T1, T2, T3, T4, T5, T6, T7, RT>), new TemplateFunc<T1, T2, T3, T4, T5, T6, T7, RT>());
    }
    public static void RegFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT>() {
        RegNormCreator(typeof(TKFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT>), new TemplateFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT>());
    }

    static Delegate CreateDynamicDelegate(object v1, object v2)
    {
        // Throws unconditionally with InvalidOperationException whenever this two-object overload
        // is called.
        throw new System.InvalidOperationException("没有生成Dynamic Delegate 绑定");
    }

    private delegate Delegate DelegateCreator(LuaFunction luaFunc, Type expect, DynamicLuaDelegate templateIns);
}
