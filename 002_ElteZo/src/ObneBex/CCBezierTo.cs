using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// Moves the target along a cubic Bezier curve from its position at the start, through the two
    /// control points, to the end position (all in the parent's space).
    /// </summary>
    public class CCBezierTo : CCActionInterval
    {
        protected CCBezierConfig m_sConfig;
        protected CCPoint m_startPosition;

        public CCBezierTo(float t, CCBezierConfig c) : base(t)
        {
            m_sConfig = c;
        }

        public override void StartWithTarget(CCNode target)
        {
            base.StartWithTarget(target);
            m_startPosition = target.Position;
        }

        public override void Update(float time)
        {
            if (m_pTarget == null)
            {
                return;
            }
            float x = BezierAt(m_startPosition.X, m_sConfig.ControlPoint1.X, m_sConfig.ControlPoint2.X, m_sConfig.EndPosition.X, time);
            float y = BezierAt(m_startPosition.Y, m_sConfig.ControlPoint1.Y, m_sConfig.ControlPoint2.Y, m_sConfig.EndPosition.Y, time);
            m_pTarget.Position = new CCPoint(x, y);
        }

        static float BezierAt(float a, float b, float c, float d, float t)
        {
            float u = 1f - t;
            return u * u * u * a + 3f * t * u * u * b + 3f * t * t * u * c + t * t * t * d;
        }
    }
}
