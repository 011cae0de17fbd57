/*
 * Mask that passes its screen area to child Renderers whose material has a ParticleMask tag of
 * "true". It converts the mask's corners through the canvas camera into the range -1 to 1 and
 * writes the result to each matching material's _ClipRect. The rect is refreshed on Start, on
 * OnEnable and whenever the RectTransform's dimensions change.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskEx : Mask
{
    protected override void Start()
    {
        base.Start();
        SetFxClipRect();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        SetFxClipRect();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        SetFxClipRect();
    }

    private void SetFxClipRect()
    {
        // Default covering the whole screen, used when there is no canvas or the canvas has no
        // camera.
        var clipRect = new Vector4(-1f, -1f, 1f, 1f);
        var canvas = gameObject.GetComponentInParent<Canvas>();
        if (canvas != null && canvas.worldCamera != null)
        {
            Vector3[] corners = new Vector3[4];
            (transform as RectTransform).GetWorldCorners(corners);
            for (var i = 0; i < corners.Length; ++i)
            {
                corners[i] = canvas.worldCamera.WorldToViewportPoint(corners[i]);
            }
            // Corners 0 and 2 are bottom-left and top-right; viewport 0 to 1 maps to -1 to 1, so x
            // = 0.25 becomes -0.5.
            clipRect.x = corners[0].x * 2f - 1f;
            clipRect.y = corners[0].y * 2f - 1f;
            clipRect.z = corners[2].x * 2f - 1f;
            clipRect.w = corners[2].y * 2f - 1f;
        }
        var renderers = GetComponentsInChildren<Renderer>(true);
        for (var i = 0; i < renderers.Length; ++i)
        {
            // Only the first shared material is checked for the tag, but every material slot of a
            // matching renderer is updated.
            if (renderers[i].sharedMaterial != null && renderers[i].sharedMaterial.GetTag("ParticleMask", false) == "true")
            {
                Material[] materials;
                if (Application.isPlaying)
                {
                    materials = renderers[i].materials; // this will create a new instance of the material sharedMaterials
                }
                else
                {
                    materials = renderers[i].sharedMaterials;// 编辑器采用这个方法才有效果，这样做会影响Scene下对于该材质属性的修改
                }

                int opPropertyNameID = Shader.PropertyToID("_ClipRect");
                for (int j = 0; j < materials.Length; ++j)
                {
                    if (materials[j] != null)
                    {
                        materials[j].SetVector(opPropertyNameID, clipRect);
                    }
                }
            }
        }
    }
}
