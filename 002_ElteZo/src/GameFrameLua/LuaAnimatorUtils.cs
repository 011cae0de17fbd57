/*
 * Calls a callback once a named animation clip stops playing. It polls the Animation once per
 * frame in a coroutine that runs on the given MonoBehaviour.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ElteZo;
namespace GameFrameLua
{
    public static class LuaAnimatorUtils
    {
        public static void WaitAnimationOver(MonoBehaviour target, Animation anim, string name, Action callback)
        {
            target.StartCoroutine(WaitAnimationOver(anim, name, callback));
        }
        public static IEnumerator WaitAnimationOver(Animation anim, string name, Action callback)
        {
            // The check runs before the first yield, so a clip that is not playing fires the
            // callback at once.
            while (anim.IsPlaying(name))
            {
                yield return null;
            }
            if (callback != null)
            {
                callback();
            }
        }
    }
}//namespace GameFrameLua
