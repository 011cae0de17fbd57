using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Cubic ease-in: the inner action gets time cubed, so it starts slowly and ends at full speed.
    /// </summary>
    public class CCEaseCubicIn : CCActionEase
    {
        public CCEaseCubicIn(CCActionInterval action) : base(action)
        {
        }

        public override void Update(float time)
        {
            m_pInner.Update(time * time * time);
        }
    }
}
