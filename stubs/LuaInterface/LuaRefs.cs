// Replaces ToLua's C# runtime on KeraLua: C# handles on Lua values held in the registry
// (LuaFunction, LuaTable, LuaDictTable, LuaThread). Calls from C# into Lua are protected;
// a Lua error comes back as a LuaException with Lua's message ("chunk:line: ...").
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;
        public string name;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        ~LuaBaseRef()
        {
            // The state unrefs it in LuaState.Collect, on its own thread.
            if (reference > 0 && luaState != null && luaState.L != IntPtr.Zero) luaState.deadRefs.Enqueue(reference);
        }

        public LuaState GetLuaState() { return luaState; }
        public int GetReference() { return reference; }
        public bool IsAlive { get { return reference > 0 && luaState != null && luaState.L != IntPtr.Zero; } }

        internal void PushRef(IntPtr L)
        {
            if (!IsAlive) { LuaDLL.S(L).PushNil(); return; }
            LuaDLL.S(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        internal Lua lua { get { return luaState.lua; } }

        public virtual void Dispose()
        {
            if (IsAlive) lua.Unref(LuaRegistry.Index, reference);
            reference = -1;
            GC.SuppressFinalize(this);
        }

        public override bool Equals(object o)
        {
            var r = o as LuaBaseRef;
            if (r == null || !IsAlive || !r.IsAlive) return ReferenceEquals(this, o);
            PushRef(luaState.L);
            r.PushRef(luaState.L);
            bool eq = lua.RawEqual(-1, -2);
            lua.Pop(2);
            return eq;
        }

        public override int GetHashCode() { return reference; }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> calls = new Stack<int>();
        internal int resultPos;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        public void BeginPCall()
        {
            calls.Push(lua.GetTop());
            PushRef(L);
        }

        public void Push(object o) { ToLua.Push(L, o); }
        public void Push(string s) { LuaDLL.lua_pushstring(L, s); }
        public void Push(double d) { LuaDLL.lua_pushnumber(L, d); }
        public void Push(int n) { lua.PushInteger(n); }
        public void Push(bool b) { lua.PushBoolean(b); }
        public void Push(LuaBaseRef r) { ToLua.Push(L, r); }
        public void PushGeneric<T>(T o) { ToLua.PushGeneric(L, o); }

        public void PushArgs(object[] args)
        {
            if (args == null) return;
            for (int i = 0; i < args.Length; i++) ToLua.Push(L, args[i]);
        }

        // Calls with what was pushed since BeginPCall; results stay on the stack until EndPCall.
        public void PCall()
        {
            int baseTop = calls.Peek();
            int nargs = lua.GetTop() - baseTop - 1;
            // Passes 0 as the message handler, so the LuaException carries Lua's bare message with
            // no stack traceback; ToLua's BeginPCall pushes a traceback handler first, and its
            // errors include that traceback.
            if (lua.PCall(nargs, LuaDLL.LUA_MULTRET, 0) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false) ?? "(error object is not a string)";
                lua.SetTop(baseTop);
                calls.Pop();
                throw new LuaException(msg);
            }
            resultPos = baseTop + 1;
        }

        public void EndPCall()
        {
            if (calls.Count > 0) lua.SetTop(calls.Pop());
        }

        int NextResult() { return resultPos++; }

        public object CheckVariant() { return ToLua.ToVarObject(L, NextResult()); }
        public double CheckNumber() { return LuaDLL.luaL_checknumber(L, NextResult()); }
        public bool CheckBoolean() { return LuaDLL.luaL_checkboolean(L, NextResult()); }
        public string CheckString() { return ToLua.CheckString(L, NextResult()); }
        public LuaTable CheckLuaTable() { return ToLua.CheckLuaTable(L, NextResult()); }
        public LuaFunction CheckLuaFunction() { return ToLua.CheckLuaFunction(L, NextResult()); }
        public LuaThread CheckLuaThread() { return ToLua.CheckLuaThread(L, NextResult()); }
        public object CheckObject(Type t) { return ToLua.CheckObject(L, NextResult(), t); }

        public object[] Call(params object[] args)
        {
            BeginPCall();
            PushArgs(args);
            PCall();
            int n = lua.GetTop() - resultPos + 1;
            var ret = new object[n];
            for (int i = 0; i < n; i++) ret[i] = ToLua.ToVarObject(L, resultPos + i);
            EndPCall();
            return ret;
        }

        public void CallEx1(object arg) { Call(arg); }
        public object[] CallREx1(object arg) { return Call(arg); }

        public R Invoke<R>() { return Result<R>(Call()); }
        public R Invoke<T1, R>(T1 a1) { return Result<R>(Call(a1)); }
        public R Invoke<T1, T2, R>(T1 a1, T2 a2) { return Result<R>(Call(a1, a2)); }
        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3) { return Result<R>(Call(a1, a2, a3)); }

        static R Result<R>(object[] r)
        {
            object v = r.Length > 0 ? r[0] : null;
            if (v == null) return default(R);
            if (v is R) return (R)v;
            return (R)Convert.ChangeType(v, typeof(R));
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        object Get(object key)
        {
            lua.RawGetInteger(LuaRegistry.Index, luaState.getRef);
            PushRef(L);
            ToLua.Push(L, key);
            object[] r = luaState.PCallTop(2);
            return r.Length > 0 ? r[0] : null;
        }

        void Set(object key, object value)
        {
            lua.RawGetInteger(LuaRegistry.Index, luaState.setRef);
            PushRef(L);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            luaState.PCallTop(3);
        }

        public object this[string key] { get { return Get(key); } set { Set(key, value); } }
        public object this[int key] { get { return Get(key); } set { Set(key, value); } }

        public T RawGet<K, T>(K key)
        {
            PushRef(L);
            ToLua.Push(L, key);
            lua.RawGet(-2);
            object v = ToLua.ToVarObject(L, -1);
            lua.Pop(2);
            return v == null ? default(T) : (T)v;
        }

        public void RawSet<K, T>(K key, T value)
        {
            PushRef(L);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public T GetTable<T>(string key) { return (T)Get(key); }

        public LuaFunction GetLuaFunction(string key) { return Get(key) as LuaFunction; }

        public int Length
        {
            get
            {
                PushRef(L);
                int n = (int)lua.RawLen(-1);
                lua.Pop(1);
                return n;
            }
        }

        public object[] ToArray()
        {
            PushRef(L);
            int n = (int)lua.RawLen(-1);
            var r = new object[n];
            for (int i = 0; i < n; i++)
            {
                lua.RawGetInteger(-1, i + 1);
                r[i] = ToLua.ToVarObject(L, -1);
                lua.Pop(1);
            }
            lua.Pop(1);
            return r;
        }

        // t[name] = {} (raw).
        public void AddTable(string name)
        {
            PushRef(L);
            lua.PushString(name);
            lua.NewTable();
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public LuaDictTable ToDictTable() { return new LuaDictTable(this); }

        public override string ToString() { return "table:" + reference; }
    }

    // The pairs of a table, as DictionaryEntry (keys and values as ToVarObject gives them).
    public class LuaDictTable : IEnumerable, IDisposable
    {
        readonly List<DictionaryEntry> entries = new List<DictionaryEntry>();
        LuaTable table;

        public LuaDictTable(LuaTable table)
        {
            this.table = table;
            IntPtr L = table.GetLuaState().L;
            var l = LuaDLL.S(L);
            l.RawGetInteger(LuaRegistry.Index, table.GetReference());
            l.PushNil();
            while (l.Next(-2))
            {
                entries.Add(new DictionaryEntry(ToLua.ToVarObject(L, -2), ToLua.ToVarObject(L, -1)));
                l.Pop(1);
            }
            l.Pop(1);
        }

        public int Count { get { return entries.Count; } }
        public IEnumerator GetEnumerator() { return entries.GetEnumerator(); }
        public void Dispose() { entries.Clear(); table = null; }
    }

    public class LuaThread : LuaBaseRef
    {
        public LuaThread(int reference, LuaState state) : base(reference, state) { }
    }
}
