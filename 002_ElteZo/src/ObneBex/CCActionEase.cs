using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Wraps an interval action and runs it over the same duration; subclasses reshape the time
    /// that reaches the inner action.
    /// </summary>
    public class CCActionEase : CCActionInterval
    {
        protected CCActionInterval m_pInner;

        public CCActionEase(CCActionInterval action) : base(action.Duration)
        {
            m_pInner = action;
        }

        public override void StartWithTarget(CCNode target)
        {
            base.StartWithTarget(target);
            m_pInner.StartWithTarget(m_pTarget);
        }

        public override void Stop()
        {
            m_pInner.Stop();
            base.Stop();
        }

        public override void Update(float time)
        {
            m_pInner.Update(time);
        }
    }
}
