// Stand-in for UnityEngine's Debug (no Unity here): each message goes to the console (stdout) with
// its level and to Application.logMessageReceived(Threaded), with a stack trace unless
// Application.stackTraceLogType is None.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public enum StackTraceLogType
    {
        None = 0,
        ScriptOnly = 1,
        Full = 2,
    }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        // The context object selects it in Unity's editor; here only the message counts.
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }

        public static void LogException(Exception exception)
        {
            string condition = exception.GetType().Name + ": " + exception.Message;
            string stackTrace = Application.stackTraceLogType == StackTraceLogType.None ? "" : (exception.StackTrace ?? "");
            Emit(LogType.Exception, condition, stackTrace);
        }

        // Unity pauses the editor here; outside the editor it does nothing, and there is no editor here.
        public static void Break() { }

        static void Write(LogType type, object message)
        {
            string condition = message == null ? "Null" : message.ToString();
            string stackTrace = Application.stackTraceLogType == StackTraceLogType.None ? "" : new StackTrace(2, true).ToString();
            Emit(type, condition, stackTrace);
        }

        static readonly object s_ConsoleLock = new object();

        static void Emit(LogType type, string condition, string stackTrace)
        {
            lock (s_ConsoleLock)
            {
                Console.Out.WriteLine("[" + type + "] " + condition);
                if (type == LogType.Exception && stackTrace.Length > 0) Console.Out.WriteLine(stackTrace);
            }
            Application.RaiseLogMessage(condition, stackTrace, type);
        }
    }
}
