/*
 * Receives tweened float values, each tagged with a string key.
 */
using UnityEngine;

namespace ObneBex
{
    public interface ICCActionTweenDelegate
    {
        void UpdateTweenAction(float value, string key);
    }
}
