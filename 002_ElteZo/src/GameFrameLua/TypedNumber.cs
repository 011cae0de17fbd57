/*
 * Carries a number from Lua together with a type tag, so that C# can receive it as the intended
 * numeric type. getVal casts the stored double by tag to int, long, float, double or short, and
 * the integer casts truncate toward zero: T_INT with 3.9 gives 3, and with -3.9 gives -3. Any
 * other tag throws NotSupportedException.
 */
using System;
using UnityEngine;
using ElteZo;
using LuaInterface;
using LuaFramework;
namespace GameFrameLua
{
    public class TypedNumber
    {
        public const int T_INT = 0;
        public const int T_LONG = 1;
        public const int T_FLOAT = 2;
        public const int T_DOUBLE = 3;
        public const int T_SHORT = 4;
           
        int _type;
        double _val;
        public TypedNumber(int type,double val)
        {
            _type = type;
            _val = val;
        }
        public object getVal()
        {
            switch(_type)
            {
                case T_INT:return (int)_val;
                case T_LONG:return (long)_val;
                case T_FLOAT:return (float)_val;
                case T_DOUBLE:return (double)_val;
                case T_SHORT:return (short)_val;                                        
            }
            throw new System.NotSupportedException();
        }
    }
}
