/*
 * Applies a RectMask2D's world-space rectangle as _ClipRect, with _UseClipRect set to 1, to every
 * material of every renderer under this object, skipping materials that lack either property.
 * Nothing tracks later movement, so SetRect2D has to be called again if the mask moves.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleClip2 : MonoBehaviour
{
    //粒子材质，自带useClipRect和cliprect两参数
    public void SetRect2D(RectMask2D mask)
    {
        Renderer[] rs = transform.GetComponentsInChildren<Renderer>();
        foreach (Renderer rr in rs)
        {
            Material[] mas = rr.materials;
            for (int i = 0; i < mas.Length; i++)
            {
                Vector3[] corners = new Vector3[4];
                mask.GetComponent<RectTransform>().GetWorldCorners(corners);
                Vector4 v = new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
                if (mas[i] != null && mas[i].HasProperty("_ClipRect") && mas[i].HasProperty("_UseClipRect"))
                {
                    mas[i].SetVector("_ClipRect", v);
                    mas[i].SetFloat("_UseClipRect", 1);
                }
            }
        }
    }
}
