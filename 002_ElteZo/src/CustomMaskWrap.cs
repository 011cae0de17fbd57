/*
 * Exposes CustomMask to Lua scripts through ToLua. Register binds Lua names to the static
 * callbacks below, which the Lua runtime then invokes. Each callback reads its arguments from the
 * Lua stack, with the CustomMask instance always at index 1, calls the matching CustomMask member,
 * pushes any result and returns how many values it pushed. The getters and setters share one
 * shape: the target is fetched before the cast, so the catch can pass it to toluaL_exception along
 * with a nil-index message. Lua code can only use these names after Register has run on its
 * LuaState.
 */
using System;
using LuaInterface;

public class CustomMaskWrap
{
	public static void Register(LuaState L)
	{
		// Every registration must sit between BeginClass and EndClass. Passing BaseMeshEffect as
		// the second argument ties this class to that type's registration.
		L.BeginClass(typeof(CustomMask), typeof(UnityEngine.UI.BaseMeshEffect));
		L.RegFunction("ModifyMesh", ModifyMesh);
		L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
		// __eq is Lua's equality metamethod. __tostring reuses ToLua's shared helper instead of a
		// wrapper here.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter under one name, so Lua reads and writes
		// mask.MaskWidth as if it were a field.
		L.RegVar("CurMaskType", get_CurMaskType, set_CurMaskType);
		L.RegVar("MaskWidth", get_MaskWidth, set_MaskWidth);
		L.RegVar("MaskHeight", get_MaskHeight, set_MaskHeight);
		L.RegVar("CenterPoint", get_CenterPoint, set_CenterPoint);
		L.RegVar("CircleRadius", get_CircleRadius, set_CircleRadius);
		L.RegVar("TriangleAmount", get_TriangleAmount, set_TriangleAmount);
		L.RegVar("CornersRadius", get_CornersRadius, set_CornersRadius);
		L.RegVar("CornersVertexAmount", get_CornersVertexAmount, set_CornersVertexAmount);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		try
		{
			// The count includes the instance at index 1, so a count of 2 means exactly one real
			// argument.
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by the runtime type of argument 2, and VertexHelper is tested
			// before Mesh. For example, mask:ModifyMesh(vh) gives a count of 2 with a VertexHelper
			// at index 2 and takes this branch. Any other type or count falls through to the Lua
			// error.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				CustomMask obj = (CustomMask)ToLua.CheckObject<CustomMask>(L, 1);
				// A plain ToObject is enough here because CheckTypes has already confirmed the
				// type.
				UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				// Zero results, since ModifyMesh returns nothing to Lua.
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				CustomMask obj = (CustomMask)ToLua.CheckObject<CustomMask>(L, 1);
				UnityEngine.Mesh arg0 = (UnityEngine.Mesh)ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: CustomMask.ModifyMesh");
			}
		}
		catch (Exception e)
		{
			// Turns a C# exception into a Lua error rather than letting it cross the native
			// callback boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		try
		{
			// Three stack values are required: the instance, the point and the camera.
			ToLua.CheckArgsCount(L, 3);
			CustomMask obj = (CustomMask)ToLua.CheckObject<CustomMask>(L, 1);
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			bool o = obj.IsRaycastLocationValid(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			// One boolean is returned to Lua.
			return 1;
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
			ToLua.CheckArgsCount(L, 2);
			// Both sides are cast to UnityEngine.Object, so the == below uses Unity's overloaded
			// operator rather than plain reference equality.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurMaskType(IntPtr L)
	{
		// Declared outside the try so the catch still sees the fetched value, which may be null,
		// when the cast or the property read throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask.MaskType ret = ((CustomMask)o).CurMaskType;
			// The enum goes through ToLua.Push, so Lua receives the value in the form registered
			// by CustomMask_MaskTypeWrap.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurMaskType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaskWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((CustomMask)o).MaskWidth;
			// A float is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaskWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaskHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((CustomMask)o).MaskHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaskHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CenterPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((CustomMask)o).CenterPoint;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CenterPoint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CircleRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((CustomMask)o).CircleRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CircleRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TriangleAmount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((CustomMask)o).TriangleAmount;
			// Integer properties use lua_pushinteger instead of lua_pushnumber.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TriangleAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CornersRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((CustomMask)o).CornersRadius;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CornersRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CornersVertexAmount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((CustomMask)o).CornersVertexAmount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CornersVertexAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurMaskType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			// CheckObject raises an error unless argument 2 is a MaskType value, such as one taken
			// from the enum table registered for it.
			CustomMask.MaskType arg0 = (CustomMask.MaskType)ToLua.CheckObject(L, 2, typeof(CustomMask.MaskType));
			obj.CurMaskType = arg0;
			// Setters push nothing, so they return zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurMaskType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaskWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			// luaL_checknumber raises a Lua error if argument 2 is not a number. The double it
			// returns is then narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MaskWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaskWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaskHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MaskHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaskHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CenterPoint(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			// The Vector2 is read straight from the Lua value at index 2.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.CenterPoint = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CenterPoint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CircleRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.CircleRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CircleRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TriangleAmount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			// The cast to int truncates toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TriangleAmount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TriangleAmount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CornersRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.CornersRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CornersRadius on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CornersVertexAmount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CustomMask obj = (CustomMask)o;
			// Truncated the same way as TriangleAmount, so a value of 4.7 is stored as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CornersVertexAmount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CornersVertexAmount on a nil value");
		}
	}
}
