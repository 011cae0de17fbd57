/*
 * Static application helpers: StoragePath passes through to GameEnvironment, and Quit logs the
 * exit code, then passes it to QuitHandle when one is registered or otherwise calls
 * Application.Quit.
 */
using System;
using FramePlugins;
using UnityEngine;

namespace ElteZo
{
    public class FrameApplication : QuaveTor
    {
        public static Action<int> QuitHandle;

        public static string StoragePath => GameEnvironment.StoragePath;

        public static void ResetStorePath()
        {
            GameEnvironment.ResetStorePath();
        }

        public static void Quit(int code)
        {
            Diagnostic.Log("FrameApplication.ForceExit:" + code);
            if (QuitHandle != null)
                QuitHandle(code);
            else
            {
                Application.Quit();
            }
        }
    }
}
