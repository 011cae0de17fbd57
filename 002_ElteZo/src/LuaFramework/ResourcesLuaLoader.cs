/*
 * Alternative LuaFileUtils loader that reads scripts from Unity Resources rather than an asset
 * bundle, and applies no decryption. ReadFile keeps only the file name, adds .lua if it is absent
 * and prefixes resourcesFolder. It then loads the TextAsset and logs whether that succeeded.
 */
using System;
using System.IO;
using UnityEngine;
using LuaInterface;
using System.Text;
using ElteZo;

namespace LuaFramework
{
    public class ResourcesLuaLoader : LuaFileUtils
    {
        public static ResourcesLuaLoader Instance
        {
            get
            {
                if( instance == null)
                {
                    instance = new ResourcesLuaLoader();
                }
                return (ResourcesLuaLoader)instance;
            }
        }

        private StringBuilder strBuilder = new StringBuilder();
        public ResourcesLuaLoader()
        {
            instance = this;
            beZip = LuaFrameworkConfig.LuaBundleMode;
        }

        /// <summary>
        /// The prefix is prepended verbatim, so a non-empty value needs its own trailing slash. For
        /// example, "Lua/" plus util gives the Resources path Lua/util.lua, which matches a file
        /// util.lua.bytes, since Resources paths omit the last extension.
        /// </summary>
        public string resourcesFolder = "";
        public override byte[] ReadFile(string fileName)
        {
            strBuilder.Length = 0;
            fileName = Path.GetFileName(fileName);
            strBuilder.Append(fileName);
            if (!fileName.EndsWith(".lua"))
            {
                strBuilder.Append(".lua");
            }

            string requestFileName = resourcesFolder + strBuilder.ToString();
            TextAsset textObj = Resources.Load<TextAsset>(requestFileName);
            if (textObj != null)
            {
                byte[] code = textObj.bytes;

                // The log shows the stripped file name, not the full Resources path that was
                // requested.
                UnityEngine.Debug.Log("load lua:" + fileName);

                Resources.UnloadAsset(textObj);
                return code;
            }

            UnityEngine.Debug.LogWarning("load lua fail:" + fileName);
            return null;
        }
    }
}
