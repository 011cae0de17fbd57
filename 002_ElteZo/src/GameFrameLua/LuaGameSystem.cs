/*
 * Runs the game systems with Lua scripting. It starts the Lua manager after the base
 * initialization, opens the first stage as a LuaBaseStage, and runs a Lua collection every frame
 * while CollectLua is set. It also builds a poll list of ip and port pairs from two parallel
 * lists. Asset unloading can be delayed by a number of frames, and it collects both the C# and the
 * Lua heap first. Reload clears CCNode scheduling and Lua destroy delegates, then tears down and
 * starts the Lua manager again.
 */
using UnityEngine;
using System.Collections;
using ElteZo;
using LuaInterface;
using LuaFramework;
namespace GameFrameLua
{
	public class LuaGameSystem : SystemManager
	{

		public static bool CollectLua{get{return _CollectLua;}internal set{_CollectLua = value;}}
		public string firstStage { get; set; }
		static bool _CollectLua = true;
		public static LuaGameSystem Instance
		{
			get
			{
				return (LuaGameSystem)GetInstance();
			}
		}
		protected System.Collections.Generic.List<ElteZo.IpPort> pollIPList{get; set;}
		public void SetPollIPList(System.Collections.ArrayList ipArrayList,System.Collections.ArrayList portArrayList)
		{
			if(ipArrayList!=null && portArrayList!=null)
			{
				object[] ipList =  ipArrayList.ToArray();
				object[] portList = portArrayList.ToArray();
				pollIPList = new System.Collections.Generic.List<ElteZo.IpPort>();
				// Pairs are matched by index, and the shorter list sets the count: ["a","b"] with
				// ["80"] gives one entry a:80. A port that does not parse becomes 443.
				for(int i=0;i<ipList.Length && i<portList.Length;++i)
				{
					ElteZo.IpPort ipPort = new ElteZo.IpPort();
					ipPort.ip = (string)ipList[i];
					int port = 0;
					if(int.TryParse((string)portList[i],out port))
					{
						ipPort.port = port;
					}
					else
					{
						ipPort.port = 443;
					}
					Diagnostic.Log("SetPollIPList ip:"+ipPort.ip+",port:"+ipPort.port);
					pollIPList.Add(ipPort);
				}
			}
		}
		protected override IEnumerator Initialize ()
		{
			yield return base.Initialize ();
			yield return LuaFramework.ULuaManager.instance.Initialize ();
		}
		public override IEnumerator EnterFirstStage ()
		{
			if (!string.IsNullOrEmpty (firstStage)) {
				this.ShowLuaStage (firstStage);
			}
			yield return null;
		}

		
		public override void Update ()
		{
			base.Update ();
			// This is skipped until the Lua manager reports ready, so frames before Lua
			// initialization finishes do nothing here.
			if (LuaFramework.ULuaManager.instance.IsReady && _CollectLua) {
				LuaFramework.ULuaManager.instance.GetState().Collect();
			}
		}
		public void ShowLuaStage(string luaType, bool needLoadScene = true)
		{
			showStage<LuaBaseStage>(luaType, needLoadScene);
		}

		public void RequestUnloadUnusedAsset (bool cache, int delayFrame = 4)
		{
			// Waits delayFrame frames first, 4 by default; a value of 0 or less unloads without
			// waiting.
			StartCoroutine (this.DelayUnloadUnusedAssetImpl (cache, delayFrame));
		}
		
		#region  resource release for hotReload
		protected virtual IEnumerator reload (bool cache, int delayFrame)
		{	
			// Unlike DelayUnloadUnusedAssetImpl, this calls the base unload directly, so the
			// override's garbage-collection step is skipped.
			for (int i=0; i<delayFrame; i++) {
				yield return null;
			}
			yield return base.UnloadUnusedAsset (cache);
		}
		
		IEnumerator DelayUnloadUnusedAssetImpl (bool cache, int delayFrame)
		{
			for (int i=0; i<delayFrame; i++) {
				yield return null;	
			}
			yield return UnloadUnusedAsset (cache);
		}
		public override IEnumerator UnloadUnusedAsset (bool ccache)
		{
			// A generation-0 C# collection and a Lua collection run before the base unload, so
			// references they drop no longer keep assets loaded.
			System.GC.Collect (0);
			ULuaManager.GC();
			yield return base.UnloadUnusedAsset (ccache);
		}
		protected virtual IEnumerator Reload ()
		{
			// CCNode timers and Lua destroy delegates are cleared while the old Lua state still
			// exists, because clearCCNode reads that state. Only after that is the manager cleared
			// and, one frame later, initialized again.
			clearCCNode ();
			clearAppDestroyListener ();
			Diagnostic.Log ("LorsatiaGameSystem ULuaManager.Clear");
			ULuaManager.Clear ();
			yield return null;
			Diagnostic.Log ("LorsatiaGameSystem ULuaManager.Initialize");
			yield return LuaFramework.ULuaManager.instance.Initialize ();
			yield return null;
		}
		public void clearCCNode ()
		{
			Diagnostic.Log ("LorsatiaGameSystem clearCCNode");
			LuaState luaState = LuaFramework.ULuaManager.instance.getLuaState ();
			if (luaState != null) {
				if (luaState.translator != null) {
					// onCCNodeClear is passed as the handler for the CCNode objects being
					// disposed.
					luaState.translator.DisposeType (typeof(global::ObneBex.CCNode), this.onCCNodeClear);
				}
			}
		}
		public void clearAppDestroyListener ()
		{
			Diagnostic.Log ("LorsatiaGameSystem clearAppDestroyListener");
			GameObject appGameObject = SystemManager.GetInstance ().gameObject;
			if (appGameObject != null) {
				FramePlugins.ScriptBinding.DestroyListener destroyListener = appGameObject.GetComponent<FramePlugins.ScriptBinding.DestroyListener> ();
				if (destroyListener != null) {
					destroyListener.ClearDelegateByTargetType (typeof(LuaInterface.LuaDelegate));
				}
			}
		}
		void onCCNodeClear (object ccNode)
		{
			// Stops the node's scheduled selectors and actions, so that none of them fires after
			// the Lua state is cleared.
			global::ObneBex.CCNode node = ccNode as global::ObneBex.CCNode;
			if (node != null) {
				node.UnscheduleAllSelectors ();
				node.StopAllActions ();
			}
		}
		#endregion
		public static System.Action HeadSetChangeStateCallBack;
	}

}//namespace
