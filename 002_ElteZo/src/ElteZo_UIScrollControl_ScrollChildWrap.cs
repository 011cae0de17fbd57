/*
 * Lets Lua create and drive a ScrollChild, a plain managed object registered with System.Object as
 * its base. New takes exactly a GameObject and an Action<int, GameObject> callback, and it pushes
 * the new object as its single result. Refresh and Clear forward to the instance in slot 1, and Go
 * is exposed read-only.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ElteZo_UIScrollControl_ScrollChildWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(ElteZo.UIScrollControl.ScrollChild), typeof(System.Object), null);
        L.RegFunction("Refresh", Refresh);
        L.RegFunction("Clear", Clear);
        L.RegFunction("New", _CreateElteZo_UIScrollControl_ScrollChild);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Registering a null setter makes Go read-only from Lua.
        L.RegVar("Go", get_Go, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateElteZo_UIScrollControl_ScrollChild(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the two-argument form exists, and any other count raises a Lua error naming the
            // constructor.
            if (count == 2)
            {
                UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                Action<int, UnityEngine.GameObject> arg1 = (Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<Action<int, UnityEngine.GameObject>>(L, 2);
                ElteZo.UIScrollControl.ScrollChild obj = new ElteZo.UIScrollControl.ScrollChild(arg0, arg1);
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ElteZo.UIScrollControl.ScrollChild.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Refresh(IntPtr L)
    {
        try
        {
            // The call needs three slots: the instance, an index truncated from the Lua number
            // (2.9 becomes 2), and a Vector2 read from slot 3.
            ToLua.CheckArgsCount(L, 3);
            ElteZo.UIScrollControl.ScrollChild obj = (ElteZo.UIScrollControl.ScrollChild)ToLua.CheckObject<ElteZo.UIScrollControl.ScrollChild>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 3);
            obj.Refresh(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            ElteZo.UIScrollControl.ScrollChild obj = (ElteZo.UIScrollControl.ScrollChild)ToLua.CheckObject<ElteZo.UIScrollControl.ScrollChild>(L, 1);
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Go(IntPtr L)
    {
        // Declared outside the try so the catch can pass the slot-1 value to toluaL_exception
        // along with the nil-index message. If slot 1 holds no ScrollChild, the cast or the Go
        // read throws and the error is reported from there.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            ElteZo.UIScrollControl.ScrollChild obj = (ElteZo.UIScrollControl.ScrollChild)o;
            UnityEngine.GameObject ret = obj.Go;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Go on a nil value");
        }
    }
}
