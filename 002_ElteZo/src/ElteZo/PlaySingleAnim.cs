/*
 * Plays a named Animator state 0.2 seconds after it is requested. Awake caches the Animator on
 * this object, or the first one among its children when there is none.
 */
using System.Collections;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace ElteZo
{
    public class PlaySingleAnim : MonoBehaviour
    {
        protected Animator _cacheAnimator;
        public string animName;

        public void Awake()
        {
            _cacheAnimator = GetComponent<Animator>();
            if (!_cacheAnimator)
                _cacheAnimator = GetComponentInChildren<Animator>();
        }

        public void PlayAnim()
        {
            PlayAnim(animName);
        }

        public void PlayAnim(string animName)
        {
            // Does nothing when there is no Animator or the object is inactive, since Unity cannot
            // start a coroutine on an inactive GameObject.
            if (_cacheAnimator == null || !gameObject.activeInHierarchy)
                return;
            StartCoroutine(DelayPlayAnim(animName));
        }
        
        private IEnumerator DelayPlayAnim(string name)
        {
            yield return new WaitForSeconds(0.2f);
            _cacheAnimator.Play(name);
        }

        private void OnDestroy()
        {

        }
    }
}
