using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Calls Update(dt) on the targets scheduled for updates, lowest priority first, and runs the
    /// timed selectors. ObneBexBehaviour drives it once per frame.
    /// </summary>
    public class CCScheduler
    {
        /// <summary>
        /// Repeat count meaning "until unscheduled".
        /// </summary>
        public const uint kCCRepeatForever = uint.MaxValue - 1;

        /// <summary>
        /// Raised with an exception thrown by a target or selector; the other targets still run.
        /// Without a handler the exception is logged.
        /// </summary>
        public event Action<Exception> OnUnhandledException;

        class UpdateEntry
        {
            public ICCSelectorProtocol target;
            public int priority;
            public bool paused;
            public bool removed;
        }

        class TimerEntry
        {
            public ICCSelectorProtocol target;
            public Action<float> selector;
            public float interval;
            public float delay;
            public uint repeat;
            public uint timesExecuted;
            public float elapsed;
            public bool paused;
            public bool removed;
        }

        readonly List<UpdateEntry> m_pUpdates = new List<UpdateEntry>();
        readonly List<TimerEntry> m_pTimers = new List<TimerEntry>();

        /// <summary>
        /// A target is scheduled once; scheduling it again only changes its paused state.
        /// </summary>
        public void ScheduleUpdateForTarget(ICCSelectorProtocol target, int priority, bool paused)
        {
            UpdateEntry entry = FindUpdate(target);
            if (entry != null)
            {
                entry.paused = paused;
                return;
            }
            entry = new UpdateEntry { target = target, priority = priority, paused = paused };
            int i = 0;
            while (i < m_pUpdates.Count && m_pUpdates[i].priority <= priority)
            {
                i++;
            }
            m_pUpdates.Insert(i, entry);
        }

        public void UnscheduleUpdateForTarget(ICCSelectorProtocol target)
        {
            UpdateEntry entry = FindUpdate(target);
            if (entry != null)
            {
                entry.removed = true;
                m_pUpdates.Remove(entry);
            }
        }

        /// <summary>
        /// The selector first runs after delay (or after interval when delay is 0), then every
        /// interval, repeat + 1 times in all (kCCRepeatForever: until unscheduled). Scheduling the
        /// same selector again for the target replaces its interval.
        /// </summary>
        public void ScheduleSelector(Action<float> selector, ICCSelectorProtocol target, float interval, uint repeat, float delay, bool paused)
        {
            foreach (TimerEntry t in m_pTimers)
            {
                if (t.target == target && t.selector == selector && !t.removed)
                {
                    t.interval = interval;
                    return;
                }
            }
            m_pTimers.Add(new TimerEntry { target = target, selector = selector, interval = interval, repeat = repeat, delay = delay, paused = paused });
        }

        public void UnscheduleSelector(Action<float> selector, ICCSelectorProtocol target)
        {
            for (int i = m_pTimers.Count - 1; i >= 0; i--)
            {
                TimerEntry t = m_pTimers[i];
                if (t.target == target && t.selector == selector)
                {
                    t.removed = true;
                    m_pTimers.RemoveAt(i);
                }
            }
        }

        public void UnscheduleAllSelectorsForTarget(ICCSelectorProtocol target)
        {
            for (int i = m_pTimers.Count - 1; i >= 0; i--)
            {
                if (m_pTimers[i].target == target)
                {
                    m_pTimers[i].removed = true;
                    m_pTimers.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes the target's update and all its selectors.
        /// </summary>
        public void UnscheduleAllForTarget(ICCSelectorProtocol target)
        {
            UnscheduleUpdateForTarget(target);
            UnscheduleAllSelectorsForTarget(target);
        }

        public void PauseTarget(ICCSelectorProtocol target)
        {
            SetPaused(target, true);
        }

        public void ResumeTarget(ICCSelectorProtocol target)
        {
            SetPaused(target, false);
        }

        void SetPaused(ICCSelectorProtocol target, bool paused)
        {
            UpdateEntry entry = FindUpdate(target);
            if (entry != null)
            {
                entry.paused = paused;
            }
            foreach (TimerEntry t in m_pTimers)
            {
                if (t.target == target)
                {
                    t.paused = paused;
                }
            }
        }

        UpdateEntry FindUpdate(ICCSelectorProtocol target)
        {
            foreach (UpdateEntry e in m_pUpdates)
            {
                if (e.target == target)
                {
                    return e;
                }
            }
            return null;
        }

        /// <summary>
        /// One frame: the updates, then the selectors. Targets may schedule or unschedule from
        /// inside their calls; the change shows from the next frame.
        /// </summary>
        public void Update(float dt)
        {
            foreach (UpdateEntry e in m_pUpdates.ToArray())
            {
                if (e.removed || e.paused)
                {
                    continue;
                }
                try
                {
                    e.target.Update(dt);
                }
                catch (Exception ex)
                {
                    Raise(ex);
                }
            }

            foreach (TimerEntry t in m_pTimers.ToArray())
            {
                if (t.removed || t.paused)
                {
                    continue;
                }
                t.elapsed += dt;
                float wait = t.timesExecuted == 0 && t.delay > 0 ? t.delay : t.interval;
                if (t.elapsed < wait)
                {
                    continue;
                }
                float elapsed = t.elapsed;
                t.elapsed = 0;
                t.timesExecuted++;
                if (t.repeat != kCCRepeatForever && t.timesExecuted > t.repeat)
                {
                    t.removed = true;
                    m_pTimers.Remove(t);
                }
                try
                {
                    t.selector(elapsed);
                }
                catch (Exception ex)
                {
                    Raise(ex);
                }
            }
        }

        void Raise(Exception ex)
        {
            if (OnUnhandledException != null)
            {
                OnUnhandledException(ex);
            }
            else
            {
                Debug.LogException(ex);
            }
        }
    }
}
