/*
 * Provides Lua bindings for UnityCoroutine, registered with ElteZo.Coroutine as its base so
 * inherited members resolve through that binding. StartCoroutine and the Process helpers are
 * static: their slot 1 is the MonoBehaviour that hosts the work, not a coroutine instance. Each
 * overloaded entry point dispatches on lua_gettop, where one extra trailing argument selects the
 * longer overload. A count that matches no overload raises a Lua error. CheckDelegate turns Lua
 * functions into the needed delegate type, and CheckIter turns slot values into an IEnumerator.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Exposes ElteZo.UnityCoroutine to Lua as a subclass of ElteZo.Coroutine, with static helpers
/// that run work on a MonoBehaviour host.
/// </summary>
public class ElteZo_UnityCoroutineWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(ElteZo.UnityCoroutine), typeof(ElteZo.Coroutine), null);
        L.RegFunction("StartCoroutine", StartCoroutine);
        L.RegFunction("ProcessNextFrame", ProcessNextFrame);
        L.RegFunction("ProcessDelay", ProcessDelay);
        L.RegFunction("ProcessUntil", ProcessUntil);
        L.RegFunction("New", _CreateElteZo_UnityCoroutine);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // No setter is registered, so Lua can read Coroutine but not assign it.
        L.RegVar("Coroutine", get_Coroutine, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateElteZo_UnityCoroutine(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // One argument builds the object from the iterator alone. Two arguments add an
            // EventHandler<CoroutineExceptionEventArgs> as the second constructor argument. The
            // new object is pushed as Lua's single result.
            if (count == 1)
            {
                System.Collections.IEnumerator arg0 = ToLua.CheckIter(L, 1);
                ElteZo.UnityCoroutine obj = new ElteZo.UnityCoroutine(arg0);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else if (count == 2)
            {
                System.Collections.IEnumerator arg0 = ToLua.CheckIter(L, 1);
                System.EventHandler<ElteZo.CoroutineExceptionEventArgs> arg1 = (System.EventHandler<ElteZo.CoroutineExceptionEventArgs>)ToLua.CheckDelegate<System.EventHandler<ElteZo.CoroutineExceptionEventArgs>>(L, 2);
                ElteZo.UnityCoroutine obj = new ElteZo.UnityCoroutine(arg0, arg1);
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.UnityCoroutine.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartCoroutine(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Two slots give the host and the iterator, and a third adds the exception handler.
            // The UnityCoroutine returned by the static call is pushed so Lua can keep it, for
            // example to read its Coroutine property later.
            if (count == 2)
            {
                UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
                System.Collections.IEnumerator arg1 = ToLua.CheckIter(L, 2);
                ElteZo.UnityCoroutine o = ElteZo.UnityCoroutine.StartCoroutine(arg0, arg1);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
                System.Collections.IEnumerator arg1 = ToLua.CheckIter(L, 2);
                System.EventHandler<ElteZo.CoroutineExceptionEventArgs> arg2 = (System.EventHandler<ElteZo.CoroutineExceptionEventArgs>)ToLua.CheckDelegate<System.EventHandler<ElteZo.CoroutineExceptionEventArgs>>(L, 3);
                ElteZo.UnityCoroutine o = ElteZo.UnityCoroutine.StartCoroutine(arg0, arg1, arg2);
                ToLua.PushObject(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.UnityCoroutine.StartCoroutine");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ProcessNextFrame(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // With three slots, the third is a Lua number cast to int, so 2.0 passes 2 and 1.5
            // passes 1. With two slots the number is omitted and the two-argument overload runs.
            if (count == 2)
            {
                UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
                Action arg1 = (Action)ToLua.CheckDelegate<Action>(L, 2);
                ElteZo.UnityCoroutine.ProcessNextFrame(arg0, arg1);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
                Action arg1 = (Action)ToLua.CheckDelegate<Action>(L, 2);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
                ElteZo.UnityCoroutine.ProcessNextFrame(arg0, arg1, arg2);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.UnityCoroutine.ProcessNextFrame");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ProcessDelay(IntPtr L)
    {
        try
        {
            // Exactly three slots are needed: the host, the delay as a float, then the Action.
            // This order differs from ProcessNextFrame, where the Action comes before the number.
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
            Action arg2 = (Action)ToLua.CheckDelegate<Action>(L, 3);
            ElteZo.UnityCoroutine.ProcessDelay(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ProcessUntil(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
            // The Lua function in slot 2 is converted to a Func<bool> predicate delegate. Nothing
            // is returned to Lua, so the caller gets no handle to the started work.
            Func<bool> arg1 = (Func<bool>)ToLua.CheckDelegate<Func<bool>>(L, 2);
            ElteZo.UnityCoroutine.ProcessUntil(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Coroutine(IntPtr L)
    {
        // Kept outside the try so the catch can pass the slot-1 value along with the nil-index
        // message. A receiver that is not a UnityCoroutine fails at the cast or the property read
        // and is reported there.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ElteZo.UnityCoroutine obj = (ElteZo.UnityCoroutine)o;
            UnityEngine.Coroutine ret = obj.Coroutine;
            // Pushes the UnityEngine.Coroutine handle as Lua's single result, which matches the
            // returned count of 1.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Coroutine on a nil value");
        }
    }
}
