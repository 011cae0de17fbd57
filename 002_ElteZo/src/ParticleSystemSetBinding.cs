/*
 * Exposes Unity's ParticleSystem.Trails and ParticleSystem.TriggerModule structs to Lua through
 * ToLua. Each Register call opens a class table, binds named callbacks and field accessors, then
 * closes it. Every callback reads its arguments from the Lua stack, converts them, calls the Unity
 * member, pushes any result and returns how many values it pushed. Both modules are value types,
 * so callbacks that change a module write the changed copy back into stack slot 1 with SetBack.
 * Exceptions are turned into Lua errors rather than escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds only a constructor and string conversion for Trails; no fields or methods of the struct
/// are reachable from Lua.
/// </summary>
public class UnityEngine_ParticleSystem_TrailsWrap
{
    public static void Register(LuaState L)
    {
        // Every registration between BeginClass and EndClass lands in the Trails class table, so
        // these calls must stay inside that pair.
        L.BeginClass(typeof(UnityEngine.ParticleSystem.Trails), null, null);
        L.RegFunction("New", _CreateUnityEngine_ParticleSystem_Trails);
        // The __tostring metamethod goes to the shared op_ToString helper, so tostring() on a
        // Trails value works from Lua.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_ParticleSystem_Trails(IntPtr L)
    {
        // Ignores any Lua arguments and pushes a zero-initialized struct; the return value 1 tells
        // Lua that one value was pushed.
        ToLua.PushValue(L, default(UnityEngine.ParticleSystem.Trails));
        return 1;
    }
}

public class UnityEngine_ParticleSystem_TriggerModuleWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.ParticleSystem.TriggerModule), null, null);
        L.RegFunction("SetCollider", SetCollider);
        L.RegFunction("GetCollider", GetCollider);
        // New, and __tostring below, follow the same pattern as the Trails wrapper above.
        L.RegFunction("New", _CreateUnityEngine_ParticleSystem_TriggerModule);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter callback that run when Lua reads or assigns the
        // named field on a TriggerModule value.
        L.RegVar("enabled", get_enabled, set_enabled);
        L.RegVar("inside", get_inside, set_inside);
        L.RegVar("outside", get_outside, set_outside);
        L.RegVar("enter", get_enter, set_enter);
        L.RegVar("exit", get_exit, set_exit);
        L.RegVar("radiusScale", get_radiusScale, set_radiusScale);
        // Passing null as the setter leaves maxColliderCount readable but not assignable from Lua.
        L.RegVar("maxColliderCount", get_maxColliderCount, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_ParticleSystem_TriggerModule(IntPtr L)
    {
        // The default module is not obtained from any particle system; it is just a zeroed struct.
        ToLua.PushValue(L, default(UnityEngine.ParticleSystem.TriggerModule));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCollider(IntPtr L)
    {
        try
        {
            // Requires exactly three values: the module, the collider index and the component; any
            // other count raises a Lua error.
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TriggerModule));
            // The Lua number is truncated by the int cast, so an index of 2.9 becomes 2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Component arg1 = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 3);
            obj.SetCollider(arg0, arg1);
            // obj is an unboxed copy, so the changed module must be stored back into slot 1;
            // without this the Lua-held value keeps its old state.
            ToLua.SetBack(L, 1, obj);
            // Returns 0 because nothing is pushed for Lua.
            return 0;
        }
        catch (Exception e)
        {
            // The exception becomes a Lua error, and the returned count goes back to the Lua
            // runtime.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCollider(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TriggerModule));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            // The index is passed to Unity without a range check here; an out-of-range index
            // surfaces through the catch block.
            UnityEngine.Component o = obj.GetCollider(arg0);
            ToLua.Push(L, o);
            // Writes the copy back after pushing the result, so slot 1 is updated while the
            // component stays on top as the single return value.
            ToLua.SetBack(L, 1, obj);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_enabled(IntPtr L)
    {
        // o is declared before the try so the catch can hand whatever was read, possibly null, to
        // toluaL_exception together with the nil-index message.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // ToObject does no type check, so this cast is where a wrong value fails: unboxing
            // null into a struct throws NullReferenceException, and unboxing another type throws
            // InvalidCastException.
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            bool ret = obj.enabled;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_inside(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction ret = obj.inside;
            // The enum value goes through the generic ToLua.Push, unlike the bool, float and int
            // getters, which use direct LuaDLL push calls.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index inside on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_outside(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction ret = obj.outside;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index outside on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_enter(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction ret = obj.enter;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index enter on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_exit(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction ret = obj.exit;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index exit on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_radiusScale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            float ret = obj.radiusScale;
            // The float is widened to a Lua number with no loss.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_maxColliderCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            int ret = obj.maxColliderCount;
            // The count is pushed as a Lua integer, not a float.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxColliderCount on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_enabled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            // Slot 2 must hold a boolean; the checking reader raises a Lua error for other values,
            // and the catch turns that error into an exception report.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.enabled = arg0;
            // Without this write-back, assigning module.enabled from Lua would change only a
            // temporary copy.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_inside(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            // CheckObject checks that slot 2 holds a ParticleSystemOverlapAction before the cast
            // unboxes it, so a plain number or string is rejected instead of being converted.
            UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
            obj.inside = arg0;
            // The same write-back step keeps the Lua copy of the module in step with the new
            // overlap action.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index inside on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_outside(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
            obj.outside = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index outside on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_enter(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
            obj.enter = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index enter on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_exit(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
            // exit follows the same check, assign and write-back order as inside, outside and
            // enter above.
            obj.exit = arg0;
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index exit on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_radiusScale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
            // The Lua double is narrowed to float, so 0.1 is stored as the nearest float value and
            // may read back slightly different through get_radiusScale.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.radiusScale = arg0;
            // This is the last write-back; get_radiusScale on the same Lua value then sees the
            // narrowed number.
            ToLua.SetBack(L, 1, obj);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
        }
    }
}
