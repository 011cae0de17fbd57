// Replaces ToLua's C# runtime on KeraLua (Lua 5.4): LuaState, the registration calls the *Wrap.cs
// files make (modules, classes, enums, static libs, functions, vars), require through LuaFileUtils.
// A class is one Lua table: the metatable of its instances and the table scripts see by name;
// its ".base" is the base type's class table, ".get"/".set" hold the RegVar accessors, and members
// no wrap registered are answered by reflection (Reflector.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        public IntPtr L;
        public ObjectTranslator translator = new ObjectTranslator();
        internal Lua lua;

        static readonly Dictionary<IntPtr, LuaState> stateMap = new Dictionary<IntPtr, LuaState>();
        static LuaState mainState;

        // C# functions handed to Lua: one native entry (kept alive here), the function picked by an upvalue.
        static readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
        static readonly Dictionary<Delegate, int> funcIds = new Dictionary<Delegate, int>();
        static readonly KeraLua.LuaFunction dispatchFn = Dispatch;
        static readonly KeraLua.LuaFunction gcFn = CollectUserData;

        internal int wrapRef, uboxRef, sentRef, smetaRef, getPathRef, setPathRef, getRef, setRef;
        readonly Dictionary<Type, int> metaMap = new Dictionary<Type, int>();
        internal readonly Dictionary<int, Type> typeMap = new Dictionary<int, Type>();
        internal readonly Dictionary<string, int> reflectRefs = new Dictionary<string, int>();
        internal readonly System.Collections.Concurrent.ConcurrentQueue<int> deadRefs = new System.Collections.Concurrent.ConcurrentQueue<int>();

        const string Boot = @"
local SENT, rget, rset, sget, sset = ...
local rawget, rawset, error, getmetatable, setmetatable = rawget, rawset, error, getmetatable, setmetatable
local function check(...)
  if (...) == SENT then local _, m, lv = ...; error(m, lv) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end
rget, rset, sget, sset = wrap(rget), wrap(rset), wrap(sget), wrap(sset)
local function lookup(c, k)
  while c do
    local v = rawget(c, k)
    if v ~= nil then return v, false end
    local g = rawget(c, '.get')
    if g then local f = g[k]; if f then return f, true end end
    c = rawget(c, '.base')
  end
end
local function setter(c, k)
  while c do
    local s = rawget(c, '.set')
    if s then local f = s[k]; if f then return f end end
    c = rawget(c, '.base')
  end
end
local function index(self, k)
  local v, isget = lookup(getmetatable(self), k)
  if isget then return v(self) end
  if v ~= nil then return v end
  return rget(self, k)
end
local function newindex(self, k, val)
  local f = setter(getmetatable(self), k)
  if f then return f(self, val) end
  return rset(self, k, val)
end
local smeta = {}
smeta.__index = function(t, k)
  local v, isget = lookup(t, k)
  if isget then return v(t) end
  if v ~= nil then return v end
  return sget(t, k)
end
smeta.__newindex = function(t, k, val)
  local f = setter(t, k)
  if f then return f(t, val) end
  return sset(t, k, val)
end
local function getpath(p)
  local v = _G
  for part in string.gmatch(p, '[^%.]+') do
    if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end
local function setpath(p, val)
  local t, last = _G, nil
  for part in string.gmatch(p, '[^%.]+') do
    if last then t = t[last] end
    last = part
  end
  t[last] = val
