/*
 * Unity component that raises an EventHandler once or repeatedly after a set interval, measured in
 * scaled frame time or in real time since startup. The static StartTimer attaches a new Timer to a
 * GameObject and arms it. Update counts toward the interval each frame, calls every subscribed
 * handler, then resets a repeating timer or stops a one-shot. A stopped timer destroys itself on
 * its next Update, so StopTimer also removes the component.
 */
using UnityEngine;
using System;

namespace ElteZo
{
    public class Timer : MonoBehaviour
    {
        bool bTimerIsActive = false;
        /// <summary>
        /// The interval as given; fCountDownTime is the current target, and ResetTimer restores it
        /// from this value.
        /// </summary>
        float fTimeInterval = 0f;
        float fCountDownTime = 0f;
        /// <summary>
        /// Scaled time accumulated since the last reset; used only when isRealTime is false.
        /// </summary>
        float fDeltaTime = 0f;
        bool bRepeat = false;
        private bool isRealTime=false;
        /// <summary>
        /// Real-time start of the current interval; used only when isRealTime is true.
        /// </summary>
        private float fLastTime = 0;
        EventHandler<EventArgs> _eventRaise;

        /// <summary>
        /// Each call adds a further Timer component, even to an object that already has one.
        /// Returns null, with an error logged, when target is null.
        /// </summary>
        public static Timer StartTimer(GameObject target, EventHandler<EventArgs> _eventHandler, float fInterval, bool repeat,bool isRealTime=false)
        {
            if (target == null)
            {
                Diagnostic.Error("timer target cannot be null!!!!!!!!!!!!!!!!!");
                return null;
            }
            Timer newtimer = target.AddComponent<Timer>();
            newtimer.fTimeInterval = fInterval;
            newtimer.fCountDownTime = fInterval;
            newtimer.bRepeat = repeat;
            newtimer.isRealTime = isRealTime;
            newtimer.fLastTime= Time.realtimeSinceStartup;
            // On a freshly added component the delegate is always null, so the handler is simply
            // assigned.
            if (null == newtimer._eventRaise)
                newtimer._eventRaise = _eventHandler;
            else
                newtimer._eventRaise += _eventHandler;

            newtimer.StartTimer();
            return newtimer;
        }

        /// <summary>
        /// Handlers added here are raised together with the one given to StartTimer.
        /// </summary>
        public event EventHandler<EventArgs> EventRaise
        {
            add
            {
                if (null == _eventRaise)
                {
                    _eventRaise = value;
                    return;
                }
                _eventRaise += value;
            }
            remove
            {
                _eventRaise -= value;
            }
        }

        /// <summary>
        /// Restarts both clocks so the next interval is measured from this point.
        /// </summary>
        public void ResetTimer()
        {
            fCountDownTime = fTimeInterval;
            fDeltaTime = 0f;
            fLastTime = Time.realtimeSinceStartup;
        }

        public void StopTimer()
        {
            bTimerIsActive = false;
        }

        public float GetCurrentTime()
        {
            return fCountDownTime;
        }

        public string GetCurrentTimeString()
        {
            // Shows the configured interval, not the time left, e.g. 3.5 becomes "03.50".
            return fCountDownTime.ToString("00.00");
        }

        public bool IsTimerRunning()
        {
            return bTimerIsActive;
        }

        public void StartTimer()
        {
            bTimerIsActive = true;
        }

        /// <summary>
        /// In scaled mode with a 2 s interval and frames of 0.5 s, the sum reaches 2 on the fourth
        /// frame and the event fires then; real-time mode instead needs strictly more than 2 s
        /// since fLastTime.
        /// </summary>
        public void Update()
        {
            if (!bTimerIsActive)
            {
                // A timer stopped from outside, or never started, removes its component here.
                Destroy(this);
                return;
            }
            if (bTimerIsActive)
            {
                if (!isRealTime)
                {
                    fDeltaTime += Time.deltaTime;
                    if (fDeltaTime >= fCountDownTime)
                    {
                        DispatchMessage(this);

                        if (bRepeat)
                        {
                            ResetTimer();
                        }
                        else
                        {
                            bTimerIsActive = false;
                        }
                        // Also clears the sum for a one-shot, although that component is destroyed
                        // below.
                        fDeltaTime = 0f;
                    }
                }else
                {
                    if (Time.realtimeSinceStartup - fLastTime > fCountDownTime)
                    {
                        fLastTime= Time.realtimeSinceStartup;
                        DispatchMessage(this);

                        if (bRepeat)
                        {
                            ResetTimer();
                        }
                        else
                        {
                            bTimerIsActive = false;
                        }
                    }
                }
            }
            // A one-shot is destroyed in the same frame it fired.
            if (!bTimerIsActive)
            {
                Destroy(this);
            }
        }

        /// <summary>
        /// Always sends this timer as the sender with a new, empty EventArgs.
        /// </summary>
        void DispatchMessage(object obj)
        {
            if (_eventRaise != null)
                _eventRaise(this, new System.EventArgs());
        }
    }
}
