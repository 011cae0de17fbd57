/*
 * Runs the game's top-level system. Initialize prepares UI containers found on the GameContext
 * component, waits for the base setup and a download service, hooks Unity log and low-memory
 * events, and registers asset and UI services. It then loads the Lua class LuaApplication and
 * calls its OnInit. From then on, Unity focus and pause events reach Lua through CallLuaFunc,
 * which caches function lookups by name. The socket methods share one network service whose state
 * handler the reconnection methods look up, and OnDestroy removes the three event subscriptions
 * that Initialize adds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Security.Cryptography;

using FramePlugins;
using GameFrameLua;
using LuaInterface;
using LuaFramework;
using ElteZo;
using FennoDor;

namespace MelteNo
{
    public class MelteNoSystem : LuaGameSystem
    {
        public static MelteNoSystem Instance
        {
            // This cast is only valid while the registered system is a MelteNoSystem; any other
            // system type throws InvalidCastException here.
            get { return (MelteNoSystem)SystemManager.GetInstance(); }
        }
		
		protected override bool EnableShaderManager()
		{
			return true;
		}

        /// <summary>
        /// 游戏物体对象池
        /// </summary>
        public GameObjectPoolManager poolManager { get; internal set; }

        /// <summary>
        /// 场景状态机
        /// </summary>
        private VisualFSM stageFSM { get; set; }

        /// <summary>
        /// Assigned at the start of Initialize from a component on this same GameObject.
        /// </summary>
        public GameContext gameContext
        {
            get;
            protected set;
        }

        public int deviceLevel = 3;
        public bool enableLog = true;

        /// <summary>
        /// 应用程序重新激活时回调
        /// </summary>
        public Action<bool> OnApplicationFocusCallback { get; set; }

        /// <summary>
        /// 应用程序挂起/恢复时回调
        /// </summary>
        public Action<bool> OnApplicationPauseCallback { get; set; }

        public Action OnApplicationExitCB { get; set; }

        /// <summary>
        /// Set near the end of Initialize. Until then CallLuaFunc returns at once, so focus or
        /// pause events that arrive earlier skip the Lua side.
        /// </summary>
        private LuaInterface.LuaTable _luaAppClassTable { get; set; }
        
        /// <summary>
        /// Holds only functions that were found, so a name missing from the Lua table is looked up
        /// again on every call.
        /// </summary>
        private Dictionary<string, LuaFunction> _luaAppClassFuncDict = new Dictionary<string, LuaFunction>();
        /// <summary>
        /// 内存低时回调
        /// </summary>
        public Action OnLowMemoryCallback { get; set; }

        /// <summary>
        /// Counts only low-memory events that had a callback registered; OnDestroy resets it to 0.
        /// </summary>
        public int LowMemCalledTimes = 0;

        /// <summary>
        /// Steps run in order across frames: the UI containers are set up before base.Initialize,
        /// and the download service is awaited before asset bundles, services and Lua are touched.
        /// The later steps use UIList and PopList without checks, so both must be set on the
        /// GameContext.
        /// </summary>
        protected override IEnumerator Initialize()
        {
            // If GameContext is not on this GameObject, gameContext is null and the UICamera check
            // below throws.
            gameContext = gameObject.GetComponent<GameContext>();
            if (gameContext.UICamera)
            {
                // With the Depth clear flag only the depth buffer is cleared and earlier cameras'
                // output stays, so the black background color has no visible effect under this
                // flag.
                Camera cameraComponent = gameContext.UICamera.GetComponent<Camera>();
                //UI 的组件
                cameraComponent.clearFlags = CameraClearFlags.Depth;
                cameraComponent.backgroundColor = Color.black;
            }

            // Unity's bool conversion also treats a destroyed object as false, so a destroyed
            // container is skipped like a missing one.
            if (gameContext.UIList)
                gameContext.UIList.TrimChildObject();

            if (gameContext.PopList)
            {
                gameContext.PopList.TrimChildObject();
                gameContext.PopList.gameObject.AddComponent<ElteZo.UIOverlay>();
            }
            
            if (gameContext.CommonAwardPool)
            {
                gameContext.CommonAwardPool.TrimChildObject();
                // The pool is deactivated after trimming, so anything it later holds stays hidden.
                gameContext.CommonAwardPool.gameObject.SetActive(false);
            }

            if (gameContext.MapGarbagePool)
            {
                gameContext.MapGarbagePool.TrimChildObject();
                gameContext.MapGarbagePool.gameObject.SetActive(false);
            }
            // The base setup must finish before the download service is created and initialized.
            yield return base.Initialize();
            DownloadService downloadService = gameObject.AddComponent(typeof(ElteZo.DownloadService)) as ElteZo.DownloadService;
            yield return downloadService.Initialize();

            // These two subscriptions are removed in OnDestroy; HandleLog forwards only
            // exceptions.
            Application.logMessageReceived += HandleLog;
            Application.lowMemory += OnLowMemory;
            // With this off, Unity's Input reports a single touch even when several fingers are
            // down.
            Input.multiTouchEnabled = false;

            FennoDor.ResConfig.AssetBundleCfg.LoadPermanentAssetBundle();

            ElteZo.Services.AddService<FennoDor.ResConfig.AssetsReferenceService>(new FennoDor.ResConfig.AssetsReferenceService());

            ElteZo.UIOverlay.Instance.TopCanvas = gameContext.UIList.GetComponent<Canvas>();
            ElteZo.SystemManager.GetInstance().PopManager.Initialize(gameContext.PopList.transform);
            //等待tips创建好，保证界面的正常显示
            if (ElteZo.UIOverlay.Instance.Tips == null )
                yield return null;
            // Each of these checks waits at most one frame. If Tips or SimpleTips is still null
            // after that frame, setup goes on anyway.
            if (ElteZo.UIOverlay.Instance.SimpleTips == null)
                yield return null;
            (ElteZo.Services.getStageRunner() as ElteZo.StageRunner).Transition = new Transition();

            // Removed again in OnDestroy.
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().OnUnhandledException += HandleSchedulerException;

            // LuaApplication is loaded only after every service above is registered; from here on
            // CallLuaFunc reaches Lua.
            _luaAppClassTable = ULuaManager.instance.RequireClass("LuaApplication");
            CallLuaFunc("OnInit");
            // SRDebug starts in every build mode except Release.
            if (Build.mode != Build.BuildMode.Release)
            {
                SRDebug.Init();
            }
        }
        /// <summary>
        /// Looks the function up by name on first use and caches it, then calls it through
        /// BeginPCall, PCall and EndPCall with at most one argument. A null param pushes nothing.
        /// If LuaApplication is not loaded yet or has no function of that name, the call does
        /// nothing.
        /// </summary>
        private void CallLuaFunc(string func_name,object param = null)
        {
            if (_luaAppClassTable == null)
                return;
            LuaFunction func;
            if (!_luaAppClassFuncDict.TryGetValue(func_name, out func))
            {
                func = _luaAppClassTable.GetLuaFunction(func_name);
                if (func != null)
                {
                    _luaAppClassFuncDict.Add(func_name,func);
                }
            }
            if (func != null)
            {
                func.BeginPCall();
                // A boxed false is not null, so OnApplicationFocus(false) still pushes false to
                // Lua.
                if (param != null)
                {
                    func.Push(param);
                }
                func.PCall();
                func.EndPCall();
            }
        }
        private void HandleSchedulerException(System.Exception obj)
        {
            Diagnostic.Error("Scheduler Exception condition={0} \n stackTrace={1}", obj, obj.StackTrace);
        }

        /// <summary>
        /// Only LogType.Exception is forwarded; errors, asserts and warnings pass through
        /// untouched.
        /// </summary>
        private void HandleLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception)
                Diagnostic.Error("Unity Exception condition={0} \n stackTrace={1}", condition, stackTrace);
        }
        
        /// <summary>
        /// Returns false when no network service is registered.
        /// </summary>
        public bool IsConnected()
        {
            YMNetwork netBehaviour = Services.GetNetBehaviour();
            if (netBehaviour != null)
                return netBehaviour.IsConnected();
            else
                return false;
        }

        /// <summary>
        /// 开启 socket长连接
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="cacheIpPortFilePath"></param>
        /// <returns></returns>
        public bool StartSocketConnect(string address, int port, string cacheIpPortFilePath)
        {
            // Reuses the registered network service, or adds a NetBehaviour to this GameObject and
            // registers it, so repeated calls share one component.
            YMNetwork netBehaviour = Services.GetNetBehaviour();
            if (netBehaviour == null)
            {
                netBehaviour = gameObject.AddComponent<FennoDor.MsgEnDeCode.NetBehaviour>();
                Services.AddService<YMNetwork>(netBehaviour);
            }
            // An existing handler is kept. After CloseSocketConnect clears it, the next start
            // creates a new handler, and listeners registered on the old one are not carried over.
            if(netBehaviour.netStateNotifyer == null)
            {
                netBehaviour.netStateNotifyer = new FennoDor.NetWork.NetworkStateHandler();
            }
            // The address, port and cache path go to the IP poll manager before the connect
            // request is issued.
            ElteZo.IpPollManager.Instance.Init(address, port, pollIPList, cacheIpPortFilePath);
            netBehaviour.RequestConnect();
			ElteZo.Diagnostic.Log("Open Socket Connect");

            // Returns true once the request is issued; the connection result is not awaited.
            return true;
        }

        public bool CloseSocketConnect()
        {
            YMNetwork netBehaviour = Services.GetNetBehaviour();
            if (netBehaviour != null)
            {
                // With the notifier cleared, GetNetStateHandler returns null, so the reconnection
                // methods do nothing until StartSocketConnect runs again.
                netBehaviour.netStateNotifyer = null;
                netBehaviour.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ignored when no state handler exists.
        /// </summary>
        public void RegisterReconnection(IReconnection listener)
        {
            FennoDor.NetWork.NetworkStateHandler stateHandler = GetNetStateHandler();
            if (stateHandler != null)
                stateHandler.AddListener(listener);
        }

        public void UnRegisterReconnection(IReconnection listener)
        {
            FennoDor.NetWork.NetworkStateHandler stateHandler = GetNetStateHandler();
            if (stateHandler != null)
            {
                if (listener != null)
                {
                    // Lua-backed listeners are cleared before they are removed.
                    FennoDor.NetWork.LuaReconnectionProxy proxy = listener as FennoDor.NetWork.LuaReconnectionProxy;
                    if(proxy != null)
                        proxy.Clear();
                }
                stateHandler.RemoveListener(listener);
            }
        }

        public void Reconnect()
        {
            Diagnostic.LuaLog("GufengxGameSystem Reconnect");
            FennoDor.NetWork.NetworkStateHandler stateHandler = GetNetStateHandler();
            if (stateHandler != null)
            {
                // A reconnect already in progress makes this call a no-op.
                if (stateHandler.IsReconnect)
                    return;
                stateHandler.ReConnect();
            }
        }

        public FennoDor.NetWork.NetworkStateHandler GetNetStateHandler()
        {
            YMNetwork netBehaviour = Services.GetNetBehaviour();
            // The service lookup above is overwritten here, so only a NetBehaviour component on
            // this GameObject is consulted.
            netBehaviour = gameObject.GetComponent<FennoDor.MsgEnDeCode.NetBehaviour>();
            if (netBehaviour != null)
            {
                // Returns null when no notifier is set or when the notifier is not a
                // NetworkStateHandler.
                return netBehaviour.netStateNotifyer as FennoDor.NetWork.NetworkStateHandler;
            }
            return null;
        }

        /// <summary>
        /// Logs and returns null when no GameApplication is on this GameObject.
        /// </summary>
        public GameApplication GetApplicationScript()
        {
            var appScript = gameObject.GetComponent<GameApplication>();
            if (appScript == null)
            {
                Diagnostic.Log("GetApplicationScript error appScript == null");
                return null;
            }
            return appScript;
        }
        /// <summary>
        /// Does nothing while stageFSM is null. Otherwise it cross-fades to the state named after
        /// the type's simple Name, so a stage class Game.BattleStage maps to the state BattleStage.
        /// </summary>
        public override void StageShownNotify(System.Type stageType)
        {
            if (stageFSM != null)
                stageFSM.CrossFade(stageType.Name);
        }

        /// <summary>
        /// Undoes each subscription made in Initialize and resets the low-memory counter.
        /// </summary>
        protected override void OnDestroy()
        {
			base.OnDestroy();
            Application.logMessageReceived -= HandleLog;
            Application.lowMemory -= OnLowMemory;
            LowMemCalledTimes = 0;
            ObneBex.ObneBexBehaviour.GetSchedulerInstance().OnUnhandledException -= HandleSchedulerException;
        }

        /// <summary>
        /// Adds the dialog to TaskInMainThread instead of showing it directly. Confirming it calls
        /// Application.Quit, which closes the app without relaunching it.
        /// </summary>
        public void Restart()
        {
            TaskInMainThread += ()=>{
                FennoDor.PopPanel.DialogUtils.ShowConfirmDialog("资源更新成功，请重启游戏", true, ()=>{
                    Application.Quit();
                }, true, false);
            };
        }

        public void sendData(byte[] data)
        {
            // The payload is encoded before sending. The network service is not null-checked, so
            // StartSocketConnect must have run first or this throws.
            byte[] buffer = FennoDor.MsgEnDeCode.MsgEncoder.encodeNetMsg(data);
            Services.GetNetBehaviour().SendData(buffer);
        }

        /// <summary>
        /// 当应用程序重新激活时候调用
        /// </summary>
        /// <param name="hasFocus"></param>
        void OnApplicationFocus(bool hasFocus)
        {
            // The C# callback runs before the Lua hook.
            Diagnostic.Log("OnApplicationFocus hasFocus=" + hasFocus);
            if (OnApplicationFocusCallback != null)
            {
                OnApplicationFocusCallback(hasFocus);
            }

            CallLuaFunc("OnApplicationFocus", hasFocus);
        }

        /// <summary>
        /// 当应用程序挂起/恢复时响应
        /// </summary>
        /// <param name="pauseStatus"></param>
        void OnApplicationPause(bool pauseStatus)
        {
            Diagnostic.Log("OnApplicationPause pauseStatus=" + pauseStatus);
            if (OnApplicationPauseCallback != null)
            {
                OnApplicationPauseCallback(pauseStatus);
            }

            CallLuaFunc("OnApplicationPause", pauseStatus);
        }
        public void reInitAfterResUpdate()
        {
            // Reload waits 0.1 seconds before running the base reload.
            StartCoroutine(Reload());
        }
        protected override IEnumerator Reload()
        {
            yield return new UnityEngine.WaitForSeconds(0.1f);
            yield return base.Reload();
        }
        /// <summary>
        /// 获取已分配的内存
        /// </summary>
        /// <returns></returns>
        public long GetUsedMemory()
        {
            // Dividing the byte count by 1024 twice gives whole megabytes, truncated: 1,572,864
            // bytes becomes 1536, then 1.
            return UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong() / 1024 / 1024;
        }

        /// <summary>
        /// 内存低的回调
        /// </summary>
        void OnLowMemory()
        {
            // The counter only rises when a callback exists, so events with no listener are not
            // counted.
            if (OnLowMemoryCallback != null)
            {
                LowMemCalledTimes++;
                OnLowMemoryCallback();
            }
        }
        
    }
}
