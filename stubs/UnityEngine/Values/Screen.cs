// Stand-in for UnityEngine's Screen (no Unity here): a window size that the host or a test sets
// (default 1280x720), plus the orientation, safe area and resolution the code reads.
using System;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
        Landscape = 3,
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    [Serializable]
    public struct Resolution
    {
        public int width;
        public int height;
        public int refreshRate;

        public Resolution(int width, int height, int refreshRate) { this.width = width; this.height = height; this.refreshRate = refreshRate; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Screen
    {
        static Resolution? s_CurrentResolution;
        static Rect? s_SafeArea;
        static ScreenOrientation? s_Orientation;

        // Settable here (read-only in Unity) so that the host or a test can size the screen.
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 96f;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        // The display's resolution: follows the screen size unless the host sets it.
        public static Resolution currentResolution
        {
            get { return s_CurrentResolution ?? new Resolution(width, height, 60); }
            set { s_CurrentResolution = value; }
        }

        // The whole screen unless the host sets a smaller area (a notch).
        public static Rect safeArea
        {
            get { return s_SafeArea ?? new Rect(0f, 0f, width, height); }
            set { s_SafeArea = value; }
        }

        // Mobile platforms start in LandscapeLeft; elsewhere the orientation is Unknown unless set.
        public static ScreenOrientation orientation
        {
            get { return s_Orientation ?? (Application.isMobilePlatform ? ScreenOrientation.LandscapeLeft : ScreenOrientation.Unknown); }
            set { s_Orientation = value; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        // Back to the defaults (for tests).
        public static void Reset()
        {
            width = 1280; height = 720; dpi = 96f; fullScreen = false; sleepTimeout = SleepTimeout.SystemSetting;
            s_CurrentResolution = null; s_SafeArea = null; s_Orientation = null;
        }
    }
}
