using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Base of every action a node runs. The action manager calls StartWithTarget once, then Step
    /// each frame until IsDone, then Stop.
    /// </summary>
    public class CCAction
    {
        protected CCNode m_pTarget;
        protected CCNode m_pOriginalTarget;
        protected int m_nTag = (int)CCNodeTag.Invalid;

        public CCNode Target
        {
            get { return m_pTarget; }
            set { m_pTarget = value; }
        }

        public CCNode OriginalTarget
        {
            get { return m_pOriginalTarget; }
        }

        public int Tag
        {
            get { return m_nTag; }
            set { m_nTag = value; }
        }

        public virtual bool IsDone
        {
            get { return true; }
        }

        public virtual void StartWithTarget(CCNode target)
        {
            m_pOriginalTarget = m_pTarget = target;
        }

        public virtual void Stop()
        {
            m_pTarget = null;
        }

        /// <summary>
        /// dt is the time since the last frame, in seconds.
        /// </summary>
        public virtual void Step(float dt)
        {
        }

        /// <summary>
        /// time runs from 0 (start) to 1 (end).
        /// </summary>
        public virtual void Update(float time)
        {
        }
    }
}
