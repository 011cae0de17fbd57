using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// Lowers Application.targetFrameRate while nobody touches the screen and raises it again on
    /// input, or for a while on request (an animation, a loading screen).
    /// </summary>
    public class AutoFrameRate : MonoBehaviour
    {
        private static AutoFrameRate _instance;

        private int _defaultFrameRate = -1;
        private int _lowFrameRate = 30;
        private int _highFrameRate = 60;
        private float _idleTime = 10f;
        private bool _running;
        private float _lastInputTime;
        // 到这个时间之前保持指定帧率
        private float _holdUntil;
        private int _holdFrameRate;

        public static AutoFrameRate GetInstance()
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("AutoFrameRate");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<AutoFrameRate>();
            }
            return _instance;
        }

        void Awake()
        {
            _defaultFrameRate = Application.targetFrameRate;
        }

        /// <summary>
        /// After idleTime seconds without input the rate drops to lowRate; input brings back
        /// highRate. Starts the watching.
        /// </summary>
        public void SetAutoFrameRate(int lowRate, int highRate, float idleTime)
        {
            _lowFrameRate = lowRate;
            _highFrameRate = highRate;
            _idleTime = idleTime;
            StartUpdate(true);
        }

        public void StartUpdate(bool start)
        {
            _running = start;
            if (start)
            {
                _lastInputTime = Time.realtimeSinceStartup;
                Application.targetFrameRate = _highFrameRate;
            }
        }

        /// <summary>
        /// Stops the watching and puts back the frame rate there was before.
        /// </summary>
        public void StopAndSetDefault()
        {
            _running = false;
            _holdUntil = 0;
            Application.targetFrameRate = _defaultFrameRate;
        }

        /// <summary>
        /// The high rate for the next seconds, input or not.
        /// </summary>
        public void SetHighFrameRate(float seconds)
        {
            SetFrameRate(_highFrameRate, seconds);
        }

        public void SetFrameRate(int frameRate, float seconds)
        {
            _holdFrameRate = frameRate;
            _holdUntil = Time.realtimeSinceStartup + seconds;
            Application.targetFrameRate = frameRate;
        }

        void Update()
        {
            float now = Time.realtimeSinceStartup;
            if (now < _holdUntil)
            {
                Application.targetFrameRate = _holdFrameRate;
                return;
            }
            if (!_running)
            {
                return;
            }
            if (Input.touchCount > 0 || Input.GetMouseButton(0))
            {
                _lastInputTime = now;
            }
            Application.targetFrameRate = now - _lastInputTime > _idleTime ? _lowFrameRate : _highFrameRate;
        }

        void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
