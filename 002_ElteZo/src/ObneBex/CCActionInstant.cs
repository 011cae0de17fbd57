using UnityEngine;

namespace ObneBex
{
    /// <summary>
    /// An action done at once: its single step runs Update(1).
    /// </summary>
    public class CCActionInstant : CCFiniteTimeAction
    {
        public override bool IsDone
        {
            get { return true; }
        }

        public override void Step(float dt)
        {
            Update(1f);
        }
    }
}
