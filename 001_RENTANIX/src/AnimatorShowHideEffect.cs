/*
 * Plays named Animator states on layer 0 to show and hide the object, keeping the Animator
 * disabled between transitions. DoShow and DoHide enable it and restart their state from time 0.
 * LateUpdate waits for the state's normalized time to reach 1. OnComplete then disables the
 * Animator at the end of the frame and reports completion according to the inherited isShowing and
 * isHideing flags.
 */
using System.Collections;
using UnityEngine;

namespace RENTANIX
{
    /// <summary>
    /// 动画方式
    /// </summary>
    public class AnimatorShowHideEffect : BaseShowHideEffect
    {
        public string showState = "show";
        public string hideState = "hide";
        private Animator animator;
        private bool isWaitHide;

        protected void Awake()
        {
            animator = GetComponent<Animator>();
            // Kept off until a transition starts, which also keeps LateUpdate from checking for
            // completion.
            animator.enabled = false;
        }

        protected override void DoShow()
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }

            animator.enabled = true;
            isWaitHide = false;
            animator.Play(showState, 0, 0);
        }

        protected override void DoHide()
        {
            if (gameObject.activeSelf)
            {
                // A hide during a running show is deferred: isWaitHide makes OnComplete clear
                // isShowing and call Hide once the show state finishes.
                if (isShowing)
                {
                    isWaitHide = true;
                    return;
                }

                animator.enabled = true;
                isWaitHide = false;
                animator.Play(hideState, 0, 0);
            }
        }

        private void LateUpdate()
        {
            if (animator != null && animator.enabled)
            {
                if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
                {
                    StartCoroutine(OnComplete());
                }
            }
        }

        private IEnumerator OnComplete()
        {
            yield return new WaitForEndOfFrame();
            animator.enabled = false;

            if (isShowing)
            {
                if (isWaitHide)
                {
                    isShowing = false;
                    Hide();
                }
                else
                {
                    DoShowComplete();
                }
            }
            else if (isHideing)
            {
                DoHideComplete();
            }
        }
    }
}
