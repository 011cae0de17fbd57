/*
 * Gives Lua scripts entry points into the scroll list. Register builds the class table on a
 * LuaState. Each static callback then reads its arguments from the Lua stack, checks their types,
 * calls the same-named method on the control and pushes any result back. Each callback returns how
 * many values it left on the stack for Lua: 0 for void calls, and 1 for GuideGetObj and __eq.
 * Managed exceptions are caught in every callback and turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Binds ElteZo.UIScrollControl into the Lua state so scripts can drive the list; every bound
/// function receives the control as stack slot 1.
/// </summary>
public class ElteZo_UIScrollControlWrap
{
    public static void Register(LuaState L)
    {
        // BeginClass names MonoBehaviour as the base type, so members not registered here resolve
        // through the base class binding. Every RegFunction must sit between BeginClass and
        // EndClass, which closes the table.
        L.BeginClass(typeof(ElteZo.UIScrollControl), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("OpenControl", OpenControl);
        L.RegFunction("RemoveOneChild", RemoveOneChild);
        L.RegFunction("GuideGetObj", GuideGetObj);
        L.RegFunction("RefreshLayoutUI", RefreshLayoutUI);
        L.RegFunction("RefreshIndex", RefreshIndex);
        L.RegFunction("MoveToIndex", MoveToIndex);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua call this static method in ahead-of-time builds such as
    /// IL2CPP. Every other callback here carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenControl(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // The overload is chosen by argument count alone. Four slots (control, GameObject,
            // number, float) call the three-argument form. Five slots add an Action<int,
            // GameObject> callback. Any other count raises a Lua error.
            if (count == 4)
            {
                ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
                // The Lua number is cast to int, which truncates it, so passing 3.7 gives 3 and
                // -2.5 gives -2.
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
                obj.OpenControl(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
                Action<int,UnityEngine.GameObject> arg3 = (Action<int,UnityEngine.GameObject>)ToLua.CheckDelegate<Action<int,UnityEngine.GameObject>>(L, 5);
                obj.OpenControl(arg0, arg1, arg2, arg3);
                return 0;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: ElteZo.UIScrollControl.OpenControl");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveOneChild(IntPtr L)
    {
        try
        {
            // CheckArgsCount raises a Lua error unless exactly two values are on the stack: the
            // control and the index.
            ToLua.CheckArgsCount(L, 2);
            ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.RemoveOneChild(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GuideGetObj(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.GameObject o = obj.GuideGetObj(arg0);
            // The GameObject result becomes the single Lua return value, which matches the count
            // of 1 returned below.
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefreshLayoutUI(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
            obj.RefreshLayoutUI();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefreshIndex(IntPtr L)
    {
        try
        {
            // RefreshIndex and MoveToIndex below follow the same two-slot pattern, and their index
            // is truncated the same way as in OpenControl.
            ToLua.CheckArgsCount(L, 2);
            ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.RefreshIndex(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MoveToIndex(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ElteZo.UIScrollControl obj = (ElteZo.UIScrollControl)ToLua.CheckObject<ElteZo.UIScrollControl>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.MoveToIndex(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
			// Lua uses this for == between two bound controls. Comparing as UnityEngine.Object
			// applies Unity's overloaded ==, so a destroyed native object is treated like null
			// rather than judged by managed reference identity.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
