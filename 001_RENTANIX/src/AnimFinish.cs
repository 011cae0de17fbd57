/*
 * Each LateUpdate, checks layer 0 of this GameObject's Animator and the current clip of its legacy
 * Animation. When playback reaches its end, or the Animation stops playing, it raises onComplete
 * once. If hideWhenCompleted is set, it then deactivates the GameObject. Both checks share
 * _isCompleted, which is set on the first finished frame and cleared when playback is back below
 * its end, so a replay fires again.
 */
using UnityEngine;

namespace RENTANIX
{
    public class AnimFinish : MonoBehaviour
    {
        public bool hideWhenCompleted = true;
        public UEvent onComplete = new UEvent();
        Animator _animator;
        Animation _animation;

        bool _isCompleted = false;
        void Awake()
        {
            _animator = gameObject.GetComponent<Animator>();
            _animation = gameObject.GetComponent<Animation>();
        }

        void LateUpdate()
        {
            if (_animator != null && _animator.enabled)
            {
                // A looping state's normalizedTime keeps counting past 1, so this fires once per
                // entry into the state.
                if (_animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
                {
                    if (!_isCompleted)
                    {
                        _isCompleted = true;
                        if (onComplete != null) { onComplete.Invoke(); }
                        if (hideWhenCompleted) { gameObject.SetActive(false); }
                    }
                }
                else
                {
                    _isCompleted = false;
                }
            }
            if (_animation != null && _animation.enabled)
            {
                if (_animation[_animation.clip.name].normalizedTime >= 1f || !_animation.isPlaying)
                {   
                    if (!_isCompleted)
                    {
                        _isCompleted = true;
                        if (onComplete != null) { onComplete.Invoke(); }
                        if (hideWhenCompleted) { gameObject.SetActive(false); }
                    }
                }
                else
                {
                    _isCompleted = false;
                }
            }
        }
    }
}
