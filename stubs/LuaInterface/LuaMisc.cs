// Replaces ToLua's C# runtime on KeraLua: the small types the wraps and the game use
// (LuaException, attributes, EventObject/EventOp, LuaByteBuffer, LuaLooper,
// LuaConstructor/LuaField/LuaMethod reflection handles).
using System;
using System.Reflection;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        // The Lua error level the message is raised at when it goes back into Lua: 0 keeps the
        // message (it already names chunk:line), 2 prefixes the calling Lua line.
        internal int level;

        public LuaException(string msg, Exception e = null, int level = 0) : base(msg, e) { this.level = level; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute { }

    public enum EventOp { None = 0, Add = 1, Sub = 2 }

    // What an event's getter hands Lua; `obj.evt = obj.evt + f` comes back to the setter with op and func.
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t) { type = t; }

        public override string ToString() { return "event " + type.Name; }
    }

    // Bytes that go to Lua as a string.
    public class LuaByteBuffer
    {
        public byte[] buffer;
        public int Length { get { return buffer == null ? 0 : buffer.Length; } }

        public LuaByteBuffer() { }
        public LuaByteBuffer(byte[] buf) { buffer = buf; }
        public LuaByteBuffer(byte[] buf, int len) { Set(buf, 0, len); }

        public static implicit operator LuaByteBuffer(System.IO.MemoryStream stream)
        {
            return stream == null ? null : new LuaByteBuffer(stream.ToArray());
        }

        public void Set(byte[] buf, int offset, int len)
        {
            buffer = new byte[len];
            Array.Copy(buf, offset, buffer, 0, len);
        }
    }

    // ToLua's frame driver; nothing here drives it (LuaState.Collect is called by the game).
    public class LuaLooper
    {
        public LuaState luaState;
    }

    public class LuaConstructor
    {
        ConstructorInfo ctor;
        public LuaConstructor(ConstructorInfo ctor) { this.ctor = ctor; }

        // Arguments after the constructor object itself (slot 1).
        public int Call(IntPtr L)
        {
            object o = ctor.Invoke(Reflector.ReadArgs(L, 2, ctor.GetParameters()));
            ToLua.Push(L, o);
            return 1;
        }

        public void Destroy() { ctor = null; }
    }

    public class LuaMethod
    {
        MethodInfo method;
        public LuaMethod(MethodInfo m) { method = m; }

        // Slot 1 is the method object; then the target for instance methods, then the arguments.
        public int Call(IntPtr L)
        {
            object target = null;
            int pos = 2;
            if (!method.IsStatic) { target = ToLua.ToObject(L, 2); pos = 3; }
            ParameterInfo[] ps = method.GetParameters();
            object[] args = Reflector.ReadArgs(L, pos, ps);
            object r = method.Invoke(target, args);
            int n = 0;
            if (method.ReturnType != typeof(void)) { ToLua.Push(L, r); n++; }
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef) { ToLua.Push(L, args[i]); n++; }
            return n;
        }

        public void Destroy() { method = null; }
    }

    public class LuaField
    {
        FieldInfo field;
        PropertyInfo property;
        public LuaField(FieldInfo f) { field = f; }
        public LuaField(PropertyInfo p) { property = p; }

        // Slot 1 is the field object, slot 2 the target (nil for statics), slot 3 the value.
        public int Get(IntPtr L)
        {
            object target = ToLua.ToObject(L, 2);
            ToLua.Push(L, field != null ? field.GetValue(target) : property.GetValue(target, null));
            return 1;
        }

        public int Set(IntPtr L)
        {
            object target = ToLua.ToObject(L, 2);
            Type t = field != null ? field.FieldType : property.PropertyType;
            object v = ToLua.CheckObject(L, 3, t);
            if (field != null) field.SetValue(target, v); else property.SetValue(target, v, null);
            return 0;
        }
    }
}
