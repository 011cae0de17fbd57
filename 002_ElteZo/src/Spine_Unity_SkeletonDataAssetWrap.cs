/*
 * Exposes Spine.Unity.SkeletonDataAsset to Lua through ToLua, so scripts can create, query and
 * edit skeleton data assets. Register declares the class with ScriptableObject as its base and
 * binds each private static callback to a Lua name; every RegFunction and RegVar call sits between
 * BeginClass and EndClass. Each callback reads its arguments from the Lua stack by position (index
 * 1 is the asset itself for instance members), calls the asset and pushes any result. It returns
 * how many values it pushed. Exceptions are caught in every callback and raised as Lua errors
 * through toluaL_exception.
 */
using System;
using LuaInterface;

public class Spine_Unity_SkeletonDataAssetWrap
{
	/// <summary>
	/// Binds methods, metamethods and fields under the same names they carry in C#, so Lua code
	/// uses asset:GetSkeletonData(false) or asset.scale directly.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Spine.Unity.SkeletonDataAsset), typeof(UnityEngine.ScriptableObject), null);
		L.RegFunction("CreateRuntimeInstance", CreateRuntimeInstance);
		L.RegFunction("Clear", Clear);
		L.RegFunction("GetAnimationStateData", GetAnimationStateData);
		L.RegFunction("GetSkeletonData", GetSkeletonData);
		L.RegFunction("FillStateData", FillStateData);
		// Lua calls SkeletonDataAsset.New() to reach the parameterless constructor wrapped below.
		L.RegFunction("New", _CreateSpine_Unity_SkeletonDataAsset);
		// Lua invokes __eq when two userdata are compared with ==, so that comparison goes through
		// op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("atlasAssets", get_atlasAssets, set_atlasAssets);
		L.RegVar("scale", get_scale, set_scale);
		L.RegVar("skeletonJSON", get_skeletonJSON, set_skeletonJSON);
		L.RegVar("isUpgradingBlendModeMaterials", get_isUpgradingBlendModeMaterials, set_isUpgradingBlendModeMaterials);
		L.RegVar("blendModeMaterials", get_blendModeMaterials, set_blendModeMaterials);
		L.RegVar("skeletonDataModifiers", get_skeletonDataModifiers, set_skeletonDataModifiers);
		L.RegVar("fromAnimation", get_fromAnimation, set_fromAnimation);
		L.RegVar("toAnimation", get_toAnimation, set_toAnimation);
		L.RegVar("duration", get_duration, set_duration);
		L.RegVar("defaultMix", get_defaultMix, set_defaultMix);
		L.RegVar("controller", get_controller, set_controller);
		// The null setter makes IsLoaded read-only from Lua; no set_IsLoaded callback exists.
		L.RegVar("IsLoaded", get_IsLoaded, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSpine_Unity_SkeletonDataAsset(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs; any argument at all takes the error branch
			// rather than being ignored.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				var obj = new Spine.Unity.SkeletonDataAsset();
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Spine.Unity.SkeletonDataAsset.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateRuntimeInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are chosen by argument count and then by the types from stack index 2
			// onward; argument 1 is not part of the test and is checked as a TextAsset inside the
			// branch. For example, (json, atlas, true) has count 3 and a single atlas, so it takes
			// this branch, while (json, {a, b}, false, 0.01) has count 4 and an array, so it takes
			// the fourth branch.
			if (count == 3 && TypeChecker.CheckTypes<Spine.Unity.AtlasAssetBase, bool>(L, 2))
			{
				UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
				Spine.Unity.AtlasAssetBase arg1 = (Spine.Unity.AtlasAssetBase)ToLua.ToObject(L, 2);
				// lua_toboolean follows Lua truthiness: nil and false give false, and any other
				// value gives true. The type test above has already required a boolean here.
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				Spine.Unity.SkeletonDataAsset obj = Spine.Unity.SkeletonDataAsset.CreateRuntimeInstance(arg0, arg1, arg2);
				ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.Unity.AtlasAssetBase[], bool>(L, 2))
			{
				UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
				Spine.Unity.AtlasAssetBase[] arg1 = ToLua.ToObjectArray<Spine.Unity.AtlasAssetBase>(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				Spine.Unity.SkeletonDataAsset obj = Spine.Unity.SkeletonDataAsset.CreateRuntimeInstance(arg0, arg1, arg2);
				ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<Spine.Unity.AtlasAssetBase, bool, float>(L, 2))
			{
				UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
				Spine.Unity.AtlasAssetBase arg1 = (Spine.Unity.AtlasAssetBase)ToLua.ToObject(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				// Lua numbers arrive as double and are narrowed to float to match the scale
				// overload.
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				Spine.Unity.SkeletonDataAsset obj = Spine.Unity.SkeletonDataAsset.CreateRuntimeInstance(arg0, arg1, arg2, arg3);
				ToLua.Push(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<Spine.Unity.AtlasAssetBase[], bool, float>(L, 2))
			{
				UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
				Spine.Unity.AtlasAssetBase[] arg1 = ToLua.ToObjectArray<Spine.Unity.AtlasAssetBase>(L, 2);
				bool arg2 = LuaDLL.lua_toboolean(L, 3);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				Spine.Unity.SkeletonDataAsset obj = Spine.Unity.SkeletonDataAsset.CreateRuntimeInstance(arg0, arg1, arg2, arg3);
				ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				// Reached for any other count, or when the types do not fit any overload, e.g. a
				// string passed where the atlas belongs.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonDataAsset.CreateRuntimeInstance");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			// Requires exactly one stack value, the asset itself. Extra arguments raise an error
			// instead of being dropped.
			ToLua.CheckArgsCount(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)ToLua.CheckObject<Spine.Unity.SkeletonDataAsset>(L, 1);
			obj.Clear();
			// Zero results means the Lua call returns nothing.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationStateData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)ToLua.CheckObject<Spine.Unity.SkeletonDataAsset>(L, 1);
			Spine.AnimationStateData o = obj.GetAnimationStateData();
			// Pushes the AnimationStateData as a general object reference rather than through a
			// typed Push overload.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkeletonData(IntPtr L)
	{
		try
		{
			// Two values: the asset at index 1 and the boolean flag at index 2.
			ToLua.CheckArgsCount(L, 2);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)ToLua.CheckObject<Spine.Unity.SkeletonDataAsset>(L, 1);
			// A checked read, unlike the lua_toboolean reads in CreateRuntimeInstance, so the flag
			// is verified rather than coerced by truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Spine.SkeletonData o = obj.GetSkeletonData(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FillStateData(IntPtr L)
	{
		try
		{
			// Like Clear, this takes only the asset and returns nothing to Lua. Any effect shows
			// up later through the asset's own state.
			ToLua.CheckArgsCount(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)ToLua.CheckObject<Spine.Unity.SkeletonDataAsset>(L, 1);
			obj.FillStateData();
			return 0;
		}
		catch(Exception e)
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
			// Both operands are cast to UnityEngine.Object. An operand of any other type makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is Unity's overloaded Object equality rather than plain reference comparison,
			// so a destroyed Unity object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atlasAssets(IntPtr L)
	{
		// Declared before the try so the catch block can pass whatever was read (possibly null) to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If index 1 held nil, o is null and this field access throws NullReferenceException.
			// The catch then reports it with the message below.
			Spine.Unity.AtlasAssetBase[] ret = ((Spine.Unity.SkeletonDataAsset)o).atlasAssets;
			// The array goes back through ToLua.Push, while the BlendModeMaterials and List
			// getters below use PushObject and PushSealed.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index atlasAssets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A float field; lua_pushnumber widens it to a Lua number (double).
			float ret = ((Spine.Unity.SkeletonDataAsset)o).scale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skeletonJSON(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.TextAsset ret = ((Spine.Unity.SkeletonDataAsset)o).skeletonJSON;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonJSON on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isUpgradingBlendModeMaterials(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((Spine.Unity.SkeletonDataAsset)o).isUpgradingBlendModeMaterials;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUpgradingBlendModeMaterials on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blendModeMaterials(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.BlendModeMaterials ret = ((Spine.Unity.SkeletonDataAsset)o).blendModeMaterials;
			// PushObject is used for the BlendModeMaterials value instead of the Push overloads
			// the other getters use.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendModeMaterials on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skeletonDataModifiers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<Spine.Unity.SkeletonDataModifierAsset> ret = ((Spine.Unity.SkeletonDataAsset)o).skeletonDataModifiers;
			// The List itself is pushed by PushSealed, so Lua receives the asset's list object and
			// not a Lua table copy built from it.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonDataModifiers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fromAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// fromAnimation, toAnimation and duration are three separate arrays, each read and
			// written whole from Lua through its own getter and setter.
			string[] ret = ((Spine.Unity.SkeletonDataAsset)o).fromAnimation;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_toAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string[] ret = ((Spine.Unity.SkeletonDataAsset)o).toAnimation;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float[] ret = ((Spine.Unity.SkeletonDataAsset)o).duration;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_defaultMix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((Spine.Unity.SkeletonDataAsset)o).defaultMix;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultMix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_controller(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.RuntimeAnimatorController ret = ((Spine.Unity.SkeletonDataAsset)o).controller;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controller on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsLoaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// IsLoaded is read from the asset on every access, so the value Lua sees reflects the
			// asset's state at that moment.
			bool ret = ((Spine.Unity.SkeletonDataAsset)o).IsLoaded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLoaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atlasAssets(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters follow the same layout as getters: the asset is at index 1 and the new value
			// at index 2.
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// A checked conversion of index 2 into an AtlasAssetBase array; a value of the wrong
			// type raises an error before the field is touched.
			Spine.Unity.AtlasAssetBase[] arg0 = ToLua.CheckObjectArray<Spine.Unity.AtlasAssetBase>(L, 2);
			// The field is replaced as a whole by the converted array; no elements are merged with
			// the previous value.
			obj.atlasAssets = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index atlasAssets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// luaL_checknumber rejects non-numeric values; the double result is narrowed to float,
			// so very large or very precise numbers lose range or precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skeletonJSON(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// Uses the typed CheckObject, so index 2 must convert to a TextAsset before
			// skeletonJSON is assigned.
			UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 2);
			obj.skeletonJSON = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonJSON on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isUpgradingBlendModeMaterials(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// A checked boolean read, so the flag is verified rather than taken from Lua
			// truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUpgradingBlendModeMaterials = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUpgradingBlendModeMaterials on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blendModeMaterials(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// CheckObject with the BlendModeMaterials type, the counterpart of the PushObject call
			// in the getter.
			Spine.Unity.BlendModeMaterials arg0 = (Spine.Unity.BlendModeMaterials)ToLua.CheckObject<Spine.Unity.BlendModeMaterials>(L, 2);
			obj.blendModeMaterials = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blendModeMaterials on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skeletonDataModifiers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// The closed generic List type is passed as a Type argument to the non-generic
			// CheckObject. The result is cast back to the List type before assignment.
			System.Collections.Generic.List<Spine.Unity.SkeletonDataModifierAsset> arg0 = (System.Collections.Generic.List<Spine.Unity.SkeletonDataModifierAsset>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Spine.Unity.SkeletonDataModifierAsset>));
			obj.skeletonDataModifiers = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonDataModifiers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fromAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// CheckStringArray converts index 2 into a string array that replaces fromAnimation as
			// a whole.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.fromAnimation = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_toAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// Same conversion as set_fromAnimation; the two arrays are set independently, so a Lua
			// caller must set both itself when their lengths must line up.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.toAnimation = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// CheckNumberArray<float> converts index 2 into a float array, narrowing each Lua
			// number from double.
			float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_defaultMix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// Checked numeric read narrowed to float, the same as set_scale.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.defaultMix = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defaultMix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_controller(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Spine.Unity.SkeletonDataAsset obj = (Spine.Unity.SkeletonDataAsset)o;
			// Index 2 must convert to a RuntimeAnimatorController before the controller field is
			// assigned.
			UnityEngine.RuntimeAnimatorController arg0 = (UnityEngine.RuntimeAnimatorController)ToLua.CheckObject<UnityEngine.RuntimeAnimatorController>(L, 2);
			// The reference is assigned directly to the field; the setter returns no values to
			// Lua.
			obj.controller = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controller on a nil value");
		}
	}
}
