/*
 * Static accessors that pass Lua path and runtime settings through to GameFrameLuaConfig.Instance.
 * Reading any of them first triggers that class's static setup and the lazy load of the config
 * part it uses. The path properties read the editor config. The bundle name, app name, bundle mode
 * and Enable switches read the runtime config. DataPath builds a data folder for each platform
 * from the app name.
 */
using ElteZo;
using UnityEngine;
using LuaInterface;
using System;

namespace LuaFramework
{
    public static class LuaFrameworkConfig
    {
        private static bool mInited = false;
        /// <summary>
        /// 配置文件
        /// </summary>
        const string mConfigFile = "Config/LuaFrameworkConfig";


        /// <summary>
        /// 代码路径标记
        /// </summary>
        const string mLuaSourceDir = "/ElteZowork/Scripts/GameFrameLua/Lua/";

        const string mToluaBaseType = "/ElteZowork/Scripts/GameFrameLua/ToLua/BaseType/";

        const string mToluaLuaDir = "/ElteZowork/Scripts/GameFrameLua/ToLua/Lua";
        /// <summary>
        /// 资源路径标记 "/DynamicAssets";
        /// </summary>
        const string mLuaResources = "/DynamicAssets";

        const string mLuaResourcesFull = "Assets/DynamicAssets/";

        const string mLuaResourcesStreamingAssetName = "AssetBundle";
        const string mLuaScriptRootDirName = "LuaScript";
        const string mLuaTableDirName = "LuaTable";
        #region 代码路径

        /// <summary>
        /// Each path getter calls into the editor config on every read; only the config object
        /// itself is cached.
        /// </summary>
        public static string ToLuaGeneratePath
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.ToLuaGeneratePath();
            }
        }

        public static string LuaSourceDir
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.FrameLuaSourceDir();
            }
        }

        public static string ToluaBaseType
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.ToluaBaseTypeDir();
            }
        }

        public static string ToluaLuaDir
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.ToLuaSourceDir();
            }
        }
        #endregion

        #region 资源路径

        public static string LuaResourcesFullPath
        {
            get
            {
                // The folder value is appended straight after "Assets", so it must carry its own
                // leading slash: "/Lua" gives "Assets/Lua".
                return "Assets" + GameFrameLuaConfig.Instance.EditorConfig.DynamicAssetsFolder();
            }
        }

        public static string LuaScriptRootDirPath
        {
            get
            {
                // Appended directly to Application.dataPath with no separator added.
                return UnityEngine.Application.dataPath + GameFrameLuaConfig.Instance.EditorConfig.CompiledLuaSourceFolder();
            }
        }

        public static string LuaTableFrameworkDirPath
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.LuaTableDir();
            }
        }

        public static string LuaTableResourcesDirPath
        {
            get
            {
                return GameFrameLuaConfig.Instance.EditorConfig.CompiledLuaTableDir();
            }
        }
        #endregion
        /// <summary>
        /// Names the bundle that AssetBundleLuaLoader.Initialize loads its scripts from.
        /// </summary>
        public static string LuaScriptAssetBundleName
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.LuaScriptAssetBundleName();
            }
        }
        /// <summary>
        /// Returns the same AppName value as the AppName property below.
        /// </summary>
        public static string GameCodeName
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.AppName();
            }
        }

        public static string AppName
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.AppName();
            }
        }

        /// <summary>
        /// Read by the AssetBundleLuaLoader constructor to set beZip.
        /// </summary>
        public static bool LuaBundleMode
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.LuaBundleMode();
            }
        }

        public static bool EnablePBC
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.EnablePBC();
            }
        }

        public static bool EnablePB
        {
            get
            {
                return GameFrameLuaConfig.Instance.RuntimeConfig.EnablePB();
            }
        }
        /// <summary>
        /// Fixed to false whatever the configs say.
        /// </summary>
        public static bool EnableTDRLUA
        {
            get
            {
                return false;
            }
        }

        private static bool mLuaBundleMode = false;
        private static bool mEnablePBC = false;

        /// <summary>
        /// The checks run in order and the first match wins. The app name is lower-cased, so "Demo"
        /// on mobile gives persistentDataPath + "/demo/".
        /// </summary>
        public static string DataPath
        {
            get
            {
                string game = AppName.ToLower();
                if (Application.isMobilePlatform)
                {
                    return Application.persistentDataPath + "/" + game + "/";
                }
                // Windows players and the editor both read from streamingAssetsPath with a
                // trailing slash.
                if (Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    return Application.streamingAssetsPath + "/";
                }
                if (Application.isEditor)
                {
                    return Application.streamingAssetsPath + "/";
                }
                if (Application.platform == RuntimePlatform.OSXEditor)
                {
                    int i = Application.dataPath.LastIndexOf('/');
                    return Application.dataPath.Substring(0, i + 1) + game + "/";
                }
                // Any other platform uses a sibling of the data folder: a dataPath of
                // "/apps/Game/Data" with app name "Demo" gives "/apps/Game/output_demo/".
                return Application.dataPath.Substring(0, Application.dataPath.LastIndexOf('/') + 1) + "output_" + game + "/";
            }
        }
    }
}
