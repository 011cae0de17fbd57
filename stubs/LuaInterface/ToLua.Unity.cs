// Replaces ToLua's C# runtime on KeraLua: Unity value types in Lua. Vector2/3/4, Quaternion and
// Color travel as plain tables {x=,y=,z=(,w=)} / {r=,g=,b=,a=}; LayerMask as its int value.
using System;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static ToLua()
        {
            Reg("x", "y", null, null, o => { var v = (Vector2)o; return new float[] { v.x, v.y }; }, f => new Vector2(f[0], f[1]));
            Reg("x", "y", "z", null, o => { var v = (Vector3)o; return new float[] { v.x, v.y, v.z }; }, f => new Vector3(f[0], f[1], f[2]));
            Reg("x", "y", "z", "w", o => { var v = (Vector4)o; return new float[] { v.x, v.y, v.z, v.w }; }, f => new Vector4(f[0], f[1], f[2], f[3]));
            Reg("x", "y", "z", "w", o => { var v = (Quaternion)o; return new float[] { v.x, v.y, v.z, v.w }; }, f => new Quaternion(f[0], f[1], f[2], f[3]));
            Reg("r", "g", "b", "a", o => { var v = (Color)o; return new float[] { v.r, v.g, v.b, v.a }; }, f => new Color(f[0], f[1], f[2], f[3]));
        }

        static void Reg<T>(string k1, string k2, string k3, string k4, Func<object, float[]> parts, Func<float[], T> make)
        {
            string[] keys = k3 == null ? new[] { k1, k2 } : k4 == null ? new[] { k1, k2, k3 } : new[] { k1, k2, k3, k4 };
            valuePushers[typeof(T)] = (L, o) =>
            {
                var l = LuaDLL.S(L);
                float[] f = parts(o);
                // The table gets no metatable, so unlike in ToLua, where a pushed Vector3,
                // Quaternion or Color is a table of its Lua-side class with methods and operators
                // such as +, these tables carry only their fields.
                l.CreateTable(0, keys.Length);
                for (int i = 0; i < keys.Length; i++) { LuaDLL.lua_pushnumber(L, f[i]); l.SetField(-2, keys[i]); }
            };
            valueReaders[typeof(T)] = (L, idx) =>
            {
                var l = LuaDLL.S(L);
                idx = l.AbsIndex(idx);
                var f = new float[4];
                if (typeof(T) == typeof(Color)) f[3] = 1f;
                for (int i = 0; i < keys.Length; i++)
                {
                    l.PushString(keys[i]);
                    if (l.RawGet(idx) == LuaType.Number) f[i] = (float)l.ToNumber(-1);
                    l.Pop(1);
                }
                return make(f);
            };
        }

        static T Read<T>(IntPtr L, int idx)
        {
            object v;
            if (LuaDLL.S(L).Type(idx) == LuaType.Table) return (T)valueReaders[typeof(T)](L, idx);
            if (TryGet(L, idx, typeof(T), out v) && v != null) return (T)v;
            return default(T);
        }

        public static void Push(IntPtr L, Vector2 v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Vector3 v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Vector4 v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Quaternion v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Color v) { Push(L, (object)v); }
        public static void PushLayerMask(IntPtr L, LayerMask m) { LuaDLL.S(L).PushInteger(m.value); }

        public static Vector2 ToVector2(IntPtr L, int idx) { return Read<Vector2>(L, idx); }
        public static Vector3 ToVector3(IntPtr L, int idx) { return Read<Vector3>(L, idx); }
        public static Vector4 ToVector4(IntPtr L, int idx) { return Read<Vector4>(L, idx); }
        public static Quaternion ToQuaternion(IntPtr L, int idx) { return Read<Quaternion>(L, idx); }
        public static Color ToColor(IntPtr L, int idx) { return Read<Color>(L, idx); }
        public static LayerMask ToLayerMask(IntPtr L, int idx) { return (int)LuaDLL.lua_tonumber(L, idx); }

        public static Vector2 CheckVector2(IntPtr L, int idx) { return (Vector2)CheckObject(L, idx, typeof(Vector2)); }
        public static Vector3 CheckVector3(IntPtr L, int idx) { return (Vector3)CheckObject(L, idx, typeof(Vector3)); }
        public static Quaternion CheckQuaternion(IntPtr L, int idx) { return (Quaternion)CheckObject(L, idx, typeof(Quaternion)); }
        public static Color CheckColor(IntPtr L, int idx) { return (Color)CheckObject(L, idx, typeof(Color)); }
    }
}
