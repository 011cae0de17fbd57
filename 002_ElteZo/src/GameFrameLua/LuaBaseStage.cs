/*
 * Lets a stage be driven by a Lua class. BindLuaType calls the class's new with the stage, keeps
 * the returned instance, and caches its optional buildUI, buildWorld, Enter, Leave and Release
 * functions. The stage lifecycle overrides then forward to those functions with the instance as
 * self, while the C# side fills the instance fields gameObject, scene3D and panelRoot. Binding has
 * to happen before the other overrides; each of them checks for null and quietly skips its Lua
 * call when binding failed. Release disposes all seven cached Lua references, after which the
 * forwarders do nothing.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ElteZo;
using ElteZo.Stage;
using FennoDor.Level;
using FramePlugins.ScriptBinding;
using LuaInterface;
using LuaFramework;
namespace GameFrameLua
{
	public class LuaBaseStage : BaseStage
	{
		LuaTable _luaInstance{get;set;}
		LuaBehaviourProxy _scene3DView{get;set;}
		LuaBehaviourProxy _panelRootView{get;set;}
		LuaFunction _buildUIFunc{get;set;}
		LuaFunction _buildWorldFunc{get;set;}
		LuaFunction _EnterFunc{get;set;}
		LuaFunction _ReleaseFunc{get;set;}
		LuaFunction _LeaveFunc{get;set;}
		string _screenPanelPath{get;set;}
		LuaScreen panelRoot{get;set;}

		public override void BindLuaType (String luaType)
		{
			// A null or empty type leaves the stage without a Lua instance, and every forwarder
			// then skips its Lua call.
			if(luaType == null || luaType.Length ==0)return;
			LuaTable cls = ULuaManager.instance.RequireClass(luaType);
			if(cls == null)
			{
				Debug.LogError("lua class["+luaType+"] not find!");
				return;
			}
            LuaFunction newFunc = cls.GetLuaFunction("new");
			if(newFunc == null)
			{
				Debug.LogError("lua class["+luaType+"] no Instance function!");
				return;
			}
			try
			{
				// Calls the class's new with the class and this stage as its two arguments, and
				// keeps only the first return value as the instance.
				object[] vals = newFunc.Call(new object[]{cls,this});
				_luaInstance = vals[0] as LuaTable;
				if(_luaInstance == null)
				{
					Debug.LogError("lua class["+luaType+"] create instance fail!");
					return;
				}
				
				if(_luaInstance!=null)
				{			            
					_buildUIFunc = _luaInstance.GetLuaFunction("buildUI");
					_buildWorldFunc = _luaInstance.GetLuaFunction("buildWorld");				
					_EnterFunc = _luaInstance.GetLuaFunction("Enter");
					_ReleaseFunc = _luaInstance.GetLuaFunction("Release");
					_LeaveFunc = _luaInstance.GetLuaFunction("Leave");
					// screenPanelPath is read only once, here; buildUI later opens that panel, so
					// changes made to the field afterwards in Lua are ignored.
					_screenPanelPath = _luaInstance["screenPanelPath"] as string;
					_luaInstance["gameObject"] = this.gameObject;
				}
			}
			finally
			{
				// Only the new function is released here; the instance and the cached functions
				// live on until Release.
				newFunc.Dispose();
			}
		}
		
		public override float UnloadDelay {
			get {
				return -1;
			}
		}
		public LuaTable LuaInstance{get{return _luaInstance;}}
		/// <summary>
		/// The world root's script instance is handed to the stage's script as scene3D, when the stage has one.
		/// </summary>
		public override void Initialize ()
		{
			base.Initialize();
			if (BattleWorldObject.Instance && BattleWorldObject.Instance.WorldRoot) {
				_scene3DView = GameObjectUtils.GetObjectLuaProxy(BattleWorldObject.Instance.WorldRoot);
			}
			if(_scene3DView!=null && _luaInstance!=null)
			{
				_luaInstance["scene3D"] = _scene3DView.luaInstance;
			}
		}
		public override void Leave()
		{
			base.Leave();
			if(_LeaveFunc!=null)
			{
				// Leave disposes nothing; every Lua reference stays cached until Release.
				_LeaveFunc.CallEx1(_luaInstance);
			}
		}
		public override void Release ()
		{
			base.Release();
			if(_ReleaseFunc!=null)
			{
				// The Lua Release runs before the instance is disposed below, so the script can
				// still read its own fields.
				_ReleaseFunc.CallEx1(_luaInstance);
				_ReleaseFunc.Dispose();
				_ReleaseFunc = null;
			}
			if(_LeaveFunc!=null)
			{
				_LeaveFunc.Dispose();
				_LeaveFunc = null;
			}
			if(_luaInstance!=null)
			{
				_luaInstance.Dispose();
				_luaInstance = null;
			}
			if(_buildUIFunc!=null)
			{
				_buildUIFunc.Dispose();
				_buildUIFunc = null;
			}
			if(_buildWorldFunc!=null)
			{
				_buildWorldFunc.Dispose();
				_buildWorldFunc = null;
			}
			if(_EnterFunc!=null)
			{
				_EnterFunc.Dispose();
				_EnterFunc = null;
			}
		}
        public LuaScreen ShowScreenPanel(string path)
		{
			// The path has to contain a '|': without one, arr[1] throws. With "a|b", the
			// descriptor gets "a" and "b" in that order.
			string []arr = path.Split('|');
			PanelDescriptor desc = new PanelDescriptor(arr[0],arr[1]);
			return PanelMgr.ShowScreenPanel<LuaScreen>(desc) as LuaScreen;
		}
        public override IEnumerator buildUI ()
		{
			if(!string.IsNullOrEmpty(_screenPanelPath))
			{
				panelRoot = ShowScreenPanel(_screenPanelPath);
				// Polls once per frame until the screen reports Loaded, so panelRoot is set in Lua
				// before the Lua buildUI runs.
				while(!panelRoot.Loaded)
				{
					yield return null;//等待screen加载完成
				}
				_panelRootView = panelRoot.GetLuaBehaviour();
				if(_panelRootView != null)
				{
					// A panel path exists only when binding succeeded, so _luaInstance is not null
					// here.
					_luaInstance["panelRoot"] = _panelRootView.luaInstance;
				}
			}
			if(_buildUIFunc!=null)
			{
				// Uses the manual PCall sequence so that the Lua return value can be read. A
				// non-null result is yielded to whatever drives this enumerator, and nil yields
				// nothing.
				_buildUIFunc.BeginPCall();
				_buildUIFunc.Push(_luaInstance);
				_buildUIFunc.PCall();
				object ret = _buildUIFunc.CheckVariant();
				_buildUIFunc.EndPCall();
				
				if(ret != null)
				{
					yield return ret;
				}
			}
		}
		public override IEnumerator buildWorld ()
		{
			// The base world is built completely before the Lua buildWorld runs; its return value
			// is handled the same way as in buildUI.
			yield return base.buildWorld ();
			if(_buildWorldFunc!=null)
			{
				_buildWorldFunc.BeginPCall();
				_buildWorldFunc.Push(_luaInstance);
				_buildWorldFunc.PCall();
				object ret = _buildWorldFunc.CheckVariant();
				_buildWorldFunc.EndPCall();
				
				if(ret != null)
				{
					yield return ret;
				}
			}
		}
		public override void Enter()
		{
			if(_EnterFunc!=null)
			{
				// base.Enter is not called here; only the Lua Enter runs.
				_EnterFunc.CallEx1(_luaInstance);
			}
		}

		/// <summary>
		/// Each of these loaders fixes the type argument of the base LoadAssetToStage and passes
		/// every argument through unchanged.
		/// </summary>
		public LoadedAsset LoadObjectAssetToStage(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.Object> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<UnityEngine.Object>(bundlePath,assetName,cb,isCacheAsset);
		}
		public LoadedAsset LoadGameObjectAssetToStage(string bundlePath, string assetName, AssetLoadCallback<UnityEngine.GameObject> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<UnityEngine.GameObject>(bundlePath,assetName,cb,isCacheAsset);
		}
		public LoadedAsset LoadTexture2DAssetToStage(string bundlePath, string assetName, AssetLoadCallback<Texture2D> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<Texture2D>(bundlePath,assetName,cb,isCacheAsset);
		}
		public LoadedAsset LoadTextAssetToStage(string bundlePath, string assetName, AssetLoadCallback<TextAsset> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<TextAsset>(bundlePath,assetName,cb,isCacheAsset);
		}
		public LoadedAsset LoadSpriteAssetToStage(string bundlePath, string assetName, AssetLoadCallback<Sprite> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<Sprite>(bundlePath,assetName,cb,isCacheAsset);
		}
		public LoadedAsset LoadMeshAssetToStage(string bundlePath, string assetName, AssetLoadCallback<Mesh> cb, bool isCacheAsset = false)
		{
			return LoadAssetToStage<Mesh>(bundlePath,assetName,cb,isCacheAsset);
		}
	}
}
