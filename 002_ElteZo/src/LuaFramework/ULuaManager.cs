/*
 * Owns the single Lua state and mediates calls from C# into Lua. Initialize picks the loader from
 * the runtime config and waits for it. CheckLuaState then builds the state: native libraries,
 * reflection and wrapper binding, search paths, the framework init script and finally the main
 * entry script. Most public methods call CheckLuaState first, so using the manager builds the
 * state lazily. Behaviour classes are cached by name in luaClasses, failures included, until
 * ClearLuaClasses or Close disposes them. Close also drops the state and loader, so the next use
 * starts from scratch.
 */
using System;
using UnityEngine;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;
using System.IO;
using ElteZo;

namespace LuaFramework
{
    /// <summary>
    /// 全局管理 LuaState
    /// 加载LuaBehaviour 
    /// 清理对应module的变量
    /// 清理所有LuaBehavour
    /// 加载缓存管理
    /// </summary>
    public class ULuaManager
    {
        /// <summary>
        /// Null until CheckLuaState builds it, and null again after Close. IsReady and the lazy
        /// checks test this field.
        /// </summary>
        LuaInterface.LuaState lua = null;  //lua state
        LuaFileUtils loader;
        LuaLooper loop = null;

        /// <summary>
        /// Names of global Lua functions that are looked up right after GameFrameLuaInit is
        /// required.
        /// </summary>
        const string lua_func__loadBehaviourClass = "load_behaviour_class";
        const string lua_func__loadMiddleclassClass = "load_middleclass_class";

        LuaFunction _loadBehaviourClass = null;
        LuaFunction _loadMiddleclassClass = null;

