using System;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// A loaded Lua behaviour class: what load_behaviour_class returned for it, the class table and
    /// the metatable of its instances, or the error code and message of a failed load (kept too, so
    /// the class is not loaded again).
    /// </summary>
    public class LuaBehaviourClassCache : IDisposable
    {
        public readonly string luaName;
        public readonly int errorCode;
        public readonly string errorMsg;

        LuaTable classTable;
        LuaTable instanceMeta;
        LuaFunction newInstance;
        LuaFunction[] funcs;
        bool[] looked;

        public LuaBehaviourClassCache(string luaName, LuaTable classTable, LuaTable instanceMeta)
        {
            this.luaName = luaName;
            this.classTable = classTable;
            this.instanceMeta = instanceMeta;
            int count = Enum.GetValues(typeof(LuaClassFunc)).Length;
            funcs = new LuaFunction[count];
            looked = new bool[count];
        }

        public LuaBehaviourClassCache(string luaName, int errorCode, string errMsg)
        {
            this.luaName = luaName;
            this.errorCode = errorCode;
            this.errorMsg = errMsg;
        }

        public bool IsValid { get { return classTable != null; } }

        /// <summary>
        /// The class function named after f, or null when the class has none.
        /// </summary>
        public LuaFunction GetFunction(LuaClassFunc f)
        {
            if (classTable == null) return null;
            int i = (int)f;
            if (!looked[i])
            {
                funcs[i] = classTable.GetLuaFunction(f.ToString());
                looked[i] = true;
            }
            return funcs[i];
        }

        /// <summary>
        /// A new instance table with the class's instance metatable; initLuaBehaviour(instance, proxy)
        /// runs on it when the class has one.
        /// </summary>
        public LuaTable CreateInstance(LuaBehaviourProxy proxy)
        {
            if (newInstance == null)
            {
                LuaState state = classTable.GetLuaState();
                newInstance = state.DoString("return function(mt) return setmetatable({}, mt) end", "LuaBehaviourClassCache")[0] as LuaFunction;
            }
            LuaTable instance = newInstance.Call(instanceMeta)[0] as LuaTable;
            LuaFunction init = GetFunction(LuaClassFunc.initLuaBehaviour);
            if (init != null) init.Call(instance, proxy);
            return instance;
        }

        public void Dispose()
        {
            if (funcs != null)
            {
                foreach (var f in funcs)
                    if (f != null) f.Dispose();
                funcs = null;
            }
            if (newInstance != null)
            {
                newInstance.Dispose();
                newInstance = null;
            }
            if (classTable != null)
            {
                classTable.Dispose();
                classTable = null;
            }
            if (instanceMeta != null)
            {
                instanceMeta.Dispose();
                instanceMeta = null;
            }
        }
    }
}
