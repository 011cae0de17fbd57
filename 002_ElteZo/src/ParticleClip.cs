/*
 * Clips a particle system to a RectMask2D by writing the mask's world-space rectangle into the
 * renderer's material as _ClipRect and setting _UseClipRect to 1. Awake applies a mask assigned in
 * the inspector, and SetRect2D switches masks later. If the mask's object has a ScrollRect, every
 * scroll reruns setClip, and OnDestroy unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ParticleSystem))]
public class ParticleClip : MonoBehaviour
{
    public RectMask2D mMask;

    //粒子材质，自带useClipRect和cliprect两参数
    public Material mt;
    private ScrollRect mScroll;
    private UnityEngine.Events.UnityAction<Vector2> mOnScroll;
    public void Awake()
    {
        if (mMask != null)
            SetRect2D(mMask);
    }

    public void SetRect2D(RectMask2D mask)
    {
        mMask = mask;
        if (mScroll != null)
            mScroll.onValueChanged.RemoveListener(mOnScroll);
        mScroll = null;
        // Renderer.material returns a per-renderer instance, so other users of the material asset
        // keep their own clip.
        mt = GetComponent<ParticleSystem>().GetComponent<Renderer>().material;
        if (mask.transform.GetComponent<ScrollRect>() != null)
        {
            // Under a ScrollRect the clip is recomputed on every scroll. The previous listener is
            // removed first, so only one is registered.
            mScroll = mask.transform.GetComponent<ScrollRect>();
            mOnScroll = (ver) =>
            {
              setClip();
            };
            mScroll.onValueChanged.AddListener(mOnScroll);
        }
        setClip();
    }
    private void OnDestroy()
    {
        if (mScroll != null)
            mScroll.onValueChanged.RemoveListener(mOnScroll);
    }
    private void setClip()
    {
        Vector3[] corners = new Vector3[4];
        mMask.GetComponent<RectTransform>().GetWorldCorners(corners);
        // Corners come bottom-left, top-left, top-right, bottom-right, so this packs (minX, minY,
        // maxX, maxY).
        Vector4 v = new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
        mt.SetVector("_ClipRect", v);
        mt.SetFloat("_UseClipRect", 1);
    }
}
