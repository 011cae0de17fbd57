/*
 * Two abstract configuration contracts for the Lua framework. LuaRuntimeConfig supplies what the
 * running game needs: app name, script bundle name, wrapper binding, loader choice, entry script
 * and decryption key. LuaEditorConfig supplies editor-side folders, wrapper type lists and build
 * switches. Subclasses fill in the abstract members. The few concrete path methods join
 * Application.dataPath with FrameLuaFolder, so overriding that one method moves all three derived
 * directories.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public abstract class LuaRuntimeConfig
    {
        protected LuaRuntimeConfig() { }

        public abstract string AppName();
        public abstract string LuaResDir();
        public abstract string LuaScriptAssetBundleName();
        public abstract void BindWrapper(LuaInterface.LuaState luaState);
        public abstract bool LuaBundleMode();
        public abstract bool EnablePBC();
        public abstract bool EnablePB();
        public abstract string StartMainLua();
        public abstract LuaInterface.LuaFileUtils LuaLoader();

        /// <summary>
        /// Key that LuaLoader.ReadFile passes to decryption when EncryptLua returns true;
        /// subclasses override it to supply their own bytes.
        /// </summary>
        public virtual byte[] LuaScriptKey()
        {
            return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        }
    }
    public abstract class LuaEditorConfig
    {
        protected LuaEditorConfig() {}

        public virtual string FrameLuaFolder()
        {
            return "/Client/IxneMex/Scripts/GameFrameLua";
        }
        /// <summary>
        /// 动态资源目录
        /// </summary>
        public abstract string DynamicAssetsFolder();
        public abstract List<string> GameLuaSourceDir();

        /// <summary>
        /// This is plain string concatenation, so FrameLuaFolder must begin with a slash and end
        /// without one. The result has no trailing separator, while ToluaBaseTypeDir's has one.
        /// </summary>
        public string FrameLuaSourceDir()
        {
            return Application.dataPath + this.FrameLuaFolder() + "/Lua";
        }
        public abstract string ToLuaGeneratePath();
        public abstract string ToLuaOverridePath();
        public string ToLuaSourceDir()
        {
            return Application.dataPath + this.FrameLuaFolder() + "/ToLua/Lua";
        }
        public string ToluaBaseTypeDir()
        {
            return Application.dataPath + this.FrameLuaFolder() + "/ToLua/BaseType/";
        }
        public abstract string CompiledLuaSourceFolder();
        public abstract string CompiledLuaTableDir();
        public abstract string LuaTableDir();
        public abstract string LuaBinderName();
        public abstract List<Type> WrapperCustomList();
        public abstract Dictionary<Type, Type> WrapperCustomBaseTypes();
        public abstract List<Type> WrapperDynamicList();
        public abstract List<Type> WrapperDelegateList();
        public abstract List<Type> WrapperStaticList();

        public virtual bool CompileLua() { return false; }
        /// <summary>
        /// LuaLoader.ReadFile checks this on every script it loads; when it is true, the bytes are
        /// decrypted with RuntimeConfig.LuaScriptKey before they are returned.
        /// </summary>
        public virtual bool EncryptLua() { return true; }
    }
}
