/*
 * Exposes LuaConstructor to Lua with Call and Destroy. Call hands the whole Lua stack to the
 * object and returns its result count. Destroy accepts exactly one argument, releases the object,
 * then calls ToLua.Destroy on the stack. Managed exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaConstructorWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaConstructor), typeof(System.Object));
        L.RegFunction("Call", Call);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Call(IntPtr L)
    {
        try
        {
            LuaConstructor obj = (LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaConstructor));
            // The stack goes through unchanged, so argument 1 is the constructor object itself and
            // obj.Call decides how many values are returned.
            return obj.Call(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            // Any argument besides the object makes the call fail before anything is released.
            ToLua.CheckArgsCount(L, 1);
            LuaConstructor obj = (LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaConstructor));
            obj.Destroy();
            // Runs only after obj.Destroy returns without throwing.
            ToLua.Destroy(L);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
