// Stand-in for UnityEngine.Time (no Unity here): the clock of Engine's frames. Every frame lasts Engine.frameTime
// (1/30 s unless set); realtimeSinceStartup is the larger of the frames' unscaled time and the wall clock since
// the start (or Engine.Reset), so waits on real time move on with the frames and never stall.
using System.Diagnostics;

namespace UnityEngine
{
    public class Time
    {
        internal static double s_Time, s_UnscaledTime;
        internal static int s_FrameCount;
        internal static float s_TimeScale = 1f;
        internal static Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get { return (float)s_Time; } }
        public static float unscaledTime { get { return (float)s_UnscaledTime; } }
        public static float deltaTime { get { return Engine.frameTime * s_TimeScale; } }
        public static float unscaledDeltaTime { get { return Engine.frameTime; } }
        public static float realtimeSinceStartup
        {
            get { double wall = s_Clock.Elapsed.TotalSeconds; return (float)(wall > s_UnscaledTime ? wall : s_UnscaledTime); }
        }
        public static int frameCount { get { return s_FrameCount; } }
        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }
        // Sets the fixed length of the frames; 0 (off in Unity) goes back to the default 1/30 s.
        public static float captureDeltaTime { get { return Engine.frameTime; } set { Engine.frameTime = value > 0f ? value : 1f / 30f; } }
    }
}
