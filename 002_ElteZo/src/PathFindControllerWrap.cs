/*
 * Exposes the static members of the PathFindController MonoBehaviour to Lua. Register adds seven
 * static functions, equality and string metamethods, two numeric constants and two static
 * properties. Because the wrapped members are static, each function reads its arguments from stack
 * position 1 onward with no instance slot. Each one checks the exact argument count first and
 * pushes at most one result. The MazeArray and isComplete accessors read and write static state on
 * PathFindController, so a change made from Lua is seen by later calls from C# as well.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class PathFindControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PathFindController), typeof(MonoBehaviour));
		L.RegFunction("InitData", InitData);
		L.RegFunction("GetPoints", GetPoints);
		L.RegFunction("PrintMazeArray", PrintMazeArray);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("SurrroundPoints", SurrroundPoints);
		L.RegFunction("CanReach", CanReach);
		L.RegFunction("FindPathPoints", FindPathPoints);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegConstant places these on the class table as Lua numbers, so Lua reads them as 9 and
		// 10.
		L.RegConstant("OBLIQUE", 9.0);
		L.RegConstant("STEP", 10.0);
		L.RegVar("MazeArray", get_MazeArray, set_MazeArray);
		L.RegVar("isComplete", get_isComplete, set_isComplete);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PathFindController.InitData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			// luaL_checknumber raises a Lua error for a non-number argument, and each cast
			// truncates toward zero, so passing 3.7 for nStep delivers 3.
			int nExtraX = (int)LuaDLL.luaL_checknumber(L, 1);
			int nExtraY = (int)LuaDLL.luaL_checknumber(L, 2);
			int nStep = (int)LuaDLL.luaL_checknumber(L, 3);
			bool bObliquePass = LuaDLL.luaL_checkboolean(L, 4);
			// The call pushes no result and returns 0, so whatever GetPoints does stays on the C#
			// side.
			PathFindController.GetPoints(nExtraX, nExtraY, nStep, bObliquePass);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintMazeArray(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PathFindController.PrintMazeArray();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Point pBegin = (Point)ToLua.CheckObject<Point>(L, 1);
			Point pEnd = (Point)ToLua.CheckObject<Point>(L, 2);
			bool bObliquePass = LuaDLL.luaL_checkboolean(L, 3);
			Point o = PathFindController.FindPath(pBegin, pEnd, bObliquePass);
			// The result Point goes back through PushObject. SurrroundPoints below uses PushSealed
			// for its List and FindPathPoints uses the general Push for an Array, and each returns
			// 1 for the one pushed value.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SurrroundPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Point point = (Point)ToLua.CheckObject<Point>(L, 1);
			bool bObliquePass = LuaDLL.luaL_checkboolean(L, 2);
			List<Point> o = PathFindController.SurrroundPoints(point, bObliquePass);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CanReach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int x = (int)LuaDLL.luaL_checknumber(L, 1);
			int nY = (int)LuaDLL.luaL_checknumber(L, 2);
			// Both coordinates are truncated to int before the query, so CanReach(2.9, 4.1) passes
			// x = 2 and nY = 4.
			bool o = PathFindController.CanReach(x, nY);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindPathPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Point pBegin = (Point)ToLua.CheckObject<Point>(L, 1);
			Point pEnd = (Point)ToLua.CheckObject<Point>(L, 2);
			bool bObliquePass = LuaDLL.luaL_checkboolean(L, 3);
			Array array = PathFindController.FindPathPoints(pBegin, pEnd, bObliquePass);
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed controller compares
			// equal to nil.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MazeArray(IntPtr L)
	{
		try
		{
			// The getter reads nothing from the stack and skips the count check, since it only
			// pushes the static dictionary.
			ToLua.PushSealed(L, PathFindController.MazeArray);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isComplete(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, PathFindController.isComplete);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MazeArray(IntPtr L)
	{
		try
		{
			// The new value is read from stack position 2, matching set_isComplete below.
			// CheckObject with the Dictionary<int, List<int>> type raises an error if the value is
			// not that dictionary type.
			PathFindController.MazeArray = (Dictionary<int, List<int>>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, List<int>>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isComplete(IntPtr L)
	{
		try
		{
			PathFindController.isComplete = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
