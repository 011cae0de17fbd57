/*
 * Forwards Animator state enter and exit callbacks to the _eventRaise handler. Each event carries
 * its name, the state info Unity passes to the callback, and the layer's current state info read
 * from the animator at that moment. Nothing is raised when no handler is attached, and the update,
 * move and IK callbacks raise nothing.
 */
using UnityEngine;

namespace ElteZo
{
    public class VisualFSMHandler : StateMachineBehaviour
    {
        public System.EventHandler<EventRaiseEventArgs> _eventRaise;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (_eventRaise == null)
                return;
            // Read separately because during a transition the animator's current state can differ
            // from the state the callback reports.
            var newStateInfo = animator.GetCurrentAnimatorStateInfo(layerIndex);
            _eventRaise.Invoke(this, new EventRaiseEventArgs(new Event("OnStateEnter", stateInfo,newStateInfo)));
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            var temp = _eventRaise;
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (_eventRaise == null)
                return;
            var newStateInfo = animator.GetCurrentAnimatorStateInfo(layerIndex);
            _eventRaise(this, new EventRaiseEventArgs(new Event("OnStateExit", stateInfo, newStateInfo)));
        }

        
        public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }

        public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
