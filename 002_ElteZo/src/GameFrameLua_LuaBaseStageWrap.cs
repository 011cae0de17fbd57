/*
 * Makes GameFrameLua.LuaBaseStage usable from Lua as a class derived from ElteZo.BaseStage. It
 * exposes the stage's lifecycle calls, the UI and world builders, five typed asset loaders, an
 * equality metamethod and two read-only properties. Instance methods expect the stage itself at
 * stack index 1, which a Lua colon call such as stage:Enter() supplies, followed by the method's
 * own arguments. The five Load...AssetToStage callbacks share one shape. Each dispatches on the
 * stack size, reads two strings and a Lua function converted to a typed callback, and returns an
 * ElteZo.LoadedAsset to the script.
 */
using System;
using System.Collections.Generic;
using GameFrameLua;

public class GameFrameLua_LuaBaseStageWrap 
{
	public static void Register(LuaInterface.LuaState L)
    {
		// Passing ElteZo.BaseStage as the base type lets Lua look up members registered for that
		// type when they are not found on this class.
		L.BeginClass(typeof(GameFrameLua.LuaBaseStage), typeof(ElteZo.BaseStage), null);
		L.RegFunction("BindLuaType", new LuaInterface.LuaCSFunction(BindLuaType));
		L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(Initialize));
		L.RegFunction("Leave", new LuaInterface.LuaCSFunction(Leave));
		L.RegFunction("Release", new LuaInterface.LuaCSFunction(Release));
		L.RegFunction("ShowScreenPanel", new LuaInterface.LuaCSFunction(ShowScreenPanel));
		L.RegFunction("buildUI", new LuaInterface.LuaCSFunction(buildUI));
		L.RegFunction("buildWorld", new LuaInterface.LuaCSFunction(buildWorld));
		L.RegFunction("Enter", new LuaInterface.LuaCSFunction(Enter));
		L.RegFunction("LoadObjectAssetToStage", new LuaInterface.LuaCSFunction(LoadObjectAssetToStage));
		L.RegFunction("LoadGameObjectAssetToStage", new LuaInterface.LuaCSFunction(LoadGameObjectAssetToStage));
		L.RegFunction("LoadTexture2DAssetToStage", new LuaInterface.LuaCSFunction(LoadTexture2DAssetToStage));
		L.RegFunction("LoadTextAssetToStage", new LuaInterface.LuaCSFunction(LoadTextAssetToStage));
		L.RegFunction("LoadSpriteAssetToStage", new LuaInterface.LuaCSFunction(LoadSpriteAssetToStage));
		L.RegFunction("LoadMeshAssetToStage", new LuaInterface.LuaCSFunction(LoadMeshAssetToStage));
		// __eq and __tostring are Lua metamethods, so stage == other and tostring(stage) in a
		// script route to op_Equality and the shared ToString helper.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// UnloadDelay and LuaInstance have getters only; the null setter leaves them read-only
		// from Lua.
		L.RegVar("UnloadDelay", new LuaInterface.LuaCSFunction(get_UnloadDelay), null);
		L.RegVar("LuaInstance", new LuaInterface.LuaCSFunction(get_LuaInstance), null);
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BindLuaType(System.IntPtr L)
	{
		try
		{
			// Two stack slots are required: the stage at 1 and a string at 2, as supplied by
			// stage:BindLuaType(name).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A dot call such as stage.BindLuaType(name) leaves only 1 slot and fails in
			// CheckArgsCount before this line. A non-stage object in slot 1 is rejected here.
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.BindLuaType(arg0);
			
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Initialize(System.IntPtr L)
	{
		try
		{
			// Initialize, Leave, Release and Enter take only the stage itself, so any extra Lua
			// argument makes CheckArgsCount raise an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			obj.Initialize();
			
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Leave(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			obj.Leave();
			
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Release(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			obj.Release();
			
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowScreenPanel(System.IntPtr L)
	{
		try
		{
			// Called as stage:ShowScreenPanel(name), this gives 2 slots: the stage and the string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The returned ElteZo.Stage.LuaScreen is pushed back so the script can keep working
			// with it.
			ElteZo.Stage.LuaScreen o = obj.ShowScreenPanel(arg0);
			LuaInterface.ToLua.Push(L, o);
			
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int buildUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			// buildUI's IEnumerator is pushed without being advanced, so none of its steps run
			// inside this callback.
			System.Collections.IEnumerator o = obj.buildUI();
            LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int buildWorld(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			// Same as buildUI: the enumerator goes back to Lua unstarted.
			System.Collections.IEnumerator o = obj.buildWorld();
            LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Enter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
			obj.Enter();
			
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadObjectAssetToStage(System.IntPtr L)
	{
		try
		{
			// The overload is chosen from the raw stack size, self included.
			// stage:LoadObjectAssetToStage(a, b, cb) gives 4 slots, and adding a trailing true
			// gives 5.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				// CheckDelegate converts the Lua function in slot 4 into the typed
				// AssetLoadCallback the C# loader expects.
				ElteZo.AssetLoadCallback<UnityEngine.Object> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Object>>(L, 4);
				// The four-slot form fills the missing flag with false, so leaving it out in Lua
				// is the same as passing false.
				ElteZo.LoadedAsset o = obj.LoadObjectAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				// The five-slot form repeats the same reads and adds the boolean from slot 5.
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Object> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Object>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Object>>(L, 4);
				// luaL_checkboolean raises a Lua error if slot 5 is not a boolean, so a number or
				// string there is not coerced.
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadObjectAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			// Any other stack size ends here with a Lua error naming the method. For example, a
			// call without the callback gives 3 slots.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadObjectAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadGameObjectAssetToStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// This uses the same count-based dispatch as LoadObjectAssetToStage, with the callback
			// typed for UnityEngine.GameObject.
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.GameObject> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.GameObject>>(L, 4);
				ElteZo.LoadedAsset o = obj.LoadGameObjectAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.GameObject> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.GameObject>>(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadGameObjectAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadGameObjectAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadTexture2DAssetToStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Texture2D variant: same 4-or-5 slot dispatch, with the callback typed for
			// UnityEngine.Texture2D.
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Texture2D> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Texture2D>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Texture2D>>(L, 4);
				ElteZo.LoadedAsset o = obj.LoadTexture2DAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Texture2D> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Texture2D>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Texture2D>>(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadTexture2DAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadTexture2DAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadTextAssetToStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// TextAsset variant of the same dispatch; the callback is typed for
			// UnityEngine.TextAsset.
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.TextAsset> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.TextAsset>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.TextAsset>>(L, 4);
				ElteZo.LoadedAsset o = obj.LoadTextAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.TextAsset> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.TextAsset>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.TextAsset>>(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadTextAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadTextAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadSpriteAssetToStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Sprite variant of the same dispatch; the callback is typed for UnityEngine.Sprite.
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Sprite> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Sprite>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Sprite>>(L, 4);
				ElteZo.LoadedAsset o = obj.LoadSpriteAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Sprite> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Sprite>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Sprite>>(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadSpriteAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadSpriteAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadMeshAssetToStage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Mesh variant of the same dispatch; the callback is typed for UnityEngine.Mesh.
			if (count == 4)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Mesh> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Mesh>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Mesh>>(L, 4);
				ElteZo.LoadedAsset o = obj.LoadMeshAssetToStage(arg0,arg1,arg2,false);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				GameFrameLua.LuaBaseStage obj = (GameFrameLua.LuaBaseStage)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameFrameLua.LuaBaseStage));
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				ElteZo.AssetLoadCallback<UnityEngine.Mesh> arg2 = (ElteZo.AssetLoadCallback<UnityEngine.Mesh>)LuaInterface.ToLua.CheckDelegate<ElteZo.AssetLoadCallback<UnityEngine.Mesh>>(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				ElteZo.LoadedAsset o = obj.LoadMeshAssetToStage(arg0,arg1,arg2,arg3);
                LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			
			// As in the other loaders, a stack of 3 or 6 slots reaches this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaBaseStage.LoadMeshAssetToStage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject fetches the operands without a type check. A Lua value that is not a
			// UnityEngine.Object makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null instead of being compared by plain reference.
			System.Boolean o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UnloadDelay(System.IntPtr L)
	{
        // o is declared outside the try so the catch can pass the receiver to toluaL_exception.
        // When slot 1 is nil, o is still null when reading UnloadDelay throws.
        object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Single ret = ((GameFrameLua.LuaBaseStage)o).UnloadDelay;
			// UnloadDelay is a float and is pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UnloadDelay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaInstance(System.IntPtr L)
	{
        // Same receiver-outside-try pattern as get_UnloadDelay, so the catch can pass a null
        // receiver along with its nil-value message.
        object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// LuaInstance is a LuaTable reference, pushed back so the script gets that table
			// itself rather than a C# wrapper around it.
			LuaInterface.LuaTable ret = ((GameFrameLua.LuaBaseStage)o).LuaInstance;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LuaInstance on a nil value");
		}
	}
}
