/*
 * Gives Lua the + and - operators on EventObject. Each operator checks that argument 2 converts to
 * a delegate of the event's own type, stores it in func together with Add or Sub in op, and
 * returns the same object to Lua.
 */
using System;
using LuaInterface;

public class LuaInterface_EventObjectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.EventObject), typeof(System.Object));
        L.RegFunction("__add", op_Addition);
        L.RegFunction("__sub", op_Subtraction);
        // Uses the shared ToLua string conversion.
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Subtraction(IntPtr L)
    {
        try
        {
            EventObject obj = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            // The delegate type comes from obj.type, so a handler is checked against the event's
            // own signature.
            obj.func = ToLua.CheckDelegate(obj.type, L, 2);
            obj.op = EventOp.Sub;
            // The same EventObject goes back on the stack, so each + or - overwrites the func and
            // op held by the previous one.
            ToLua.Push(L, obj);
            return 1;
        }
        catch (Exception e)
        {
            // Any managed exception, including a failed argument check, becomes a Lua error rather
            // than crossing into native code.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Addition(IntPtr L)
    {
        try
        {
            EventObject obj = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            obj.func = ToLua.CheckDelegate(obj.type, L, 2);
            obj.op = EventOp.Add;
            ToLua.Push(L, obj);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
