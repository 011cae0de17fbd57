using System;
using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Calls the given function once with the node that runs the action.
    /// </summary>
    public class CCCallFuncN : CCActionInstant
    {
        protected Action<CCNode> m_pCallFuncN;

        public CCCallFuncN(Action<CCNode> selector)
        {
            m_pCallFuncN = selector;
        }

        public override void Update(float time)
        {
            if (m_pCallFuncN != null)
            {
                m_pCallFuncN(m_pTarget);
            }
        }
    }
}
