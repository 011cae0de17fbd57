/*
 * Main application component. On Awake it logs device and storage details and keeps the screen
 * awake, and on Start it adds and configures the game system component. Each frame it handles the
 * back key and an F1 reconnect shortcut. Quitting goes through a confirmation dialog whose confirm
 * action runs the game system's exit callback and SDK exit before Application.Quit.
 * OnApplicationQuit clears game-system nodes and listeners, while OnDestroy shuts down diagnostics
 * and runs Lua and .NET garbage collection.
 */
using LuaFramework;
using UnityEngine;
using ElteZo;
using TorleDor;
using FennoDor.PopPanel;
using FennoDor.Window;

namespace MelteNo
{
    public class GameApplication : FrameApplication
    {
        public bool EnableFmod = true;
        public string firstStage;
        public GameObjectPoolManager poolManager;

        /// <summary>
        /// Created in Start; Update, Confirm_Quit and OnApplicationQuit all reach the game system
        /// through this field.
        /// </summary>
        private MelteNoSystem instance_GameSystem;
        public bool isBackyard = false;

        protected override void Awake()
        {
            base.Awake();
            //======================
            //打印手机信息，调试时候有用
            //打印手机信息打印手机信息打印手机信息
            Diagnostic.Log("设备名: " + SystemInfo.deviceName);
            Diagnostic.Log("设备类型: " + SystemInfo.deviceModel);
            Diagnostic.Log("CPU核数: " + SystemInfo.processorCount);
            Diagnostic.Log("CPU名称: " + SystemInfo.processorType);

            Diagnostic.Log("CPU频率: " + SystemInfo.processorFrequency);
            Diagnostic.Log("内存容量: " + SystemInfo.systemMemorySize);
            Diagnostic.Log("显存容量: " + SystemInfo.graphicsMemorySize);
            Diagnostic.Log("显卡名称: " + SystemInfo.graphicsDeviceName);

            Diagnostic.Log("操作系统: " + SystemInfo.operatingSystem);
            Diagnostic.Log("是否支持后期处理效果: " + (SystemInfo.supportsImageEffects ? "true" : "false"));
            Diagnostic.Log("支持最大贴图尺寸: " + SystemInfo.maxTextureSize);

            Diagnostic.Log("数据目录: " + FramePlugins.GameEnvironment.StoragePath);
            Diagnostic.Log("日志目录: " + FramePlugins.GameEnvironment.LogPath);
            //打印手机信息打印手机信息打印手机信息
            //================

            Diagnostic.Log("GufengxApplication Awake " + Time.realtimeSinceStartup);
            // Stops the device from dimming or locking the screen while the game runs.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        protected override void OnDestroy()
        {
            Diagnostic.Instance.Shutdown();
            base.OnDestroy();
            // Memory figures are logged before ULuaManager.GC and System.GC.Collect run.
            Diagnostic.Log("ULuaManager lua meminfo:" + LogHandler.CollectMemInfo());
            ULuaManager.GC();
            System.GC.Collect();
        }
        
        private void Update()
        {
            // GetKey is true on every frame the key is held, not only the first; the dialog is
            // offered only while the pop manager reports zero pops.
            if (SystemManager.GetInstance().PopManager.getPopCount() == 0
                &&  Input.GetKey(KeyCode.Escape))
            {
                            // On the FenvaDex package, when that channel is also the selected
                            // one, the back key is ignored here.
                            if(ElteZo.SDKManager.PackageChannel == ChannelEnum.FenvaDex
                    && ElteZo.SDKManager.Instance.mPackageChannelSelect == ChannelEnum.FenvaDex)
                {
                    // 字节渠道按返回键不做处理
                }else{
                    DialogUtils.ShowTxtDialog("您确认退出游戏吗？", true, Confirm_Quit);
                }
            }

            //添加一个手动重连游戏的快捷键
            if (Input.GetKeyDown(KeyCode.F1))
            {
                // The field is set in Start, which Unity runs before this component's first
                // Update.
                instance_GameSystem.Reconnect();
            }
        }
        
        
        private void SdkOnExitCallback()
        {
            DialogUtils.ShowTxtDialog("您确认退出游戏吗？", true, Confirm_Quit);
        }
        
        public void Confirm_Quit()
        {
            // The exit callback and SDK exit run only when both the system and its callback exist;
            // Application.Quit runs in every case.
            if (instance_GameSystem != null && instance_GameSystem.OnApplicationExitCB != null)
            {
                Diagnostic.Log("GufengxApplication Confirm_Quit");
                instance_GameSystem.OnApplicationExitCB.Invoke();
                SDKManager.Instance.SdkExit();
            }
            Application.Quit();
        }

        protected override void Start()
        {
            base.Start();
            
            ElteZo.Item.DefaultDialogUtils.InitDefaultDialogUI("prefab/ui/common/poppanel", "Dialog_Confirm_Cancel_UI");
            // AddComponent runs the new component's Awake at once, so firstStage and poolManager
            // are assigned after that Awake and are visible to the component only from its Start
            // onward.
            instance_GameSystem = gameObject.AddComponent<MelteNoSystem>();
            instance_GameSystem.firstStage = firstStage;
            instance_GameSystem.poolManager = poolManager;

            LogHandler.InitLogSetting();

            Diagnostic.Log("InitGameSystem build:{0} version:{1}", Build.mode, Build.versionName);
        }

        void OnApplicationQuit()
        {
            instance_GameSystem.clearCCNode();
            instance_GameSystem.clearAppDestroyListener();
            Diagnostic.Log("GufengxApplication  OnApplicationQuit !");
        }
    }
}
