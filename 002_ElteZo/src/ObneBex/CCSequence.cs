/*
 * Turns two finite-time actions into one interval action. The total normalized time is cut at a
 * split point, which is the first child's share of the whole duration. Each side is then mapped
 * onto that child's own 0..1 range. Update remembers which child ran last, so that a child is
 * started, finished or rewound whenever the active one changes.
 */
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Runs its two actions one after the other.
    /// </summary>
    public class CCSequence : CCActionInterval
    {
        protected CCFiniteTimeAction[] m_pActions = new CCFiniteTimeAction[2];
        protected float m_split;
        protected int m_last;

        public CCSequence(CCFiniteTimeAction action1, CCFiniteTimeAction action2) : base(action1.Duration + action2.Duration)
        {
            m_pActions[0] = action1;
            m_pActions[1] = action2;
        }

        public override void StartWithTarget(CCNode target)
        {
            base.StartWithTarget(target);
            // Durations 1 and 3 give a total of 4 and a split of 0.25. A zero total gives a split
            // of 0, which sends all time to the second action.
            m_split = m_fDuration > 0f ? m_pActions[0].Duration / m_fDuration : 0f;
            // -1 means no child has run yet, so Stop then leaves both children alone.
            m_last = -1;
        }

        public override void Stop()
        {
            if (m_last != -1)
            {
                m_pActions[m_last].Stop();
            }
            base.Stop();
        }

        /// <summary>
        /// Before the split point t drives the first action, after it the second; when a frame
        /// crosses the split, the first action is finished (Update(1)) before the second starts.
        /// </summary>
        public override void Update(float t)
        {
            int found;
            float new_t;
            if (t < m_split)
            {
                found = 0;
                // With split 0.25, t 0.1 maps to 0.4 for the first action.
                new_t = m_split != 0f ? t / m_split : 1f;
            }
            else
            {
                found = 1;
                // With split 0.25, t 0.5 maps to (0.5 - 0.25) / 0.75 = 1/3. A split of 1 is caught
                // to avoid dividing by zero.
                new_t = m_split == 1f ? 1f : (t - m_split) / (1f - m_split);
            }

            if (found == 1)
            {
                // A first frame that lands past the split still starts the first action, runs it
                // to its end and stops it.
                if (m_last == -1)
                {
                    m_pActions[0].StartWithTarget(m_pTarget);
                    m_pActions[0].Update(1f);
                    m_pActions[0].Stop();
                }
                else if (m_last == 0)
                {
                    m_pActions[0].Update(1f);
                    m_pActions[0].Stop();
                }
            }
            else if (m_last == 1)
            {
                // Going back before the split rewinds the second action to 0 before the first one
                // is started again.
                m_pActions[1].Update(0f);
                m_pActions[1].Stop();
            }

            // A finished instant action is not updated again on later frames.
            if (found == m_last && m_pActions[found].IsDone && m_pActions[found] is CCActionInstant)
            {
                return;
            }
            if (found != m_last)
            {
                m_pActions[found].StartWithTarget(m_pTarget);
            }
            m_pActions[found].Update(new_t);
            m_last = found;
        }
    }
}
