/*
 * Hides the object through ShowHideTool once _time seconds have passed, scheduled with Invoke from
 * Start or from the time setter. On re-enable, it closes at once if the real time elapsed since
 * the start already exceeds the timeout.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENTANIX
{
    /// <summary>
    /// 超出多长时间自动关闭窗口
    /// </summary>
    public class TimeOutCloseComponent : MonoBehaviour
    {
        [SerializeField]
        float _time;

        float _startTime;
        void Start()
        {
            CancelInvoke("Close");
            Invoke("Close", _time);
            // realtimeSinceStartup ignores Time.timeScale, while Invoke runs on scaled time.
            _startTime = Time.realtimeSinceStartup;
        }

        void OnEnable()
        {
            // A _startTime of 0 means no countdown is active; Close and CancelClose both reset it.
            if (_startTime > 0)
            {
                if (Time.realtimeSinceStartup - _startTime > _time)
                {
                    Close();
                }
            }
        }

        public float time { get { return _time; } set { _time = value;
                CancelInvoke("Close");
                // A time of 0 or less only cancels the pending close and leaves _startTime
                // unchanged.
                if (_time > 0)
                {
                    Invoke("Close", _time);
                    _startTime = Time.realtimeSinceStartup;
                }
            }
        }
        public void CancelClose()
        {
            CancelInvoke("Close");
            _startTime = 0;
        }

        public void Close()
        {
            _startTime = 0;
            CancelInvoke("Close");
            ShowHideTool.Hide(gameObject,true);
        }
    }
}