end
local function pget(t, k) return t[k] end
local function pset(t, k, v) t[k] = v end
return wrap, setmetatable({}, {__mode = 'v'}), smeta, index, newindex, getpath, setpath, pget, pset
";

        public LuaState()
        {
            lua = new Lua(true);
            L = lua.Handle;
            LuaDLL.Register(lua);
            stateMap[L] = this;
            mainState = this;
            Bootstrap();
            OpenBaseWraps();
        }

        // ToLua's state registers its own LuaInterface types; their wraps are compiled with the game.
        void OpenBaseWraps()
        {
            BeginModule(null);
            BeginModule("LuaInterface");
            foreach (string name in new[] { "LuaInterface_EventObjectWrap", "LuaInterface_LuaMethodWrap", "LuaInterface_LuaFieldWrap", "LuaInterface_LuaConstructorWrap" })
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type w = asm.GetType(name);
                    var reg = w == null ? null : w.GetMethod("Register", new[] { typeof(LuaState) });
                    if (reg == null) continue;
                    reg.Invoke(null, new object[] { this });
                    break;
                }
            }
            EndModule();
            EndModule();
        }

        int indexRef, newindexRef;

        void Bootstrap()
        {
            lua.NewTable();
            sentRef = lua.Ref(LuaRegistry.Index);
            if (lua.LoadString(Boot, "tolua_runtime") != LuaStatus.OK) throw new LuaException(lua.ToString(-1));
            lua.RawGetInteger(LuaRegistry.Index, sentRef);
            PushRaw(Reflector.InstanceGet);
            PushRaw(Reflector.InstanceSet);
            PushRaw(Reflector.StaticGet);
            PushRaw(Reflector.StaticSet);
            if (lua.PCall(5, 9, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1));
            setRef = lua.Ref(LuaRegistry.Index);
            getRef = lua.Ref(LuaRegistry.Index);
            setPathRef = lua.Ref(LuaRegistry.Index);
            getPathRef = lua.Ref(LuaRegistry.Index);
            newindexRef = lua.Ref(LuaRegistry.Index);
            indexRef = lua.Ref(LuaRegistry.Index);
            smetaRef = lua.Ref(LuaRegistry.Index);
            uboxRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            // require finds scripts through LuaFileUtils: a searcher right after package.preload's.
            lua.GetGlobal("package");
            lua.GetField(-1, "searchers");
            int n = (int)lua.RawLen(-1);
            for (int i = n; i >= 2; i--) { lua.RawGetInteger(-1, i); lua.RawSetInteger(-2, i + 1); }
            PushFunction(L, Searcher);
            lua.RawSetInteger(-2, 2);
            lua.Pop(2);
            // typeof(Class) gives the System.Type of a registered class table.
            PushFunction(L, TypeOf);
            lua.SetGlobal("typeof");
        }

        // A bare closure over the dispatcher; the boot chunk wraps these itself.
        void PushRaw(LuaCSFunction f)
        {
            int id = FuncId(f);
            lua.PushInteger(id);
            lua.PushCClosure(dispatchFn, 1);
        }

        static int FuncId(LuaCSFunction f)
        {
            int id;
            if (f.Target == null && funcIds.TryGetValue(f, out id)) return id;
            id = funcs.Count;
            funcs.Add(f);
            if (f.Target == null) funcIds[f] = id;
            return id;
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState st;
            if (stateMap.TryGetValue(L, out st)) return st;
            IntPtr main = LuaDLL.S(L).MainThread.Handle;
            if (stateMap.TryGetValue(main, out st)) { stateMap[L] = st; return st; }
            return mainState;
        }

        // Pushes a C# function as a Lua function whose errors (the marker left by toluaL_exception
        // and luaL_throw) are raised on the Lua side.
        public static void PushFunction(IntPtr L, LuaCSFunction f)
        {
            var st = Get(L);
            var l = LuaDLL.S(L);
            l.RawGetInteger(LuaRegistry.Index, st.wrapRef);
            l.PushInteger(FuncId(f));
            l.PushCClosure(dispatchFn, 1);
            l.PCall(1, 1, 0);
        }

        static int Dispatch(IntPtr L)
        {
            var l = LuaDLL.S(L);
            int id = (int)l.ToInteger(LuaDLL.LUA_REGISTRYINDEX - 1);
            int n;
            try
            {
                n = funcs[id](L);
            }
            catch (Exception e)
            {
                n = LuaDLL.toluaL_exception(L, e);
            }
            if (n < 0) n = 0;
            int top = l.GetTop();
            return n > top ? top : n;
        }

        // Leaves (marker, message, level) on the stack; the Lua wrapper raises message at level.
        internal static int PushError(IntPtr L, string msg, int level)
        {
            var l = LuaDLL.S(L);
            l.RawGetInteger(LuaRegistry.Index, Get(L).sentRef);
            l.PushString(msg ?? "error");
            l.PushInteger(level);
            return 3;
        }

        static int CollectUserData(IntPtr L)
        {
            IntPtr p = LuaDLL.S(L).ToUserData(1);
            var st = Get(L);
            if (p != IntPtr.Zero && st != null) st.translator.Remove(Marshal.ReadInt32(p));
            return 0;
        }

        int Searcher(IntPtr L)
        {
            string name = ToLua.CheckString(L, 1);
            string file = name.Replace('.', '/');
            byte[] buf = LuaFileUtils.Instance.ReadFile(file);
            if (buf == null)
            {
                LuaDLL.lua_pushstring(L, "\n\tno file '" + file + "' found by LuaFileUtils");
                return 1;
            }
            var l = LuaDLL.S(L);
            if (l.LoadBuffer(buf, "@" + file + ".lua") != LuaStatus.OK)
                return PushError(L, "error loading module '" + name + "':\n\t" + l.ToString(-1, false), 0);
            l.PushString(file);
            return 2;
        }

        static int TypeOf(IntPtr L)
        {
            ToLua.Push(L, ToLua.CheckMonoType(L, 1));
            return 1;
        }

        /// <summary>
        /// Does nothing in this stub; ToLua's Start loads its base Lua libraries.
        /// </summary>
        public void Start() { }

        public void OpenLibs(LuaCSFunction open)
        {
            int top = lua.GetTop();
            open(L);
            lua.SetTop(top);
        }

        public void LuaSetTop(int top) { lua.SetTop(top); }
        public int LuaGetTop() { return lua.GetTop(); }

        /// <summary>
        /// Takes any path, rooted or not; ToLua's AddSearchPath throws a LuaException for a path
        /// that is not rooted.
        /// </summary>
        public void AddSearchPath(string fullPath)
        {
            LuaFileUtils.Instance.AddSearchPath(fullPath);
        }

        // Calls the function on top (below it its nargs arguments) protected; a Lua error becomes a LuaException.
        internal object[] PCallTop(int nargs)
        {
            int baseTop = lua.GetTop() - nargs - 1;
            // No message handler is passed, so a failing DoString, DoFile, Require or path lookup
            // throws with Lua's message alone; ToLua runs these calls with a traceback handler.
            var st = lua.PCall(nargs, LuaDLL.LUA_MULTRET, 0);
            if (st != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false) ?? ("(error object is a " + lua.TypeName(lua.Type(-1)) + " value)");
                lua.SetTop(baseTop);
                throw new LuaException(msg);
            }
            int n = lua.GetTop() - baseTop;
            var ret = new object[n];
            for (int i = 0; i < n; i++) ret[i] = ToLua.ToVarObject(L, baseTop + 1 + i);
            lua.SetTop(baseTop);
            return ret;
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.cs")
        {
            byte[] buf = System.Text.Encoding.UTF8.GetBytes(chunk);
            return DoBuffer(buf, chunkName);
        }

        public void LuaDoString(string chunk, string chunkName = "LuaState.cs") { DoString(chunk, chunkName); }

        object[] DoBuffer(byte[] buf, string chunkName)
        {
            if (lua.LoadBuffer(buf, "@" + chunkName) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(msg);
            }
            return PCallTop(0);
        }

        public object[] DoFile(string fileName)
        {
            byte[] buf = LuaFileUtils.Instance.ReadFile(fileName);
            if (buf == null) throw new LuaException(string.Format("cannot open {0}: No such file", fileName));
            string chunk = fileName.EndsWith(".lua") ? fileName : fileName + ".lua";
            return DoBuffer(buf, chunk);
        }

        public object[] Require(string fileName)
        {
            lua.GetGlobal("require");
            lua.PushString(fileName);
            return PCallTop(1);
        }

        public object this[string fullPath]
        {
            get
            {
                lua.RawGetInteger(LuaRegistry.Index, getPathRef);
                lua.PushString(fullPath);
                var r = PCallTop(1);
                return r.Length > 0 ? r[0] : null;
            }
            set
            {
                lua.RawGetInteger(LuaRegistry.Index, setPathRef);
                lua.PushString(fullPath);
                ToLua.Push(L, value);
                PCallTop(2);
            }
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            var f = this[name] as LuaFunction;
            if (f == null && beLogMiss) UnityEngine.Debug.LogWarning("Lua function " + name + " not exists");
            return f;
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            var t = this[name] as LuaTable;
            if (t == null && beLogMiss) UnityEngine.Debug.LogWarning("Lua table " + name + " not exists");
            return t;
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            return lua.GarbageCollector((LuaGC)(int)what, data);
        }

        // Releases the references of LuaFunction/LuaTable objects the C# GC finalized.
        public void Collect()
        {
            int r;
            while (deadRefs.TryDequeue(out r)) lua.Unref(LuaRegistry.Index, r);
        }

        public void Dispose()
        {
            if (lua == null) return;
            var main = L;
            // Closing runs the userdata finalizers, which still need this state's maps.
            lua.Close();
            lua = null;
            var dead = new List<IntPtr>();
            foreach (var p in stateMap) if (p.Value == this) dead.Add(p.Key);
            foreach (var k in dead) stateMap.Remove(k);
            if (mainState == this) mainState = null;
            LuaDLL.Forget(main);
            L = IntPtr.Zero;
            translator = new ObjectTranslator();
        }

        // ---- registration, as the wraps call it ----

        public void BeginModule(string name)
        {
            if (name == null) { lua.PushGlobalTable(); return; }
            lua.PushString(name);
            lua.RawGet(-2);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
        }

        public void EndModule() { lua.Pop(1); }

        // t[key] = value on top, raw (class tables have a __newindex); t at tableIdx (< 0) below the value.
        void RawSetField(int tableIdx, string key)
        {
            lua.PushString(key);
            lua.Insert(-2);
            lua.RawSet(tableIdx - 1);
        }

        static string LuaName(Type t)
        {
            string n = t.Name;
            int i = n.IndexOf('`');
            return i > 0 ? n.Substring(0, i) : n;
        }

        // The class table of t, made (unnamed) if no wrap registered it yet.
        internal int ClassRef(Type t)
        {
            int r;
            if (metaMap.TryGetValue(t, out r)) return r;
            lua.NewTable();
            lua.PushCopy(-1);
            r = lua.Ref(LuaRegistry.Index);
            metaMap[t] = r;
            typeMap[r] = t;
            lua.PushInteger(r); lua.SetField(-2, ".ref");
            lua.NewTable(); lua.SetField(-2, ".get");
            lua.NewTable(); lua.SetField(-2, ".set");
            lua.RawGetInteger(LuaRegistry.Index, indexRef); lua.SetField(-2, "__index");
            lua.RawGetInteger(LuaRegistry.Index, newindexRef); lua.SetField(-2, "__newindex");
            lua.PushCFunction(gcFn); lua.SetField(-2, "__gc");
            PushFunction(L, ToLua.op_ToString); lua.SetField(-2, "__tostring");
            PushFunction(L, Reflector.Equal); lua.SetField(-2, "__eq");
            lua.RawGetInteger(LuaRegistry.Index, smetaRef);
            lua.SetMetaTable(-2);
            lua.Pop(1);
            return r;
        }

        public int GetMetaReference(Type t)
        {
            int r;
            return metaMap.TryGetValue(t, out r) ? r : 0;
        }

        // The class table instances of t get: t's own, else the nearest registered base's,
        // else System.Object's.
        internal int MetaFor(Type t)
        {
            int r;
            for (Type c = t; c != null; c = c.BaseType)
                if (metaMap.TryGetValue(c, out r)) return r;
            return ClassRef(typeof(object));
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            int r = ClassRef(t);
            if (baseType == null && t != typeof(object) && !t.IsInterface) baseType = t.BaseType ?? typeof(object);
            lua.RawGetInteger(LuaRegistry.Index, r);
            if (baseType != null)
            {
                lua.RawGetInteger(LuaRegistry.Index, ClassRef(baseType));
                RawSetField(-2, ".base");
            }
            lua.PushString(name ?? LuaName(t));
            lua.PushCopy(-2);
            lua.RawSet(-4);
            // The instance metatable and the static table, as ToLua leaves them: one table here.
            lua.PushCopy(-1);
        }

        public void EndClass() { lua.Pop(2); }

        public void BeginEnum(Type t)
        {
            int r = ClassRef(t);
            lua.RawGetInteger(LuaRegistry.Index, r);
            lua.PushString(LuaName(t));
            lua.PushCopy(-2);
            lua.RawSet(-4);
        }

        public void EndEnum() { lua.Pop(1); }

        public void BeginStaticLibs(string name)
        {
            lua.PushString(name);
            lua.RawGet(-2);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.NewTable(); lua.SetField(-2, ".get");
                lua.NewTable(); lua.SetField(-2, ".set");
                lua.RawGetInteger(LuaRegistry.Index, smetaRef);
                lua.SetMetaTable(-2);
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
        }

        public void EndStaticLibs() { lua.Pop(1); }

        public void BeginPreLoad()
        {
            lua.GetGlobal("package");
            lua.GetField(-1, "preload");
            lua.Remove(-2);
        }

        public void EndPreLoad() { lua.Pop(1); }

        // Into the table being registered (module, class, enum, static lib or package.preload).
        public void RegFunction(string name, LuaCSFunction func)
        {
            PushFunction(L, func);
            RawSetField(-2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) RegAccessor(".get", name, get);
            if (set != null) RegAccessor(".set", name, set);
        }

        void RegAccessor(string kind, string name, LuaCSFunction f)
        {
            lua.PushString(kind);
            lua.RawGet(-2);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushCopy(-1);
                RawSetField(-3, kind);
            }
            PushFunction(L, f);
            RawSetField(-2, name);
            lua.Pop(1);
        }

        public void RegConstant(string name, double d)
        {
            LuaDLL.lua_pushnumber(L, d);
            RawSetField(-2, name);
        }
    }
}
