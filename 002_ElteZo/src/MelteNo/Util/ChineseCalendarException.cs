/*
 * Exception subclass that only passes a message to its base.
 */
using System;
using MelteNo.Util;

namespace MelteNo.Util
{
    public class ChineseCalendarException : Exception
    {
        public ChineseCalendarException(string msg) : base(msg) { }
    }

}
