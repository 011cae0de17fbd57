/*
 * Stretches a RectTransform to fill its parent exactly, with unit scale and no local offset.
 */
using System;
using UnityEngine;

namespace FramePlugins
{
    public static class TransformExtension
    {
        /// <param name="transform"></param>
        public static void AnchorToCorners(this RectTransform transform)
        {
            // A null transform throws, while a transform with no parent is left unchanged.
            if (transform == null)
            {
                throw new ArgumentNullException("transform");
            }

            if (transform.parent == null)
            {
                return;
            }
            transform.localScale = Vector3.one;
            transform.localPosition = Vector3.zero;
            RectTransform parentRectTransform = transform.parent.GetComponent<RectTransform>();

            Vector2 newAnchorsMin = new Vector2(0, 0);
            Vector2 newAnchorsMax = new Vector2(1, 1);

            // Anchors at (0,0) and (1,1) pin the corners to the parent's corners. Zero offsets
            // then make the edges coincide, so the rect follows the parent's size.
            transform.anchorMin = newAnchorsMin;
            transform.anchorMax = newAnchorsMax;
            transform.offsetMax = transform.offsetMin = new Vector2(0, 0); 
        }
        
    }
}
