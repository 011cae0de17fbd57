/*
 * Internal list of target platforms: Android, iOS, Win32 and the editor.
 */
using UnityEngine;

namespace MelteNo.Util
{
    internal enum Platform
    {
        Android,
        IOS,
        Win32,
        Editor
    }
}
