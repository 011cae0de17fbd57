/*
 * Extends RectMask2D so that particle effects under it can be clipped. Its rectangle is converted
 * into the camera's viewport, rescaled to the -1 to 1 range and written as _ClipRect into the
 * materials of child renderers, inactive ones included, whose first material has the tag
 * ParticleMask = true. The update runs on Start, on enable and whenever the rectangle's size
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class RectMask2dEx : RectMask2D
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

    void SetFxClipRect()
    {
        // Covers the whole -1 to 1 range; it stays in use when there is no parent canvas or the
        // canvas has no world camera.
        Vector4 clampedRect = new Vector4(-1, -1, 1, 1);

        Canvas canvas = gameObject.GetComponentInParent<Canvas>();

        if (canvas != null && canvas.worldCamera != null)
        {
            Vector3[] corners = new Vector3[4];
            (transform as RectTransform).GetWorldCorners(corners);

            for (int i = 0; i < corners.Length; ++i)
            {
                corners[i] = canvas.worldCamera.WorldToViewportPoint(corners[i]);
            }

            // Viewport 0 to 1 maps to -1 to 1, e.g. a corner at viewport x 0.25 gives 0.25 * 2 - 1
            // = -0.5.
            clampedRect.x = corners[0].x * 2 - 1;
            clampedRect.y = corners[0].y * 2 - 1;
            clampedRect.z = corners[2].x * 2 - 1;
            clampedRect.w = corners[2].y * 2 - 1;
        }

        var renderers = GetComponentsInChildren<Renderer>(true);

        foreach (var item in renderers)
        {
            if (item.sharedMaterial.GetTag("ParticleMask", false) == "true")
            {
                Material[] materials;

                // In play mode renderer.materials returns per-renderer instances; in edit mode the
                // shared assets are written, so every renderer using them changes.
                if (Application.isPlaying)
                    materials = item.materials;
                else
                    materials = item.sharedMaterials;

                if (materials != null)
                {
                    for (int i = 0; i < materials.Length; i++)
                    {
                        if (materials[i] != null)
                        {
                            materials[i].SetVector("_ClipRect", clampedRect);
                        }
                    }
                }
            }
        }
    }
}
