using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// An action spread over its duration: each step calls Update with the elapsed share of it
    /// (0 to 1). A zero duration ends on the first step.
    /// </summary>
    public class CCActionInterval : CCFiniteTimeAction
    {
        protected float m_elapsed;

        public CCActionInterval(float d)
        {
            m_fDuration = d;
        }

        public float Elapsed
        {
            get { return m_elapsed; }
        }

        public override bool IsDone
        {
            get { return m_elapsed >= m_fDuration; }
        }

        public override void StartWithTarget(CCNode target)
        {
            base.StartWithTarget(target);
            m_elapsed = 0f;
        }

        public override void Step(float dt)
        {
            m_elapsed += dt;
            Update(m_fDuration > 0f ? Mathf.Clamp01(m_elapsed / m_fDuration) : 1f);
        }
    }
}
