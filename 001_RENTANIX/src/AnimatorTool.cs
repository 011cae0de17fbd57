/*
 * Looks up animation clip durations, in seconds, for a GameObject, an Animator or a legacy
 * Animation. The GameObject overload picks a component and hands off to the matching typed
 * overload. Each overload returns 0 rather than throwing when the component, the controller or the
 * named clip is missing.
 */
using UnityEngine;

namespace RENTANIX
{
/// <summary>
/// 播放效果的时间。
/// </summary>
public static class AnimatorTool
{
    /// <summary>
    /// Prefers an Animator over a legacy Animation. Returns 0 when neither component exists.
    /// </summary>
    public static float GetClipLength(GameObject go, string clipName = null)
    {
        // go is dereferenced without a null check. An Animator, when present, decides the answer
        // even if it yields 0, and the Animation is then never consulted.
        Animator ani = go.GetComponent<Animator>();
        if (null != ani)
        {
            return GetClipLength(ani, clipName);
        }

        Animation ani2 = go.GetComponent<Animation>();
        if (null != ani2)
        {
            return GetClipLength(ani2, clipName);
        }

        return 0;
    }

    /// <summary>
    /// 取得第一个动画片段的播放时间长。
    /// </summary>
    /// <param name="animator"></param>
    public static float GetClipLength(Animator animator, string clipName = null)
    {
        if (null == animator || null == animator.runtimeAnimatorController)
        {
            return 0;
        }

        AnimationClip[] clips = animator.runtimeAnimatorController.animationClips;
        if (clips == null || clips.Length == 0)
        {
            return 0;
        }

        AnimationClip curClip;
        // With no name, the first clip in the controller's list is used, and that entry is read
        // without a null check.
        if (string.IsNullOrEmpty(clipName))
        {
            curClip = clips[0];
            return curClip.length;
        }

        // Linear search by exact name: the first matching clip wins, and no match falls through to
        // 0.
        for (int i = 0, c = clips.Length; i < c; i++)
        {
            curClip = clips[i];
            if (null != curClip && curClip.name == clipName)
            {
                return curClip.length;
            }
        }

        return 0;
    }

    public static float GetClipLength(Animation animation, string clipName = null)
    {
        if (null == animation)
        {
            return 0;
        }

        // No name means the Animation's default clip; otherwise the clip registered under that
        // name is used.
        if (string.IsNullOrEmpty(clipName))
        {
            AnimationClip clip = animation.clip;
            if (clip != null)
            {
                return clip.length;
            }
        }
        else
        {
            AnimationClip clip = animation.GetClip(clipName);
            if (clip != null)
            {
                return clip.length;
            }
        }
        return 0;
    }
}

}
