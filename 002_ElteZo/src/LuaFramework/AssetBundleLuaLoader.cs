/*
 * Serves Lua source to the LuaFileUtils reader from an asset bundle. Initialize must finish first:
 * it requests the bundle named by LuaFrameworkConfig, waits for the load callback, then loads
 * every TextAsset in the bundle into a table of bytes keyed by name. ReadFile strips the
 * directory, appends .lua where it is missing, looks the name up in that table, and decrypts the
 * bytes when the editor config says Lua is encrypted.
 */
using System;
using ElteZo;
using LuaInterface;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Text;

namespace LuaFramework
{
    public class AssetBundleLuaLoader : LuaFileUtils
    {
        bool luaScriptAssetsLoaded = false;
        /// <summary>
        /// Creates the loader lazily on first use; the cast throws if a different LuaFileUtils
        /// subclass already filled the shared instance.
        /// </summary>
        new public static AssetBundleLuaLoader Instance
        {
            get
            {
                if (LuaFileUtils.instance == null)
                {
                    LuaFileUtils.instance = new AssetBundleLuaLoader();
                }
                return (AssetBundleLuaLoader)LuaFileUtils.instance;
            }
        }
        private Dictionary<string, byte[]> allLuaFile = new Dictionary<string, byte[]>();
        private StringBuilder strBuilder = new StringBuilder();
        private DESCryptoServiceProvider DESCryptoProvider = new DESCryptoServiceProvider();
        public AssetBundleLuaLoader()
        {
            LuaFileUtils.instance = this;

            beZip = LuaFrameworkConfig.LuaBundleMode;
        }

        public override IEnumerator Initialize()
        {
            Diagnostic.Log("start load lua src AssetBundle");
            float startTime = Time.realtimeSinceStartup;
            AssetBundleLoadRequest asset = Services.GetAssetService().LoadAssetBundle(LuaFrameworkConfig.LuaScriptAssetBundleName, onScriptLoaded);
            // Polls once per frame until onScriptLoaded sets the flag; asset.AB is read only after
            // that.
            while (!luaScriptAssetsLoaded)
            {
                yield return null;
            }

            float assetBundleLoadedTime = Time.realtimeSinceStartup;

            Diagnostic.Log("start load lua src Assets");
            AssetBundleRequest req = asset.AB.LoadAllAssetsAsync<TextAsset>();
            yield return req;
            allLuaFile.Clear();
            float t0 = Time.realtimeSinceStartup;
            foreach (UnityEngine.Object o in req.allAssets)
            {
                TextAsset t = (TextAsset)o;
                // Keys are asset names alone, so two scripts with the same name in different
                // folders make Add throw.
                allLuaFile.Add(o.name, t.bytes);

            }
            float t1 = Time.realtimeSinceStartup;
            Diagnostic.Log("AssetBundleLuaLoader Initialized bundle:{0},assets:{1},add:{2}",
                assetBundleLoadedTime - startTime,
                t0 - assetBundleLoadedTime,
                t1 - t0);
        }

        void onScriptLoaded(string name)
        {
            luaScriptAssetsLoaded = true;
        }


        public override byte[] ReadFile(string fileName)
        {
            strBuilder.Length = 0;
            // Only the file name is kept: "ui/main" becomes "main.lua" and "ui/main.lua" also
            // becomes "main.lua", matching the folder-free keys stored by Initialize.
            fileName = Path.GetFileName(fileName);
            strBuilder.Append(fileName);
            if (!fileName.EndsWith(".lua"))
            {
                strBuilder.Append(".lua");
            }

            var service = Services.GetService<ElteZo.IAssetService>();
            byte[] bytes = null;
            if (allLuaFile.TryGetValue(strBuilder.ToString(), out bytes))
            {
                if (GameFrameLuaConfig.Instance.EditorConfig.EncryptLua())
                {
                    bytes = ElteZo.PriraLin.Decrypt(bytes, GameFrameLuaConfig.Instance.RuntimeConfig.LuaScriptKey());
                }
                return bytes;
            }
            Diagnostic.Warn("lua asset not find:"+ strBuilder.ToString());

            // A missing script returns null after the warning instead of throwing.
            return null;
        }
    }
}
