/*
 * Lets Lua read and write a field through a LuaField object. Get and Set check that argument 1 is
 * a LuaField and pass the full stack to the object, which reports how many values it pushed.
 * Exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaFieldWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaField), typeof(System.Object));
        L.RegFunction("Get", Get);
        L.RegFunction("Set", Set);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Get(IntPtr L)
    {
        try
        {
            LuaField obj = (LuaField)ToLua.CheckObject(L, 1, typeof(LuaField));
            // No argument count check here, unlike the Destroy wrappers; LuaField.Get reads
            // whatever else is on the stack.
            return obj.Get(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Set(IntPtr L)
    {
        try
        {
            LuaField obj = (LuaField)ToLua.CheckObject(L, 1, typeof(LuaField));
            // Returns the object's own result count.
            return obj.Set(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
