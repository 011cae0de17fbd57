/*
 * Exposes LuaMethod to Lua as Call and Destroy. Call passes the stack to the method object and
 * returns its result count. Destroy requires exactly one argument, releases the object, then calls
 * ToLua.Destroy on the stack, returning nothing.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaMethodWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaMethod), typeof(System.Object));
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("Call", Call);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            // Exactly one argument is accepted, so the object cannot be destroyed with extra
            // values on the stack.
            ToLua.CheckArgsCount(L, 1);
            LuaMethod obj = (LuaMethod)ToLua.CheckObject(L, 1, typeof(LuaMethod));
            obj.Destroy();
            ToLua.Destroy(L);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Call(IntPtr L)
    {
        try
        {
            LuaMethod obj = (LuaMethod)ToLua.CheckObject(L, 1, typeof(LuaMethod));
            // Argument 1 is the LuaMethod itself; obj.Call reads the rest of the stack.
            return obj.Call(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
