/*
 * Exception that carries a numeric error code alongside its message.
 */
using System;

namespace LuaFramework
{
    public class LuaLoadException : Exception
    {
        public readonly int code;
        public LuaLoadException(int code, string msg) : base(msg)
        {
            this.code = code;
        }
    }
}
