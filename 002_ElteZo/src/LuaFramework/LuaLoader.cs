/*
 * Loads Lua script bytes from an asset bundle and serves as a LuaFileUtils loader. ReadFile
 * reduces the request to a file name and builds the bundle entry name from it. It loads that
 * TextAsset synchronously through the asset service and decrypts it when the editor config asks
 * for that. It releases the asset before handing back the bytes.
 */
using System;
using System.IO;
using UnityEngine;
using LuaInterface;
using System.Text;
using ElteZo;

namespace LuaFramework
{
    public class LuaLoader : LuaFileUtils
    {
        public static LuaLoader Instance
        {
            get
            {
                // instance is the base class's shared field, not one of this class's own, and each
                // loader's constructor overwrites it. Whichever loader was constructed last
                // therefore occupies it.
                if (instance == null)
                {
                    instance = new LuaLoader();
                }
                return (LuaLoader)instance;
            }
        }

        private StringBuilder strBuilder = new StringBuilder();

        /// <summary>
        /// DES算法有弱点
        /// </summary>
        System.Security.Cryptography.DESCryptoServiceProvider DESCryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();

        public LuaLoader()
        {
            instance = this;
            beZip = LuaFrameworkConfig.LuaBundleMode;
        }

        public override byte[] ReadFile(string fileName)
        {
            strBuilder.Length = 0;
            // Directory parts are dropped, so same-named scripts in different folders resolve to
            // one entry. For example, a/b/util and util both become util.lua.bytes, and util.lua
            // also becomes util.lua.bytes.
            fileName = Path.GetFileName(fileName);
            strBuilder.Append(fileName);
            if (!fileName.EndsWith(".lua"))
            {
                strBuilder.Append(".lua");
            }
            strBuilder.Append(".bytes");
            IAssetService asssetService = Services.GetService<IAssetService>();
            LoadedAsset loadedAsset = asssetService.LoadAssetSync<TextAsset>(LuaFrameworkConfig.LuaScriptAssetBundleName, strBuilder.ToString(), false);
            if( null != loadedAsset )
            {
                TextAsset textAsset = loadedAsset.GetAsset<TextAsset>();
                if (null != textAsset)
                {
                    byte[] fileData = textAsset.bytes;

                    bool isEncrypt = GameFrameLuaConfig.Instance.EditorConfig.EncryptLua();
                    if (isEncrypt)
                    {
                        byte[] key = GameFrameLuaConfig.Instance.RuntimeConfig.LuaScriptKey();
                        fileData = PriraLin.Decrypt(fileData, key);
                    }

                    // The TextAsset is released once its bytes are taken. When the bundle entry or
                    // the asset is missing, the method falls through and returns null.
                    Resources.UnloadAsset(textAsset);
                    return fileData;
                }
            }
            return null;
        }
    }
}
