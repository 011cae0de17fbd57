// Replaces ToLua's C# runtime on KeraLua (Lua 5.4): the LuaDLL surface the wraps call, over KeraLua.Lua.
// No native call here may raise a Lua error (a longjmp across managed frames is not supported on
// .NET): C# signals errors by returning a marker that the Lua-side wrapper of each C# function raises.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public static class LuaDLL
    {
        public const int LUA_YIELD = 1;
        public const int LUA_MULTRET = -1;
        /// <summary>
        /// Lua 5.4's registry pseudo-index, unlike the -10000 of the Lua 5.1 API that ToLua's
        /// LuaJIT build follows.
        /// </summary>
        public static readonly int LUA_REGISTRYINDEX = -1001000;

        static readonly Dictionary<IntPtr, Lua> states = new Dictionary<IntPtr, Lua>();

        // KeraLua's wrapper for a state or thread pointer, UTF-8 strings.
        internal static Lua S(IntPtr L)
        {
            Lua l;
            if (!states.TryGetValue(L, out l))
            {
                l = Lua.FromIntPtr(L);
                l.Encoding = Encoding.UTF8;
                states[L] = l;
            }
            return l;
        }

        internal static void Register(Lua l) { l.Encoding = Encoding.UTF8; states[l.Handle] = l; }
        internal static void Forget(IntPtr mainL)
        {
            var dead = new List<IntPtr>();
            foreach (var p in states) if (p.Key == mainL || p.Value.MainThread.Handle == mainL) dead.Add(p.Key);
            foreach (var k in dead) states.Remove(k);
        }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
        public static void lua_settop(IntPtr L, int top) { S(L).SetTop(top); }
        public static void lua_pop(IntPtr L, int n) { S(L).Pop(n); }
        public static void lua_pushnil(IntPtr L) { S(L).PushNil(); }
        public static void lua_pushvalue(IntPtr L, int idx) { S(L).PushCopy(idx); }

        // Integral values go in as Lua integers so that they print and concatenate as ToLua's
        // LuaJIT printed them ("3", not "3.0").
        public static void lua_pushnumber(IntPtr L, double n)
        {
            if (Math.Floor(n) == n && n >= -9.2e18 && n <= 9.2e18) S(L).PushInteger((long)n);
            else S(L).PushNumber(n);
        }
        public static void lua_pushinteger(IntPtr L, long n) { S(L).PushInteger(n); }
        public static void lua_pushboolean(IntPtr L, bool b) { S(L).PushBoolean(b); }
        public static void lua_pushboolean(IntPtr L, int b) { S(L).PushBoolean(b != 0); }
        public static void lua_pushstring(IntPtr L, string s) { if (s == null) S(L).PushNil(); else S(L).PushString(s); }
        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }
        public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }
        public static int lua_isuserdata(IntPtr L, int idx) { return S(L).IsUserData(idx) ? 1 : 0; }
        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)(int)S(L).Type(idx); }
        public static IntPtr lua_newthread(IntPtr L) { return S(L).NewThread().Handle; }

        public static int lua_resume(IntPtr L, int narg)
        {
            int nres;
            // Lua 5.4's resume takes a from-thread and also returns the result count through nres;
            // here null is passed and the count is dropped, so only the status comes back, though
            // the results are the top nres values of the thread's stack.
            var st = S(L).Resume(null, narg, out nres);
            return (int)st;
        }

        public static int luaL_ref(IntPtr L, int t) { return S(L).Ref((LuaRegistry)t); }
        public static void luaL_unref(IntPtr L, int t, int r) { S(L).Unref((LuaRegistry)t, r); }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            var l = S(L);
            if (!l.IsNumber(idx)) throw ArgError(L, idx, "number");
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (S(L).Type(idx) != LuaType.Boolean) throw ArgError(L, idx, "boolean");
            return S(L).ToBoolean(idx);
        }

        internal static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            // Lua's own luaL_argerror also names the called function ("bad argument #1 to 'f'
            // (number expected, got nil)"); this message leaves the function out, and for a
            // userdata that holds a C# object it names that object's C# type.
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, luaL_typename(L, idx)), null, 2);
        }

        public static string luaL_typename(IntPtr L, int idx)
        {
            var l = S(L);
            if (l.Type(idx) == LuaType.UserData)
            {
                object o = ToLua.ToObject(L, idx);
                if (o != null) return o.GetType().FullName;
            }
            return l.TypeName(l.Type(idx));
        }

        // Raises msg as a Lua error at the calling Lua line: leaves the error marker on the stack.
        public static int luaL_throw(IntPtr L, string msg) { return LuaState.PushError(L, msg, 2); }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return toluaL_exception(L, e, null, null);
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            var le = e as LuaException;
            string text = string.IsNullOrEmpty(msg) ? e.Message : msg + " " + e.Message;
            if (le == null) text = e.GetType().Name + ": " + text;
            return LuaState.PushError(L, text, le != null ? le.level : 2);
        }

        public static void tolua_pushint64(IntPtr L, long n) { S(L).PushInteger(n); }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            var l = S(L);
            if (l.IsInteger(idx)) return l.ToInteger(idx);
            if (l.IsNumber(idx)) return (long)l.ToNumber(idx);
            if (l.Type(idx) == LuaType.String)
            {
                long v;
                if (long.TryParse(l.ToString(idx, false), out v)) return v;
            }
            throw ArgError(L, idx, "int64");
        }

        // The native C modules (pbc, pb, luasocket) are not here: each opens an empty module.
        public static int luaopen_protobuf_c(IntPtr L) { return OpenMissing(L, "protobuf.c"); }
        public static int luaopen_pb(IntPtr L) { return OpenMissing(L, "pb"); }
        public static int luaopen_socket_core(IntPtr L) { return OpenMissing(L, "socket.core"); }
        public static int luaopen_mime_core(IntPtr L) { return OpenMissing(L, "mime.core"); }

        static int OpenMissing(IntPtr L, string name)
        {
            UnityEngine.Debug.LogWarning("lua native module '" + name + "' is not available here: it opens as an empty table");
            var l = S(L);
            l.GetField(LuaRegistry.Index, "_LOADED");
            l.GetField(-1, name);
            if (l.Type(-1) != LuaType.Table)
            {
                l.Pop(1);
                l.NewTable();
                l.PushCopy(-1);
                l.SetField(-3, name);
            }
            l.Remove(-2);
            return 1;
        }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0, LUA_GCRESTART = 1, LUA_GCCOLLECT = 2, LUA_GCCOUNT = 3, LUA_GCCOUNTB = 4, LUA_GCSTEP = 5,
    }
}