        private static ULuaManager _instance;
        public static ULuaManager instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ULuaManager();
                }
                return _instance;
            }
        }

        public LuaInterface.LuaState getLuaState()
        {
            return lua;
        }

        public bool IsReady { get { return lua != null; } }


        /// <summary>
        /// Coroutine. The loader's own Initialize runs to completion before the Lua state is built
        /// and the start scripts run.
        /// </summary>
        public IEnumerator Initialize()
        {
            InitLoader();
            yield return loader.Initialize();
            CheckLuaState();
            yield return null;
        }

        /// <summary>
        /// Builds and starts the state only when none exists, so repeated calls cost just a null
        /// check.
        /// </summary>
        void CheckLuaState()
        {
            if (lua == null)
            {
                InitLoader();
                InitLuaState();
                InitStart();
            }
        }
        void InitLoader()
        {
            // The loader lives until Close. CheckLuaState may create it here even when Initialize
            // was never run.
            if(loader != null) return;
            loader = GameFrameLuaConfig.Instance.RuntimeConfig.LuaLoader();
        }
        void InitLuaState()
        {
            Diagnostic.Log("ULuaManager:InitToLuaLibs");
            lua = new LuaInterface.LuaState();//获取 LuaState
            Diagnostic.Log("ULuaManager:OpenLibs");
            OpenLibs();
            //初始化堆栈区
            lua.LuaSetTop(0);
            // The stack is cleared first, and then the bindings follow in a fixed order:
            // reflection registration, the dynamic_api_binding script, and finally the game's own
            // wrappers from the runtime config.
            Diagnostic.Log("ULuaManager:BindWrapper");
            ReflectionRegister.Register(lua);
            // This goes through the public Require, whose CheckLuaState finds lua already
            // assigned, so it does not re-enter initialization.
            Require("dynamic_api_binding");
            GameFrameLuaConfig.Instance.RuntimeConfig.BindWrapper(lua);
        }


        private void InitStart()
        {
            Diagnostic.Log("ULuaManager:InitLuaPath");
            // Search paths are added before Start and before the first framework script is
            // required, so those requires can resolve against them.
            InitLuaPath();

            Diagnostic.Log("ULuaManager:lua.Start");
            lua.Start();
            Diagnostic.Log("ULuaManager:LoadGameFrameLualibs");
            LoadGameFrameLualibs();
            Diagnostic.Log("ULuaManager:StartMain");
            StartMain();
        }

        void LoadGameFrameLualibs()
        {
            lua.Require("GameFrameLuaInit");
            // Both functions are cached for the life of the state and dropped in Close.
            _loadBehaviourClass = lua.GetFunction(lua_func__loadBehaviourClass,true);
            _loadMiddleclassClass = lua.GetFunction(lua_func__loadMiddleclassClass,true);
            Diagnostic.Assert( _loadBehaviourClass != null, "未找到load_behaviour_class函数！");
        }

        void StartMain()
        {
            // In play mode, the first value the entry script returns is treated as a function,
            // called once and disposed. Outside play mode, the file is only executed.
            object[] rets = lua.DoFile(GameFrameLuaConfig.Instance.RuntimeConfig.StartMainLua());

            if (Application.isPlaying)
            {
                LuaFunction func = rets[0] as LuaFunction;
                func.Call();
                func.Dispose();
            }
        }


        void OpenLibs()
        {
            // The protobuf C library is opened unconditionally. Socket, debugger and pb support
            // depend on LuaConst flags and the framework config.
            lua.OpenLibs(LuaDLL.luaopen_protobuf_c);
            if (LuaConst.openLuaSocket)
            {
                Diagnostic.Warn("open lua socket");
                OpenLuaSocket();
            }

            if (LuaConst.openZbsDebugger)
            {
                OpenZbsDebugger("localhost");
            }

            if (LuaFrameworkConfig.EnablePB) lua.OpenLibs(LuaDLL.luaopen_pb);
        }

        /// <summary>
        /// Static and marked MonoPInvokeCallback so native code can call it under AOT builds; it
        /// only forwards to the native opener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Socket_Core(System.IntPtr L)
        {
            return LuaDLL.luaopen_socket_core(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Mime_Core(System.IntPtr L)
        {
            return LuaDLL.luaopen_mime_core(L);
        }

        protected void OpenLuaSocket()
        {
            LuaConst.openLuaSocket = true;
            // Registers socket.core and mime.core as preloaded modules, so a later require of
            // those names runs these openers.
            lua.BeginPreLoad();
            lua.RegFunction("socket.core", LuaOpen_Socket_Core);
            lua.RegFunction("mime.core", LuaOpen_Mime_Core);
            lua.EndPreLoad();
        }

        protected void OpenLuaEnumerator()
        {
            lua.BeginPreLoad();
            lua.RegFunction("to_enumerator", to_enumerator_bind);
            lua.EndPreLoad();
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        protected static int to_enumerator_bind(System.IntPtr L)
        {
            // Accepts a Lua function, optionally followed by any number of arguments. For example,
            // to_enumerator(f, 1, 'a') passes 1 and 'a' to the first resume of f.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(LuaFunction)))
            {
                LuaFunction arg0 = ToLua.ToLuaFunction(L, 1);
                System.Collections.IEnumerator o = to_enumerator(L, arg0);
                ToLua.Push(L, o);
                return 1;
            }
            else if (TypeChecker.CheckTypes(L, 1, typeof(LuaFunction)) && TypeChecker.CheckParamsType(L, typeof(object), 2, count - 1))
            {
                LuaFunction arg0 = ToLua.ToLuaFunction(L, 1);
                object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
                System.Collections.IEnumerator o = to_enumerator(L, arg0, arg1);
                ToLua.Push(L, o);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFrameLua.LuaEnumerator.Wrap");
            }
        }
        public static System.Collections.IEnumerator to_enumerator(System.IntPtr baseThread, LuaInterface.LuaFunction threadFunc, params object[] args)
        {
            // A new thread is pushed on the caller's stack and copied. luaL_ref pops the copy into
            // the registry, which keeps the thread alive while the enumerator lives, and the pop
            // then leaves the caller's stack as it was.
            IntPtr thread = LuaDLL.lua_newthread(baseThread);
            LuaDLL.lua_pushvalue(baseThread, -1);
            int threadRef = LuaDLL.luaL_ref(baseThread, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_pop(baseThread, 1);

            try
            {
                //开始遍历
                ToLua.Push(thread, threadFunc);
                // num carries the argument count only into the first resume. It is reset
                // afterwards, so later resumes pass nothing into the coroutine.
                int num = 0;
                if (args != null)
                {
                    num += args.Length;
                    for (int i = 0; i < args.Length; ++i)
                    {
                        ToLua.PushObject(thread, args[i]);
                    }
                }

                while (true)
                {
                    // LUA_YIELD continues the loop, 0 means the function returned, and any other
                    // status is logged and ends the enumeration.
                    int ret = LuaDLL.lua_resume(thread, num);
                    num = 0;
                    if (ret == LuaDLL.LUA_YIELD)
                    {
                        //得到返回数量
                        int count = LuaDLL.lua_gettop(thread);
                        // A yield with no values makes the enumerator yield null. Otherwise only
                        // the first value is returned and the thread stack is cleared, so
                        // coroutine.yield(a, b) yields a and drops b.
                        if (count == 0)
                        {
                            yield return null;
                        }
                        else
                        {
                            object obj = ToLua.ToVarObject(thread, 1);
                            LuaDLL.lua_settop(thread, 0);
                            yield return obj;
                        }
                    }
                    else if (ret == 0)
                    {
                        break;
                    }
                    else
                    {
                        Debug.LogError("lua_resume error:" + ret);
                        break;
                    }
                }
            }
            finally
            {
                // Runs whether enumeration finishes, fails or is disposed early, releasing the
                // registry reference so the thread can be collected.
                LuaDLL.luaL_unref(baseThread, LuaDLL.LUA_REGISTRYINDEX, threadRef);
            }
        }

        /// <summary>
        /// start zerobrane studio by porth
        /// You need check path define on beginning of LuaDLL.cs 
        /// </summary>
        public void OpenZbsDebugger(string ip = "localhost")
        {
            // Returns without changes when the configured directory is absent. Otherwise sockets
            // are opened if needed and the directory joins the search path.
            if (!Directory.Exists(LuaConst.zbsDir))
            {
                Diagnostic.Warn("ZeroBraneStudio not install or LuaConst.zbsDir not right");
                return;
            }

            if (!LuaConst.openLuaSocket)
                OpenLuaSocket();
            if (!string.IsNullOrEmpty(LuaConst.zbsDir))
                lua.AddSearchPath(LuaConst.zbsDir);

            lua.LuaDoString(string.Format("DebugServerIp = '{0}'", ip));
        }


        /// <summary>
		/// 初始化加载第三方库
		/// </summary>
		void InitLuaPath()
		{
            // Two roots are searched: the lua folder under the framework data path, and the
            // framework's Lua table directory.
            lua.AddSearchPath(LuaFrameworkConfig.DataPath + "lua");
            lua.AddSearchPath(LuaFrameworkConfig.LuaTableFrameworkDirPath);
		}

        /// <summary>
        /// Static, so it can run without touching the state. With no state, only the cached classes
        /// are cleared; otherwise Close tears everything down.
        /// </summary>
        public static void Clear()
        {
            Diagnostic.Log("ULuaManager Clear");
            if (_instance == null) return;
            if (_instance.lua == null)
            {
                Diagnostic.Assert(_instance.luaClasses.Count == 0, "lua class manager error");
                _instance.ClearLuaClasses();
                return;
            }
            _instance.Close();
        }

        public void Require(string v)
        {
            CheckLuaState();
            lua.Require(v);
        }

        public bool isBehaviourClass(string luaName)
        {
            object[] ret;
            return loadLuaBehaviourClass(luaName, out ret);
        }

        /// <summary>
        /// The Lua side returns a success flag first. On success, rets[1] and rets[2] are two class
        /// tables; on failure, they are an error code and a message. A C# exception is turned into
        /// that failure shape with code -2.
        /// </summary>
        bool loadLuaBehaviourClass(string className, out object[] rets)
        {
            try
            {
                rets = _loadBehaviourClass.Call(className);
            }catch(System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
                Diagnostic.Error(ex.ToString());
                rets = new object[] { false, -2f, "Lua文件未找到或者编译错误 ex:" + ex.Message };
            }
            return (bool) rets[0];
        }

        /// <summary>
        /// 加载lua类
        /// </summary>
        /// <param name="luaName"></param>
        public LuaBehaviourClassCache LoadLuaBehaviourClass(string luaName)
        {
            if (string.IsNullOrEmpty(luaName))
            {
                return null;
            }
            CheckLuaState();
            LuaBehaviourClassCache mid;
            // Failures are cached too, so a broken class name is reported once. Later requests get
            // the same error entry without calling Lua again.
            if (!luaClasses.TryGetValue(luaName, out mid))
            {
                object[] rets;
                if (loadLuaBehaviourClass(luaName, out rets))
                {
                    LuaTable tab1 = rets[1] as LuaTable;
                    LuaTable tab2 = rets[2] as LuaTable;
                    mid = new LuaBehaviourClassCache(luaName, tab1, tab2);
                    luaClasses.Add(luaName, mid);
                }
                else
                {
                    int errorCode = -1;
                    string errMsg = "";

                    object rb = rets[1];
                    // The code may arrive as a double, float or int. For example, a returned 3.0
                    // becomes error code 3, and a non-numeric value leaves -1.
                    if(rb is double) errorCode = (int)(double)rb;
                    if (rb is float) errorCode = (int)(float)rb;
                    if (rb is int) errorCode = (int)rb;

                    if (rets.Length > 2) errMsg = rets[2] as string;
                    Diagnostic.Error("ULuaManager 加载LuaClass[{0}]错误:{1}   错误码：{2}", luaName, errMsg, errorCode);
                    mid = new LuaBehaviourClassCache(luaName, errorCode,errMsg);
                    luaClasses.Add(luaName, mid);
                }
            }

            return mid;
        }

        public bool CheckLuaStateValid(LuaState state)
        {
            CheckLuaState();
            // True only for the state currently owned, so a state captured before Close no longer
            // matches.
            return state != null && lua == state;
        }

        public LuaInterface.LuaState GetState()
        {
            CheckLuaState();
            return lua;
        }

        public void DoFile(string filename)
        {
            CheckLuaState();
            lua.DoFile(filename);
        }

        public LuaTable RequireClass(string className)
        {
            CheckLuaState();

            // The class table must come first. An empty result is reported and gives null, and a
            // first value that is not a table also gives null.
            object[] oo = _loadMiddleclassClass.Call(className);
            if(oo.Length == 0)
            {
                Diagnostic.Error("ULuaManager RequireClass error: no class table return! class:{0}", className);
                return null;
            }
            LuaTable tab = oo[0] as LuaTable;
            return tab;
        }

        public object[] CallFunction(string funcName, params object[] args)
        {
            CheckLuaState();
            // Names may be dotted paths, as in UConfig's TypeName.CreateInstance. A missing
            // function yields null rather than an error.
            LuaFunction func = lua.GetFunction(funcName,true);
            if (func != null)
            {
                return func.Call(args);
            }
            return null;
        }

        public object[] CallFunctionEx1(string funcName, object pArg)
        {
            CheckLuaState();
            LuaFunction func = lua.GetFunction(funcName,true);
            if (func != null)
            {
                return func.CallREx1(pArg);
            }
            return null;
        }

        public void LuaGC()
        {
            CheckLuaState();
            lua.translator.CheckCollectAllUnityObject();
            lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT);
        }

        public static int LuaMem()
        {
            if(instance == null || instance.lua == null) return 0;
            // Reports Lua's count of memory in use, in kilobytes, or 0 when no state exists.
            return instance.lua.LuaGC(LuaGCOptions.LUA_GCCOUNT);
        }


        public static void GC()
        {
            if (instance == null || instance.lua == null) return;
            instance.LuaGC();
        }

        Dictionary<string, LuaBehaviourClassCache> luaClasses = new Dictionary<string, LuaBehaviourClassCache>();

        /// <summary>
        /// Disposes every cached entry, successful or failed, and then empties the cache; the Lua
        /// state itself is left untouched.
        /// </summary>
        public void ClearLuaClasses()
        {
            foreach(var p in luaClasses)
            {
                p.Value.Dispose();
            }
            luaClasses.Clear();
        }

        public void Close()
        {
            // Function references are dropped before the state is disposed. Afterwards, any method
            // that calls CheckLuaState rebuilds a fresh loader and state and reruns the start
            // scripts.
            _loadBehaviourClass = null;
            _loadMiddleclassClass = null;
            ClearLuaClasses();
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
            if (loader != null)
            {
                loader.Dispose();
                loader = null;
            }
        }
        /// <summary>
        /// Calls a function stored in a global table as a method by prepending the table as the
        /// first argument. For example, CallTableFunction("Update", "Game", dt) calls
        /// Game.Update(Game, dt), which is the same as Game:Update(dt).
        /// </summary>
        public object[] CallTableFunction(string functionName, string tableName, params object[] args)
        {
            CheckLuaState();

            LuaTable t = lua[tableName] as LuaTable;
            if(t == null)
            {
                Diagnostic.Error("ULuaManager CallTableFunction cannot find table : {0}", tableName);
                return null;
            }
            LuaFunction func = t[functionName] as LuaFunction;

            if (func == null)
            {
                Diagnostic.Error("ULuaManager Cannot find LuaFunction : {0}", functionName);
                return null;
            }
            object[] newArgs = new object[args.Length + 1];
            newArgs[0] = t;
            for(int i = 1; i < newArgs.Length; ++i)
            {
                newArgs[i] = args[i - 1];
            }
            return func.Call(newArgs);
        }
    }
}
