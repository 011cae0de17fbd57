/*
 * MonoBehaviour that pairs a GameObject with a Lua object and copies inspector-entered key/value
 * entries into it. On first access, MLuaTable calls the Lua function TypeName.CreateInstance with
 * the GameObject and caches the returned table. Awake then walks Cfg and writes each entry into
 * that table according to its value type, building 1-based Lua arrays for the list types. Nested
 * UConfig references go through GetLuaTable, which creates the other component's table on demand.
 * OnDestroy disposes the cached table.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using ElteZo;

namespace LuaFramework
{
    /// <summary>
    /// 由Editor\Configs\生成UConfig的预设体使用
    /// </summary>
    public class UConfig : MonoBehaviour {

        [System.Serializable, NoToLua]
        public enum eCfgValueType
        {
            Int,
            Float,
            Bool,
            GameObject,
            GameObjectArray,
            Transform,
            TransformArray,
            UConfigLuaTable,
            UConfigLuaTableArry,
        }
        /// <summary>
        /// One inspector entry: Key plus a value in the field that VType selects. ExportLuaObject
        /// reads only that field and ignores the others.
        /// </summary>
        [System.Serializable, NoToLua]
        public class UConfigData
        {
            /// <summary>
            /// Becomes the field name in the Lua table. Entries are written in list order, so a
            /// repeated key overwrites the earlier value.
            /// </summary>
            public string Key;
            public eCfgValueType VType;
            public int IntValue;
            public float FloatValue;
            public bool BoolValue;
            public GameObject GameObjectValue;
            public Transform TransformValue;
            public UConfig UConfigValue;

            public List<GameObject> GameObjectArrayValue;
            public List<Transform> TransformArrayValue;
            public List<UConfig> UConfigArrayValue;
        }

        [NoToLua]
        public List<UConfigData> Cfg = new List<UConfigData>();

        /// <summary>
        /// Prefix of the Lua function that builds the table. It must be set before Awake, because
        /// the getter reads it on first access.
        /// </summary>
        [NoToLua]
        public string TypeName = "";

        /// <summary>
        /// Cached result of CreateInstance. While it stays null, every access to MLuaTable calls
        /// Lua again.
        /// </summary>
        private LuaTable mLuaTable = null;
        protected LuaTable MLuaTable
        {
            get
            {
                if (mLuaTable == null)
                {
                    // The GameObject is the only argument. Only the first return value is used,
                    // and a result that is not a table counts as failure.
                    object[] rets = ULuaManager.instance.CallFunction(TypeName + ".CreateInstance",gameObject);
                    if (rets != null && rets.Length > 0)
                    {
                        mLuaTable = rets[0] as LuaTable;
                    }
                    if (mLuaTable == null)
                    {
                        Diagnostic.Error("UConfig", "LuaTable is null, TypeName:{0} {1}", TypeName, gameObject.name);
                    }
                }
                return mLuaTable;
            }
        }

        void Awake()
        {
            // The Lua table is created and filled as soon as the component wakes.
            ExportLuaObject();
        }

        void OnDestroy()
        {
            if(mLuaTable != null)
            {
                // Drops this side's reference to the table. A later GetLuaTable call would run
                // CreateInstance again.
                mLuaTable.Dispose();
                mLuaTable = null;
            }
        }

        void ExportLuaObject()
        {
            if (MLuaTable == null)
            {
                Diagnostic.Error("UConfig", "LuaObject is null");
                return;
            }

            // An entry with an unhandled VType is reported and skipped, and the remaining entries
            // still export.
            for (int i = 0; i < Cfg.Count; ++i)
            {
                UConfigData pCfg = Cfg[i];
                var t = pCfg.VType;
                switch (t)
                {
                    case eCfgValueType.Bool:
                        MLuaTable[pCfg.Key] = pCfg.BoolValue;
                        break;
                    case eCfgValueType.Int:
                        MLuaTable[pCfg.Key] = pCfg.IntValue;
                        break;
                    case eCfgValueType.Float:
                        MLuaTable[pCfg.Key] = pCfg.FloatValue;
                        break;
                    case eCfgValueType.GameObject:
                        MLuaTable[pCfg.Key] = pCfg.GameObjectValue;
                        break;
                    case eCfgValueType.GameObjectArray:
                        {
                            // AddTable creates the nested table under Key, and it is read back to
                            // be filled. For example, a list of three objects lands at Lua indices
                            // 1, 2 and 3.
                            MLuaTable.AddTable(pCfg.Key);
                            LuaTable tb = MLuaTable[pCfg.Key] as LuaTable;
                            if (tb != null)
                            {
                                for (int j = 0; j < pCfg.GameObjectArrayValue.Count; ++j)
                                {
                                    tb[j + 1] = pCfg.GameObjectArrayValue[j];
                                }
                                // Disposes only this C# handle; the nested table stays stored in
                                // MLuaTable under Key.
                                tb.Dispose();
                                tb = null;
                            }
                        }
                        break;
                    case eCfgValueType.Transform:
                        MLuaTable[pCfg.Key] = pCfg.TransformValue;
                        break;
                    case eCfgValueType.TransformArray:
                        {
                            MLuaTable.AddTable(pCfg.Key);
                            LuaTable tb = MLuaTable[pCfg.Key] as LuaTable;
                            if (tb != null)
                            {
                                for (int j = 0; j < pCfg.TransformArrayValue.Count; ++j)
                                {
                                    tb[j + 1] = pCfg.TransformArrayValue[j];
                                }
                                tb.Dispose();
                                tb = null;
                            }
                        }
                        break;
                    case eCfgValueType.UConfigLuaTable:
                        // Calling GetLuaTable on another UConfig may create that component's Lua
                        // object before its own Awake runs. Its later Awake reuses the same cached
                        // table.
                        MLuaTable[pCfg.Key] = pCfg.UConfigValue.GetLuaTable();
                        break;
                    case eCfgValueType.UConfigLuaTableArry:
                        {
                            MLuaTable.AddTable(pCfg.Key);
                            LuaTable tb = MLuaTable[pCfg.Key] as LuaTable;
                            if (tb != null)
                            {
                                for (int j = 0; j < pCfg.UConfigArrayValue.Count; ++j)
                                {
                                    tb[j + 1] = pCfg.UConfigArrayValue[j].GetLuaTable();
                                }
                                tb.Dispose();
                                tb = null;
                            }
                        }
                        break;
                    default:
                        Diagnostic.Error("UConfig","Cfg VType not imp");
                        break;
                }
            }
        }

        public LuaTable GetLuaTable()
        {
            return MLuaTable;
        }
    }
}
