/*
 * Supplies the game's settings to the Lua framework: GameFrameLuaConfig gets a runtime config and
 * an editor config from the two Load overrides, and each of their members returns a fixed value or
 * a built path. The runtime side names the app, the script bundle and the entry, binds C# types
 * into the LuaState through YMLuaBinder, and turns on bundle loading outside the Editor. The
 * editor side lists the Lua source folders, the wrapper output paths and the type lists to wrap,
 * joining framework lists with WrapperConfig's. Several editor paths read AppName back through
 * GameFrameLuaConfig.Instance, so that instance must already hold its runtime config.
 */
using FramePromotion;
using LuaFramework;
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using ElteZo;

public class ElvaNor : GameFrameLuaConfig
{
    protected override LuaRuntimeConfig LoadRuntimeConfig()
    {
        return new GameLuaRuntimeConfig();
    }

    protected override LuaEditorConfig LoadEditorConfig()
    {
        return new GameEditorConfig();
    }

    public class GameLuaRuntimeConfig : LuaRuntimeConfig
    {
        /// <summary>
        /// Also the folder name in ToLuaGeneratePath, ToLuaOverridePath and LuaTableDir, so
        /// changing it moves all three.
        /// </summary>
        public override string AppName()
        {
            return "bbs";
        }

        public override string LuaScriptAssetBundleName()
        {
            return "luascript";
        }

        public override byte[] LuaScriptKey()
        {
            // The scripts' DES key. The base class's all-zero default is a weak DES key, which DES refuses.
            return System.Text.Encoding.ASCII.GetBytes("bbsLua01");
        }

        public override string StartMainLua()
        {
            return "Init";
        }

        public override void BindWrapper(LuaState luaState)
        {
            // The two log lines bracket YMLuaBinder.Bind, so seeing only the first one means Bind
            // did not return.
            Diagnostic.Log("GufengxRuntimeConfig:BindWrapper");
            YMLuaBinder.Bind(luaState);
            Diagnostic.Log("GufengxRuntimeConfig:BindWrapper2");
        }

        public override bool LuaBundleMode()
        {
            // False only in the Editor, so every player build runs in bundle mode.
            if (Application.isEditor) { return false; }
            return true;
        }

        public override LuaFileUtils LuaLoader()
        {
            return AssetBundleLuaLoader.Instance;
        }

        public override bool EnablePBC()
        {
            return true;
        }

        public override bool EnablePB()
        {
            return false;
        }

        public override string LuaResDir()
        {
            // Example: persistentDataPath /data/app and osDir Android give /data/app/Android/Lua.
            return string.Format("{0}/{1}/Lua", Application.persistentDataPath, LuaConst.osDir);
        }
    }

    public class GameEditorConfig : LuaEditorConfig
    {
        public override string DynamicAssetsFolder()
        {
            return "/DynamicAssets";
        }

        public override string LuaBinderName()
        {
            return typeof(YMLuaBinder).Name;
        }

        public override string CompiledLuaSourceFolder()
        {
            return "/DynamicAssets/LuaScript";
        }

        public override List<string> GameLuaSourceDir()
        {
            // Three modules give six folders, two each, and LuaCommon/Lua makes a seventh.
            var result = CalcuModuleLuaDir(new string[] { "YMLuaFrame", "Protos", "Client" });
            result.Add(string.Format("{0}/Client/LuaCommon/Lua", Application.dataPath));
            return result;
        }

        /// <summary>
        /// For each module, in the order given, adds Client/&lt;module&gt;/Lua and then
        /// Client/&lt;module&gt;/Scripts/Lua under Application.dataPath; passing no modules gives
        /// an empty list.
        /// </summary>
        public List<string> CalcuModuleLuaDir(params string[] modules)
        {
            var result = new List<string>();
            foreach (var module in modules)
            {
                result.Add(string.Format("{0}/Client/{1}/Lua", Application.dataPath, module));
                result.Add(string.Format("{0}/Client/{1}/Scripts/Lua", Application.dataPath, module));
            }

            return result;
        }

        public override string ToLuaGeneratePath()
        {
            // With AppName bbs this is <dataPath>/Scripts/bbs/Wrapper/Source/Generate/; the
            // override path below differs only in its last folder.
            return string.Format("{0}/Scripts/{1}/Wrapper/Source/Generate/", Application.dataPath,GameFrameLuaConfig.Instance.RuntimeConfig.AppName());
        }

        public override string ToLuaOverridePath()
        {
            return string.Format("{0}/Scripts/{1}/Wrapper/Source/Override/", Application.dataPath,GameFrameLuaConfig.Instance.RuntimeConfig.AppName());
        }

        public override string CompiledLuaTableDir()
        {
            return string.Format("{0}/DynamicAssets/LuaTable", Application.dataPath);
        }

        public override string LuaTableDir()
        {
            return string.Format("{0}/Scripts/{1}/LuaTable", Application.dataPath,GameFrameLuaConfig.Instance.RuntimeConfig.AppName());
        }

        public override List<Type> WrapperCustomList()
        {
            // Each of these five pairs a FrameWrapperConfig list with the same-named WrapperConfig
            // member through spell; customTypeList hands over a fresh copy, the others the shared
            // static objects.
            return spell(FrameWrapperConfig.customTypeList, WrapperConfig.customTypeList);
        }

        public override Dictionary<Type, Type> WrapperCustomBaseTypes()
        {
            return spell(FrameWrapperConfig.customBaseTypes, WrapperConfig.customBaseTypes);
        }

        public override List<Type> WrapperDynamicList()
        {
            return spell(FrameWrapperConfig.dynamicList, WrapperConfig.dynamicList);
        }

        public override List<Type> WrapperDelegateList()
        {
            return spell(FrameWrapperConfig.customDelegateList, WrapperConfig.customDelegateList);
        }

        public override List<Type> WrapperStaticList()
        {
            return spell(FrameWrapperConfig.staticClassTypes, WrapperConfig.staticClassTypes);
        }
    }
}
