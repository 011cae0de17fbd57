/*
 * Holds the single Lua config, chosen in the static constructor. Its runtime and editor parts are
 * loaded lazily on first access through the abstract loaders. Two static spell helpers merge lists
 * and dictionaries.
 */
using System.Collections.Generic;
using FramePlugins.ScriptBinding;

namespace LuaFramework
{
    public abstract class GameFrameLuaConfig
    {
        private static GameFrameLuaConfig _instance;
        static GameFrameLuaConfig()
        {
            // Overload resolution picks the bindConfig whose parameter type is closest to
            // Priority5. The Priority2 version beats the PriorityBase one, so an ElvaNor is
            // returned. The throwing PriorityBase version is chosen only when no closer overload
            // exists.
            _instance = bindConfig(new Priority5()); //优先级越高的越后创建
            ElteZo.Diagnostic.Log("GameFrameLuaConfig init");

            if (!UnityEngine.Application.isEditor)
            {
                // Outside the editor, script binders create their proxies through
                // LuaBehaviourProxy.CreateInstance.
                ScriptBehaviourBinder.proxyCreator = LuaBehaviourProxy.CreateInstance;
            }
        }
        /// <summary>
        /// 绑定 GameFrameLuaConfig 的扩展类型
        /// </summary>
        private static GameFrameLuaConfig bindConfig(Priority2 ter)
        {
            return new ElvaNor();
        }

        private class PriorityBase { }
        private class Priority1 : PriorityBase { }
        private class Priority2 : Priority1 { }
        private class Priority3 : Priority2 { }
        private class Priority4 : Priority3 { }
        private class Priority5 : Priority4 { }

        private static GameFrameLuaConfig bindConfig(PriorityBase ter)
        {
            throw new System.SystemException("绑定配置失败,没有可用的配置类型");
        }

        private LuaRuntimeConfig _runtimeConfig;
        public LuaRuntimeConfig RuntimeConfig
        {
            get
            {
                if (_runtimeConfig == null)
                {
                    _runtimeConfig = LoadRuntimeConfig();
                }
                return _runtimeConfig;
            }
        }

        private LuaEditorConfig _editorConfig;
        public LuaEditorConfig EditorConfig
        {
            get
            {
                if (_editorConfig == null)
                {
                    _editorConfig = LoadEditorConfig();
                }
                return _editorConfig;
            }
        }
        protected abstract LuaRuntimeConfig LoadRuntimeConfig();
        protected abstract LuaEditorConfig LoadEditorConfig();
        public static GameFrameLuaConfig Instance { get { return _instance; } }
        /// <summary>
        /// Keeps c1 in its order, duplicates included, then appends each item of c2 that is not
        /// already present: [1, 2] and [2, 3] give [1, 2, 3].
        /// </summary>
        public static List<T> spell<T>(List<T> c1, List<T> c2)
        {
            List<T> result = new List<T>(c1);
            foreach (T item in c2)
            {
                if (!result.Contains(item))
                {
                    result.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Starts from c1 and lets c2 overwrite any key in both, so {a:1} and {a:2, b:3} give {a:2,
        /// b:3}.
        /// </summary>
        public static Dictionary<K, V> spell<K, V>(Dictionary<K, V> c1, Dictionary<K, V> c2)
        {
            Dictionary<K, V> result = new Dictionary<K, V>(c1);
            foreach (KeyValuePair<K, V> kv in c2)
            {
                result[kv.Key] = kv.Value;
            }

            return result;
        }
    }
}
