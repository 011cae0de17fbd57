/*
 * A StateMachineBehaviour placed on animator states that reports entering and leaving a state to
 * the AnimatorEventNotifiler on the Animator's GameObject. It passes itself so the receiver can
 * read the action and parameters set in the inspector. States on objects without that component
 * raise nothing.
 */
using UnityEngine;

namespace FramePlugins.ScriptBinding
{
    public class AnimatorEventDispatcher : StateMachineBehaviour
    {
        /// <summary>
        /// Action name and parameters are set per state in the inspector and are only read back
        /// through the getters.
        /// </summary>
        [SerializeField]
        string action = "";

        [SerializeField]
        string paramString = "";

        [SerializeField]
        int paramInt = 0;

        [SerializeField]
        float paramFloat = 0;

        AnimatorStateInfo currentStateInfo
        {
            get;
            set;
        }

        public string GetParamString()
        {
            return paramString;
        }

        /// <summary>
        /// Hashed with Animator.StringToHash on every call, so the result equals the Animator's own
        /// hash of the same string.
        /// </summary>
        public int GetParamStringHash()
        {
            return Animator.StringToHash(paramString);
        }

        public int GetParamInt()
        {
            return paramInt;
        }

        public string GetAction()
        {
            return action;
        }

        public int GetActionHash()
        {
            return Animator.StringToHash(action);
        }

        public float GetParamFloat()
        {
            return paramFloat;
        }

        public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var notifier = animator.GetComponent<AnimatorEventNotifiler>();
            // Unity's bool conversion is false for a missing or destroyed component.
            if (notifier)
            {
                currentStateInfo = stateInfo;
                // Enter passes the short name hash and the state length.
                notifier.OnAnimatorStateEnter(this, stateInfo.shortNameHash, stateInfo.length);
            }
        }

        public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var notifier = animator.GetComponent<AnimatorEventNotifiler>();
            if (notifier)
            {
                currentStateInfo = stateInfo;
                // Exit passes fullPathHash, not the shortNameHash used on enter, so the two values
                // for one state differ.
                notifier.OnAnimatorStateExit(this, stateInfo.fullPathHash);
            }
        }
    }
}
