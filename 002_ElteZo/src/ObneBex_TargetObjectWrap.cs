/*
 * Lets Lua scripts create an ObneBex.TargetObject, call its positioning and notification methods,
 * and read or assign its position, rotation, scale, skew and visibility. Register installs every
 * callback below on a LuaState under the class's Lua name, and from then on Lua calls them on
 * demand; they touch only the Lua stack and the target object, and share no state. Method
 * callbacks enforce an exact argument count before reading any slot. Property accessors skip that
 * count check and fetch the receiver with an unchecked conversion. Every callback catches any C#
 * exception and hands it to toluaL_exception instead of letting it escape.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for ObneBex.TargetObject. Every callback receives the raw Lua state and reads
/// arguments by stack slot, with the target itself in slot 1. It returns how many values it pushed
/// as results.
/// </summary>
public class ObneBex_TargetObjectWrap
{
    /// <summary>
    /// Binds TargetObject on the given state. Every RegFunction and RegVar call has to sit between
    /// BeginClass and EndClass, so a new method or property must be added inside that bracket.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Opens the class table with System.Object given as its base. Everything registered until
        // EndClass belongs to this class.
        L.BeginClass(typeof(ObneBex.TargetObject), typeof(System.Object), null);
        // The string is the name Lua scripts use, so renaming a method on the Lua side means
        // changing only this literal, not the C# callback.
        L.RegFunction("CombineGameObject", new LuaCSFunction(CombineGameObject));
        L.RegFunction("GetPosition", new LuaCSFunction(GetPosition));
        L.RegFunction("SetPosition", new LuaCSFunction(SetPosition));
        L.RegFunction("SetRotation", new LuaCSFunction(SetRotation));
        L.RegFunction("NotifyPosition", new LuaCSFunction(NotifyPosition));
        L.RegFunction("NotifyPosition3D", new LuaCSFunction(NotifyPosition3D));
        L.RegFunction("NotifyScale", new LuaCSFunction(NotifyScale));
        L.RegFunction("NotifyScale3D", new LuaCSFunction(NotifyScale3D));
        L.RegFunction("NotifyAlpha", new LuaCSFunction(NotifyAlpha));
        L.RegFunction("NotifyRotation", new LuaCSFunction(NotifyRotation));
        L.RegFunction("NotifySkew", new LuaCSFunction(NotifySkew));
        L.RegFunction("NotifyVisible", new LuaCSFunction(NotifyVisible));
        L.RegFunction("NotifyTint", new LuaCSFunction(NotifyTint));
        // New is registered as an ordinary function, so scripts create instances with
        // TargetObject.New(). __tostring sends Lua's tostring through ToLua.op_ToString.
        L.RegFunction("New", new LuaCSFunction(_CreateObneBex_TargetObject));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // A null setter makes transform and gameObject read-only from Lua. Every other property
        // pairs a get_ callback with a set_ callback defined further down.
        L.RegVar("transform", new LuaCSFunction(get_transform), null);
        L.RegVar("gameObject", new LuaCSFunction(get_gameObject), null);
        // Each property name maps to exactly one getter and one setter, and the same string also
        // appears in that callback's error message. Keep both in step when renaming.
        L.RegVar("Position", new LuaCSFunction(get_Position), new LuaCSFunction(set_Position));
        L.RegVar("Position3D", new LuaCSFunction(get_Position3D), new LuaCSFunction(set_Position3D));
        L.RegVar("PositionX", new LuaCSFunction(get_PositionX), new LuaCSFunction(set_PositionX));
        L.RegVar("PositionY", new LuaCSFunction(get_PositionY), new LuaCSFunction(set_PositionY));
        L.RegVar("Rotation", new LuaCSFunction(get_Rotation), new LuaCSFunction(set_Rotation));
        L.RegVar("RotationX", new LuaCSFunction(get_RotationX), new LuaCSFunction(set_RotationX));
        L.RegVar("RotationY", new LuaCSFunction(get_RotationY), new LuaCSFunction(set_RotationY));
        L.RegVar("RotationZ", new LuaCSFunction(get_RotationZ), new LuaCSFunction(set_RotationZ));
        L.RegVar("Scale", new LuaCSFunction(get_Scale), new LuaCSFunction(set_Scale));
        L.RegVar("ScaleX", new LuaCSFunction(get_ScaleX), new LuaCSFunction(set_ScaleX));
        L.RegVar("ScaleY", new LuaCSFunction(get_ScaleY), new LuaCSFunction(set_ScaleY));
        L.RegVar("ScaleX3D", new LuaCSFunction(get_ScaleX3D), new LuaCSFunction(set_ScaleX3D));
        L.RegVar("ScaleY3D", new LuaCSFunction(get_ScaleY3D), new LuaCSFunction(set_ScaleY3D));
        L.RegVar("ScaleZ3D", new LuaCSFunction(get_ScaleZ3D), new LuaCSFunction(set_ScaleZ3D));
        L.RegVar("SkewX", new LuaCSFunction(get_SkewX), new LuaCSFunction(set_SkewX));
        L.RegVar("SkewY", new LuaCSFunction(get_SkewY), new LuaCSFunction(set_SkewY));
        L.RegVar("Visible", new LuaCSFunction(get_Visible), new LuaCSFunction(set_Visible));
        // Closes the table opened by BeginClass, so this has to stay the last call in Register.
        L.EndClass();
    }

    /// <summary>
    /// Builds a TargetObject only when Lua passes no arguments at all. A colon call passes the
    /// receiver as an argument, so TargetObject.New() arrives with count 0 and succeeds, while
    /// TargetObject:New() arrives with count 1 and raises the ctor error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateObneBex_TargetObject(IntPtr L)
    {
        try
        {
            // At entry, lua_gettop equals the number of arguments Lua passed, because nothing has
            // been pushed yet.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                ObneBex.TargetObject obj = new ObneBex.TargetObject();
                // Pushes the new object onto the stack. The return of 1 tells Lua that one result
                // is waiting there.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any count other than zero ends here, for example New(5) with count 1. The
                // message names the Lua constructor so the failing script call can be found.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ObneBex.TargetObject.New");
            }
        }
        catch (Exception e)
        {
            // An exception thrown by the TargetObject constructor is turned into a Lua error here
            // instead of crossing back into native code.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Expects exactly two values: the target in slot 1 and a GameObject in slot 2. CheckArgsCount
    /// rejects any other count before either slot is read, so obj:CombineGameObject() fails without
    /// touching the target.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CombineGameObject(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            // Slot 2 is checked against UnityEngine.GameObject here, before CombineGameObject is
            // reached.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.CombineGameObject(arg0);
            // Returns 0 because CombineGameObject gives Lua no result.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Counts three values even though only slot 1 is read. The caller supplies the target plus two
    /// values standing in for the out parameters, as in local x, y = obj:GetPosition(0, 0). A call
    /// with no arguments after the target, obj:GetPosition(), fails the count check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetPosition(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            System.Single arg0;
            System.Single arg1;
            obj.GetPosition(out arg0, out arg1);
            // Pushed in out-parameter order, so the first Lua result is arg0 and the second is
            // arg1. The return of 2 has to match the number of pushes.
            LuaDLL.lua_pushnumber(L, arg0);
            LuaDLL.lua_pushnumber(L, arg1);
            return 2;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the target and two numbers. luaL_checknumber returns a double for each slot, and the
    /// cast narrows it to float, so 0.1 is stored as the nearest float value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetPosition(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.SetPosition(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The count of two is enforced, but slot 2 is read with ToVector3 rather than a Check call.
    /// How a value other than a vector converts depends on ToVector3, not on this callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetRotation(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
            obj.SetRotation(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same argument shape as SetPosition: two numbers after the target. The binding treats
    /// NotifyPosition and SetPosition identically, so any difference in effect comes from
    /// TargetObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyPosition(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.NotifyPosition(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Needs four values: the target, then three numbers in slots 2 to 4. Each is checked and
    /// narrowed to float in slot order before NotifyPosition3D is called once with all three.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyPosition3D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
            obj.NotifyPosition3D(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two numbers after the target, read and narrowed exactly as in NotifyPosition; only the
    /// forwarded method differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.NotifyScale(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Three numbers after the target, mirroring NotifyPosition3D. Passing only two raises the
    /// count error before any number is read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyScale3D(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
            obj.NotifyScale3D(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// A single number after the target, so the count is 2. Passing the value without the receiver,
    /// with a dot instead of a colon, gives count 1 and fails.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyAlpha(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.NotifyAlpha(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes three numbers, unlike the single-float Rotation property. The binding forwards them as
    /// given and does not relate them to Rotation or RotationX/Y/Z.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyRotation(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
            obj.NotifyRotation(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two numbers after the target, forwarded unchanged to NotifySkew.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifySkew(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.NotifySkew(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Slot 2 is read by luaL_checkboolean, the same reader set_Visible uses, so the method and the
    /// property accept the same values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyVisible(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.NotifyVisible(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Needs three channel values after the target, so the count is 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int NotifyTint(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            ObneBex.TargetObject obj = (ObneBex.TargetObject)ToLua.CheckObject<ObneBex.TargetObject>(L, 1);
            // Each channel is read as a double and cast to byte, which drops any fraction toward
            // zero; for example, 200.7 becomes 200. A byte can hold only 0 to 255.
            byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
            byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
            byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
            obj.NotifyTint(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Getter for a read-only property. Unlike the method callbacks it does no count check, and
    /// ToObject returns a plain object, so the cast below is what rejects a receiver of the wrong
    /// type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_transform(IntPtr L)
    {
        // Declared outside the try so the catch still sees it. It stays null when slot 1 was nil,
        // and toluaL_exception receives it together with the nil-index message.
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            // With nil in slot 1, the cast or the member access throws, and the catch reports it.
            // A non-TargetObject receiver throws at the cast.
            UnityEngine.Transform ret = ((ObneBex.TargetObject)obj).transform;
            // ToLua.Push picks its Transform overload, and the return of 1 marks the single
            // result.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index transform on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_gameObject(IntPtr L)
    {
        object obj = null;

        try
        {
            // Same receiver handling as get_transform: no count check and an explicit cast.
            obj = ToLua.ToObject(L, 1);
            UnityEngine.GameObject ret = ((ObneBex.TargetObject)obj).gameObject;
            // GameObject is a sealed Unity type and is pushed with PushSealed, while transform
            // above goes through the general Push.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameObject on a nil value");
        }
    }

    /// <summary>
    /// Returns the CCPoint through PushValue. set_Position reads it back with
    /// StackTraits&lt;CCPoint&gt;.Check, so a value read here can be assigned back unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Position(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.CCPoint ret = ((ObneBex.TargetObject)obj).Position;
            ToLua.PushValue(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position on a nil value");
        }
    }

    /// <summary>
    /// The Vector3 goes out through Push, and set_Position3D reads it back through ToVector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Position3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            UnityEngine.Vector3 ret = ((ObneBex.TargetObject)obj).Position3D;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position3D on a nil value");
        }
    }

    /// <summary>
    /// Float getters widen to double with lua_pushnumber, which is exact. A stored 0.1f therefore
    /// appears in Lua as 0.100000001490116, not 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PositionX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).PositionX;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PositionX on a nil value");
        }
    }

    /// <summary>
    /// Same shape as get_PositionX; only the property read differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PositionY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).PositionY;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PositionY on a nil value");
        }
    }

    /// <summary>
    /// Rotation is a single float, separate from RotationX, RotationY and RotationZ. The binding
    /// reads each one on its own and never combines them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Rotation(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).Rotation;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Rotation on a nil value");
        }
    }

    /// <summary>
    /// Returns only the X component. Reading all three axes takes three separate property accesses
    /// from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RotationX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).RotationX;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationX on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_RotationX, for the Y component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RotationY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).RotationY;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationY on a nil value");
        }
    }

    /// <summary>
    /// Same pattern, for the Z component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RotationZ(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).RotationZ;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationZ on a nil value");
        }
    }

    /// <summary>
    /// Scale is read as a single float, independent of ScaleX, ScaleY and the 3D components below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Scale(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).Scale;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
        }
    }

    /// <summary>
    /// Same shape as the other float getters. The result is one number on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).ScaleX;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_ScaleX, for ScaleY.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).ScaleY;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY on a nil value");
        }
    }

    /// <summary>
    /// The 3D scale components are exposed as three separate properties, not as a vector.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleX3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).ScaleX3D;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX3D on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_ScaleX3D.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleY3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).ScaleY3D;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY3D on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_ScaleX3D, for the Z component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ScaleZ3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).ScaleZ3D;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleZ3D on a nil value");
        }
    }

    /// <summary>
    /// Skew is exposed per axis here, while NotifySkew takes both axes in one call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SkewX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).SkewX;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SkewX on a nil value");
        }
    }

    /// <summary>
    /// Same pattern as get_SkewX, for the Y axis.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SkewY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            float ret = ((ObneBex.TargetObject)obj).SkewY;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SkewY on a nil value");
        }
    }

    /// <summary>
    /// Pushes a Lua boolean with lua_pushboolean, not a number, so scripts get true or false.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Visible(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            bool ret = ((ObneBex.TargetObject)obj).Visible;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Visible on a nil value");
        }
    }

    /// <summary>
    /// Setters receive the target in slot 1 and the new value in slot 2, as Lua passes them for an
    /// assignment such as obj.Position = p. They return 0 because an assignment yields nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Position(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Converts and checks slot 2 as a CCPoint before the property is touched, so a
            // rejected value leaves Position unchanged.
            ObneBex.CCPoint arg0 = StackTraits<ObneBex.CCPoint>.Check(L, 2);
            self.Position = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Position3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Converts slot 2 with ToVector3 rather than a Check call, matching how SetRotation
            // reads its vector.
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
            self.Position3D = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position3D on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_PositionX(IntPtr L)
    {
        object obj = null;

        try
        {
            // With nil in slot 1, the cast or the assignment throws, and the catch reports it with
            // the PositionX message.
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // The checked double is narrowed to float before assignment, so very precise Lua
            // numbers are rounded to the nearest float.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.PositionX = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PositionX on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_PositionY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same conversion as set_PositionX.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.PositionY = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PositionY on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Rotation(IntPtr L)
    {
        object obj = null;

        try
        {
            // Assigns only the single Rotation value; RotationX, RotationY and RotationZ go
            // through their own setters.
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.Rotation = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Rotation on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_RotationX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Number checked, narrowed to float, then assigned to RotationX.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.RotationX = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationX on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_RotationY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same as set_RotationX, for RotationY.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.RotationY = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationY on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_RotationZ(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same as set_RotationX, for RotationZ.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.RotationZ = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RotationZ on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Scale(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Assigns the single Scale value and leaves ScaleX and ScaleY to their own setters.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.Scale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Scale on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same float conversion as the other numeric setters.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleX = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same float conversion, assigned to ScaleY.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleY = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleX3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Each 3D scale component is set on its own, so changing all three takes three
            // assignments from Lua.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleX3D = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleX3D on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleY3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same as set_ScaleX3D, for the Y component.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleY3D = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleY3D on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ScaleZ3D(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same as set_ScaleX3D, for the Z component.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.ScaleZ3D = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScaleZ3D on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SkewX(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Sets one skew axis; NotifySkew is the two-axis call.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.SkewX = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SkewX on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SkewY(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Same as set_SkewX, for the Y axis.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            self.SkewY = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SkewY on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Visible(IntPtr L)
    {
        object obj = null;

        try
        {
            obj = ToLua.ToObject(L, 1);
            ObneBex.TargetObject self = (ObneBex.TargetObject)obj;
            // Read by luaL_checkboolean, matching NotifyVisible. The value is checked before it is
            // assigned to Visible.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            self.Visible = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Visible on a nil value");
        }
    }
}
