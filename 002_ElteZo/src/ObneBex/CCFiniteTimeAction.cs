using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// An action that lasts Duration seconds.
    /// </summary>
    public class CCFiniteTimeAction : CCAction
    {
        protected float m_fDuration;

        public float Duration
        {
            get { return m_fDuration; }
            set { m_fDuration = value; }
        }
    }
}
