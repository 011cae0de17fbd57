/*
 * Calls callback with this GameObject once delayTime seconds have passed after Start.
 */
using System;

using System.Collections;
using UnityEngine;

namespace ElteZo
{
    public class YMDelayBehaviour : MonoBehaviour
    {
        public float delayTime;
        public Action<GameObject> callback;

        void Start()
        {
            // Started by name, so StopCoroutine("startDelayCoroutine") can cancel it; callback is
            // read only after the wait.
            StartCoroutine("startDelayCoroutine");
        }

        public IEnumerator startDelayCoroutine()
        {
            yield return new WaitForSeconds(delayTime);
            if (callback != null)
            {
                callback(gameObject);
            }          
        }
    }
}
