using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clips one particle system to a RectMask2D by passing the mask's world rectangle to the
/// material's _ClipRect and _UseClipRect properties.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class ParticleClip : MonoBehaviour
{
    public RectMask2D mMask;

    //粒子材质，自带useClipRect和cliprect两参数
    public Material mt;
    public void Awake()
    {
        if (mMask != null)
            SetRect2D(mMask);
    }

    public void SetRect2D(RectMask2D mask)
    {
        mMask = mask;
        // Renderer.material gives this renderer its own material instance, so setting the clip
        // does not change the shared asset.
        mt = GetComponent<ParticleSystem>().GetComponent<Renderer>().material;
        if (mask.transform.GetComponent<ScrollRect>() != null)
        {
            // Under a ScrollRect the clip is recomputed on every scroll. Each SetRect2D call adds
            // one more listener.
            mask.transform.GetComponent<ScrollRect>().onValueChanged.AddListener((ver) =>
            {
              setClip();
            });
        }
        setClip();
    }
    private void setClip()
    {
        Vector3[] corners = new Vector3[4];
        mMask.GetComponent<RectTransform>().GetWorldCorners(corners);
        // corners[0] is bottom-left and corners[2] is top-right, so the vector is (minX, minY,
        // maxX, maxY) in world space.
        Vector4 v = new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
        mt.SetVector("_ClipRect", v);
        mt.SetFloat("_UseClipRect", 1);
    }
}
