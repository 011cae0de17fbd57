/*
 * Exposes the static helpers of MelteNo.TransformTools to Lua scripts as a library table named
 * TransformTools. Register is called once with a LuaState and binds each Lua name to a private
 * callback of the same name. When a script calls one of those names, the callback reads its
 * arguments off the Lua stack, checks their count and types, forwards them to the matching
 * TransformTools overload and pushes any results back. Setters choose an overload from the
 * argument count and the type of the second argument, and raise a Lua error naming the method when
 * nothing matches. No state is kept between calls, and each callback turns a thrown exception into
 * a Lua error.
 */
using System;
using LuaInterface;

public class MelteNo_TransformToolsWrap
{
	/// <summary>
	/// Every registration sits between BeginStaticLibs and EndStaticLibs for the "TransformTools"
	/// table, so a new entry belongs inside that bracket. Each Lua-side name is spelled exactly
	/// like the TransformTools method it reaches. Renaming either side therefore breaks scripts
	/// that still use the old name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("TransformTools");
		L.RegFunction("GetLocalX", GetLocalX);
		L.RegFunction("GetLocalY", GetLocalY);
		L.RegFunction("GetLocalZ", GetLocalZ);
		L.RegFunction("GetLocalPos", GetLocalPos);
		L.RegFunction("SetLocalX", SetLocalX);
		L.RegFunction("SetLocalY", SetLocalY);
		L.RegFunction("SetLocalZ", SetLocalZ);
		L.RegFunction("SetLocalPos", SetLocalPos);
		L.RegFunction("GetX", GetX);
		L.RegFunction("GetY", GetY);
		L.RegFunction("GetZ", GetZ);
		L.RegFunction("GetPos", GetPos);
		L.RegFunction("SetX", SetX);
		L.RegFunction("SetY", SetY);
		L.RegFunction("SetZ", SetZ);
		L.RegFunction("SetPos", SetPos);
		L.RegFunction("GetScaleX", GetScaleX);
		L.RegFunction("GetScaleY", GetScaleY);
		L.RegFunction("GetScaleZ", GetScaleZ);
		L.RegFunction("GetScale", GetScale);
		L.RegFunction("SetScaleX", SetScaleX);
		L.RegFunction("SetScaleY", SetScaleY);
		L.RegFunction("SetScaleZ", SetScaleZ);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("GetAnglesX", GetAnglesX);
		L.RegFunction("GetAnglesY", GetAnglesY);
		L.RegFunction("GetAnglesZ", GetAnglesZ);
		L.RegFunction("GetAngles", GetAngles);
		L.RegFunction("SetAnglesX", SetAnglesX);
		L.RegFunction("SetAnglesY", SetAnglesY);
		L.RegFunction("SetAnglesZ", SetAnglesZ);
		L.RegFunction("SetAngles", SetAngles);
		L.RegFunction("GetLocalAnglesX", GetLocalAnglesX);
		L.RegFunction("GetLocalAnglesY", GetLocalAnglesY);
		L.RegFunction("GetLocalAnglesZ", GetLocalAnglesZ);
		L.RegFunction("GetLocalAngles", GetLocalAngles);
		L.RegFunction("SetLocalAnglesX", SetLocalAnglesX);
		L.RegFunction("SetLocalAnglesY", SetLocalAnglesY);
		L.RegFunction("SetLocalAnglesZ", SetLocalAnglesZ);
		L.RegFunction("SetLocalAngles", SetLocalAngles);
		L.RegFunction("GetWidth", GetWidth);
		L.RegFunction("GetHeight", GetHeight);
		L.RegFunction("GetSize", GetSize);
		L.RegFunction("SetWidth", SetWidth);
		L.RegFunction("SetHeight", SetHeight);
		L.RegFunction("SetSize", SetSize);
		// Closes the static library opened by BeginStaticLibs above; all RegFunction calls for
		// this table come before it.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction that native Lua code calls back directly.
	/// That is why each handler is static, takes the raw state pointer and returns the number of
	/// values it pushed onto the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalX(IntPtr L)
	{
		// Argument reading and the TransformTools call both run inside this try. An exception from
		// either one is raised in Lua as an error instead of propagating out of the callback.
		try
		{
			// Exactly one argument is accepted. A call with a missing or extra value fails here,
			// before the transform slot is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that the first stack slot holds a Transform and fails the call
			// otherwise, so TransformTools never receives a value of the wrong type.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetLocalX(arg0);
			// The float result is widened to a Lua number. Only one value is pushed, so the method
			// returns 1 to tell Lua how many results to take.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the caught exception into a Lua error, and its return
			// value becomes this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalY(IntPtr L)
	{
		try
		{
			// Same one-argument contract as GetLocalX. A missing transform or an extra argument
			// fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Forwards to TransformTools.GetLocalY and pushes its single float as the only result.
			float o = MelteNo.TransformTools.GetLocalY(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalZ(IntPtr L)
	{
		try
		{
			// Same shape as GetLocalX; only the TransformTools method called differs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetLocalZ(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalPos(IntPtr L)
	{
		try
		{
			// The count check demands four arguments although only the first is read. A Lua caller
			// must pass the transform followed by three more values, which are ignored;
			// GetLocalPos(t) alone fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			// The three components come back through out parameters rather than as a vector. They
			// are pushed in the order the out values are written, so Lua receives three separate
			// numbers.
			MelteNo.TransformTools.GetLocalPos(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// Returning 3 tells Lua that all three pushed numbers are results of the call.
			return 3;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalX(IntPtr L)
	{
		try
		{
			// lua_gettop yields the number of arguments passed. That count, together with the type
			// of the second argument, selects which TransformTools overload is called.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The numeric form is tested first. For example, SetLocalX(t, 2.5) matches here and
			// reaches TransformTools.SetLocalX(t, 2.5f).
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// lua_tonumber needs no further check because the branch condition already
				// confirmed a number. The double is narrowed to float, so a value such as 0.1 is
				// stored only to float precision.
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalX(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// ToObject is used without a type check because TypeChecker has already matched a
				// Transform in this slot.
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalX(arg0, arg1);
				return 0;
			}

			// Reached when the count is not 2, or when the second argument is neither a number nor
			// a Transform (a string, for example). luaL_throw raises a Lua error carrying this
			// message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalX");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalY(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Dispatch mirrors SetLocalX: a number in the second slot selects the float overload,
			// a Transform selects the copy-from overload, and anything else falls through to the
			// error.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalY(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalY(arg0, arg1);
				return 0;
			}

			// The message names SetLocalY, so an error raised here points at the method the script
			// actually called.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalY");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalZ(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two accepted shapes as SetLocalX, forwarding to SetLocalZ; there is no three-
			// or four-argument form.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalZ(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalZ(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalZ");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalPos(IntPtr L)
	{
		try
		{
			// Unlike the single-axis setters, this one accepts four shapes: two arguments with a
			// Transform or a Vector3, three numbers, or four.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two-argument calls are split by the type of the second value, with a Transform
			// source tested before a Vector3.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalPos(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// ToVector3 reads the Lua-side vector in slot 2 into a UnityEngine.Vector3 for the
				// Vector3 overload.
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				MelteNo.TransformTools.SetLocalPos(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// luaL_checknumber raises a Lua error when the slot is not a number. A bad value
				// in this branch therefore fails with that error, not with the fallback message
				// below.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetLocalPos(arg0, arg1, arg2, 0f);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				MelteNo.TransformTools.SetLocalPos(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Reached for one argument, five or more, or two arguments whose second is neither a
			// Transform nor a Vector3.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalPos");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetX(IntPtr L)
	{
		try
		{
			// One-argument contract as in GetLocalX; the only difference is that the value comes
			// from TransformTools.GetX.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetX(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetY(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Pushes the single float from TransformTools.GetY and reports one result.
			float o = MelteNo.TransformTools.GetY(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZ(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Same as GetX but forwarding to TransformTools.GetZ.
			float o = MelteNo.TransformTools.GetZ(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPos(IntPtr L)
	{
		try
		{
			// As in GetLocalPos, four arguments are required while only the transform is read.
			// Callers must pad the call with three ignored values.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			MelteNo.TransformTools.GetPos(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// The three out values are returned to Lua as separate numbers, in the order they were
			// pushed.
			return 3;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetX(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch as SetLocalX, but it reaches the X setter paired with GetX instead of
			// the local one.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// The Lua number is narrowed to float before the call.
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetX(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetX(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetX");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetY(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Number first, then Transform. The test order matters only when neither matches, in
			// which case the error below is raised.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetY(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetY(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetY");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetZ(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Forwards to SetZ using the same two shapes as SetX and SetY.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetZ(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetZ(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetZ");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPos(IntPtr L)
	{
		try
		{
			// Dispatch matches SetLocalPos: Transform, Vector3, three numbers or four, forwarding
			// to the SetPos overloads.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetPos(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				MelteNo.TransformTools.SetPos(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetPos(arg0, arg1, arg2, 0f);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				MelteNo.TransformTools.SetPos(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Unmatched counts or second-argument types end here with a Lua error naming SetPos.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetPos");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetScaleX(IntPtr L)
	{
		try
		{
			// One-argument getter; the pushed value is whatever TransformTools.GetScaleX returns.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetScaleX(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetScaleY(IntPtr L)
	{
		try
		{
			// Same contract as GetScaleX, forwarding to GetScaleY.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetScaleY(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetScaleZ(IntPtr L)
	{
		try
		{
			// Same contract as GetScaleX, forwarding to GetScaleZ.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetScaleZ(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetScale(IntPtr L)
	{
		try
		{
			// Four arguments are demanded here too, though only the transform is read, so GetScale
			// needs three padding values after it.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			// The scale components arrive through out parameters and are pushed as three separate
			// Lua numbers.
			MelteNo.TransformTools.GetScale(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			return 3;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScaleX(IntPtr L)
	{
		try
		{
			// Unlike SetLocalX, there is no overload dispatch here. Exactly two arguments are
			// required, and the second must pass luaL_checknumber, so a Transform in slot 2 is
			// rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// A non-number in slot 2 raises a Lua error from luaL_checknumber. The value is
			// narrowed from double to float.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			MelteNo.TransformTools.SetScaleX(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScaleY(IntPtr L)
	{
		try
		{
			// Same fixed two-argument form as SetScaleX; there is no Transform-source overload for
			// this axis.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			MelteNo.TransformTools.SetScaleY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScaleZ(IntPtr L)
	{
		try
		{
			// Same fixed two-argument form as SetScaleX, forwarding to SetScaleZ.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			MelteNo.TransformTools.SetScaleZ(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetScale(IntPtr L)
	{
		try
		{
			// Accepts the same four shapes as SetPos: a Transform source, a Vector3, two numbers,
			// or three numbers.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetScale(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				MelteNo.TransformTools.SetScale(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetScale(arg0, arg1, arg2, 0f);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				MelteNo.TransformTools.SetScale(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Raised for any other argument count, or for two arguments whose second is neither a
			// Transform nor a Vector3.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetScale");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAnglesX(IntPtr L)
	{
		try
		{
			// One-argument getter forwarding to GetAnglesX; the float is pushed as the single
			// result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetAnglesX(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAnglesY(IntPtr L)
	{
		try
		{
			// Same contract as GetAnglesX, for GetAnglesY.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetAnglesY(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAnglesZ(IntPtr L)
	{
		try
		{
			// Same contract as GetAnglesX, for GetAnglesZ.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetAnglesZ(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAngles(IntPtr L)
	{
		try
		{
			// Four arguments are required even though only the first is read. Lua callers pass the
			// transform plus three ignored values and get three angle numbers back.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			MelteNo.TransformTools.GetAngles(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// Three results are reported, matching the three pushes above.
			return 3;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAnglesX(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Number first, then Transform, as in the other single-axis setters, forwarding to
			// SetAnglesX.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetAnglesX(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetAnglesX(arg0, arg1);
				return 0;
			}

			// The error names SetAnglesX so the failing script call can be traced.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetAnglesX");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAnglesY(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two accepted shapes as SetAnglesX, forwarding to SetAnglesY.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetAnglesY(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetAnglesY(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetAnglesY");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAnglesZ(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two accepted shapes as SetAnglesX, forwarding to SetAnglesZ.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetAnglesZ(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetAnglesZ(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetAnglesZ");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAngles(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Here the Vector3 form is tested before the Transform form, the reverse of SetPos and
			// SetScale. Each branch still requires its own second-argument type.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				MelteNo.TransformTools.SetAngles(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetAngles(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetAngles(arg0, arg1, arg2, 0f);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				MelteNo.TransformTools.SetAngles(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Reached for any count other than 2, 3 or 4, or for two arguments of an unmatched
			// type.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetAngles");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalAnglesX(IntPtr L)
	{
		try
		{
			// One-argument getter forwarding to GetLocalAnglesX.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetLocalAnglesX(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalAnglesY(IntPtr L)
	{
		try
		{
			// Same as GetLocalAnglesX but reading through GetLocalAnglesY.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetLocalAnglesY(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalAnglesZ(IntPtr L)
	{
		try
		{
			// Same as GetLocalAnglesX but reading through GetLocalAnglesZ.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = MelteNo.TransformTools.GetLocalAnglesZ(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalAngles(IntPtr L)
	{
		try
		{
			// As with the other whole-vector getters, four arguments are required and the last
			// three are never read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			// The three out values are pushed in order and returned to Lua as separate numbers.
			MelteNo.TransformTools.GetLocalAngles(arg0, out arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			return 3;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalAnglesX(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Dispatch mirrors SetAnglesX, forwarding to the local-angle setter.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalAnglesX(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalAnglesX(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalAnglesX");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalAnglesY(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Number or Transform in slot 2, otherwise the error below; forwards to
			// SetLocalAnglesY.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalAnglesY(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalAnglesY(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalAnglesY");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalAnglesZ(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Number or Transform in slot 2, otherwise the error below; forwards to
			// SetLocalAnglesZ.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetLocalAnglesZ(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalAnglesZ(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalAnglesZ");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLocalAngles(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Vector3 form is tested before the Transform form, as in SetAngles.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				MelteNo.TransformTools.SetLocalAngles(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetLocalAngles(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetLocalAngles(arg0, arg1, arg2, 0f);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				MelteNo.TransformTools.SetLocalAngles(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Unmatched argument shapes end in a Lua error naming SetLocalAngles.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetLocalAngles");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetWidth(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The first slot is fetched through the non-generic CheckObject with an explicit
			// RectTransform type. The call fails unless a RectTransform is passed.
			UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float o = MelteNo.TransformTools.GetWidth(obj);
			// The single float from GetWidth is pushed, and one result is reported.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHeight(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Same RectTransform check as GetWidth, forwarding to GetHeight.
			UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float o = MelteNo.TransformTools.GetHeight(obj);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSize(IntPtr L)
	{
		try
		{
			// Three arguments are required even though only the RectTransform is read. The two
			// values after it are ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			float arg1;
			float arg2;
			// Both size values return through out parameters and are pushed as two Lua numbers.
			// The method therefore returns 2, not 3 as in the vector getters.
			MelteNo.TransformTools.GetSize(arg0, out arg1, out arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			return 2;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetWidth(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A number in slot 2 selects the float overload of SetWidth, and a RectTransform
			// selects the copy-from overload.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				// The Lua number is narrowed to float before reaching SetWidth.
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetWidth(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.RectTransform>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				// ToObject is used because TypeChecker already matched a RectTransform in slot 2.
				UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetWidth(arg0, arg1);
				return 0;
			}

			// Raised when the count is not 2 or the second argument is neither a number nor a
			// RectTransform.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetWidth");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetHeight(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same two shapes as SetWidth, forwarding to SetHeight.
			if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				MelteNo.TransformTools.SetHeight(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.RectTransform>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetHeight(arg0, arg1);
				return 0;
			}

			// The error names SetHeight so the failing call can be identified from Lua.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetHeight");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSize(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two-argument calls accept a RectTransform source or a Vector2. Those are the only
			// vector-style forms here, since a size has two components.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.RectTransform>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.ToObject(L, 2);
				MelteNo.TransformTools.SetSize(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector2>(L, 2))
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				// ToVector2 reads the Lua-side vector in slot 2 into a UnityEngine.Vector2.
				UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 2);
				MelteNo.TransformTools.SetSize(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				MelteNo.TransformTools.SetSize(arg0, arg1, arg2);
				return 0;
			}

			// Reached for any count other than 2 or 3, or for two arguments whose second is
			// neither a RectTransform nor a Vector2.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MelteNo.TransformTools.SetSize");
		}
		catch(Exception e)
		{
			// As in every callback here, the caught exception becomes a Lua error through
			// toluaL_exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
