// Stand-in for UnityEngine's Input (no Unity here): input is state that the host or a test sets
// (SetKeyDown/SetKeyUp, SetMouseButtonDown/Up, mousePosition, SetAxis, SetTouches, gyro). The
// "Down"/"Up" states last for the current frame: Engine calls Input.EndFrame() at the end of each
// frame, which clears them and moves touches on (Began/Moved become Stationary, Ended/Canceled go).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        // Set by the host; straight down when the device lies flat.
        public Vector3 gravity { get; set; } = new Vector3(0f, 0f, -1f);
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly Gyroscope s_Gyro = new Gyroscope();

        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool touchPressureSupported { get; set; }
        public static Gyroscope gyro { get { return s_Gyro; } }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }

        // Mouse buttons are the keys Mouse0, Mouse1, ... as in Unity.
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        public static float GetAxis(string axisName)
        {
            float v;
            return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static Touch[] touches { get { return s_Touches.ToArray(); } }

        // ---- for the host and tests ----

        // Pressed this frame: held from now on, GetKeyDown true until the frame ends.
        public static void SetKeyDown(KeyCode key) { if (s_Held.Add(key)) s_Down.Add(key); }
        // Released this frame: no longer held, GetKeyUp true until the frame ends.
        public static void SetKeyUp(KeyCode key) { if (s_Held.Remove(key)) s_Up.Add(key); }
        public static void SetMouseButtonDown(int button) { SetKeyDown(KeyCode.Mouse0 + button); }
        public static void SetMouseButtonUp(int button) { SetKeyUp(KeyCode.Mouse0 + button); }
        // Kept until set again ("Mouse X", "Mouse ScrollWheel", ...).
        public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }
        // The touches of this frame, replacing the previous ones.
        public static void SetTouches(params Touch[] touches) { s_Touches.Clear(); s_Touches.AddRange(touches); }

        // End of a frame (called by Engine.Step).
        public static void EndFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            for (int i = s_Touches.Count - 1; i >= 0; i--)
            {
                Touch t = s_Touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { s_Touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                s_Touches[i] = t;
            }
        }

        // No key, button, axis or touch; mouse at (0, 0) (for tests).
        public static void Reset()
        {
            s_Held.Clear(); s_Down.Clear(); s_Up.Clear(); s_Axes.Clear(); s_Touches.Clear();
            mousePosition = Vector3.zero;
            multiTouchEnabled = true;
            touchPressureSupported = false;
            s_Gyro.enabled = false;
            s_Gyro.gravity = new Vector3(0f, 0f, -1f);
        }
    }
}
