using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Fades the target's opacity from its value at the start to the given one. The target must
    /// implement ICCRGBAProtocol (CCNodeRGBA); other nodes are left alone.
    /// </summary>
    public class CCFadeTo : CCActionInterval
    {
        protected byte m_fromOpacity;
        protected byte m_toOpacity;

        public CCFadeTo(float duration, byte opacity) : base(duration)
        {
            m_toOpacity = opacity;
        }

        public override void StartWithTarget(CCNode target)
        {
            base.StartWithTarget(target);
            ICCRGBAProtocol pRGBAProtocol = target as ICCRGBAProtocol;
            if (pRGBAProtocol != null)
            {
                m_fromOpacity = pRGBAProtocol.Opacity;
            }
        }

        public override void Update(float time)
        {
            ICCRGBAProtocol pRGBAProtocol = m_pTarget as ICCRGBAProtocol;
            if (pRGBAProtocol != null)
            {
                pRGBAProtocol.Opacity = (byte)Mathf.RoundToInt(m_fromOpacity + (m_toOpacity - m_fromOpacity) * time);
            }
        }
    }
}
