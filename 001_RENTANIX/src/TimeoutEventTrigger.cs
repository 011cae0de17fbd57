/*
 * Fires onTimeout once, _time seconds after the countdown starts, through MonoBehaviour.Invoke on
 * TimeoutHandler. With autoStart on, the countdown restarts each time the component is enabled and
 * each time time is assigned. Run restarts the countdown by hand and Clear cancels it. A _time of
 * zero or less never schedules the timeout.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace RENTANIX
{
    /// <summary>
    /// 超时触发
    /// </summary>
    public class TimeoutEventTrigger : MonoBehaviour
    {
        /// <summary>
        /// 延迟时间
        /// </summary>
        [SerializeField]
        private float _time;
        [SerializeField]
        bool autoStart = true;
        //时间结束
        [SerializeField]
        public UEvent onTimeout = new UEvent();
        void OnEnable()
        {
            if (autoStart)
            {
                Run();
            }
        }
        /// <summary>
        /// 时间设置
        /// </summary>
        public float time
        {
            get { return _time; }
            // Setting time always cancels any pending countdown. With autoStart off, the new value
            // takes effect only when Run is next called.
            set
            {
                _time = value;
                CancelInvoke("TimeoutHandler");
                if (autoStart)
                {
                    Run();
                }
            }
        }
        /// <summary>
        /// 启动
        /// </summary>
        public void Run()
        {
            CancelInvoke("TimeoutHandler");
            if (_time > 0)
            {
                Invoke("TimeoutHandler", _time);
            }
        }
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            CancelInvoke("TimeoutHandler");
        }
        /// <summary>
        /// 计时器超时
        /// </summary>
        private void TimeoutHandler()
        {
            CancelInvoke("TimeoutHandler");
            onTimeout.Invoke();
        }
    }
}
