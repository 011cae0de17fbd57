/*
 * Applies a named sorting layer and an order to every Renderer below this object, inactive ones
 * included. When setCanvas is on, it does the same to every child Canvas. The order either
 * replaces each current sortingOrder or is added to it, depending on addOrderTo. This runs on
 * Start and again from ResetOrder.
 */
using UnityEngine;

namespace FramePlugins
{
    public class SetSortingLayer : MonoBehaviour
    {
        public string sortingLayerName = "Default";

        public int orderInLayer;

        public bool setCanvas;

        public bool addOrderTo;

        public void Start()
        {
            SetOrder();
        }

        /// <summary>
        /// 设置Order。
        /// </summary>
        private void SetOrder()
        {
            var renders = GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < renders.Length; i++)
            {
                renders[i].sortingLayerID = SortingLayer.NameToID(sortingLayerName);
                if (addOrderTo)
                {
                    // Adding builds on the current value: with orderInLayer 5, a renderer at 2
                    // becomes 7, and a second call makes it 12.
                    renders[i].sortingOrder += orderInLayer;
                }
                else
                {
                    renders[i].sortingOrder = orderInLayer;
                }
            }

            if (setCanvas)
            {
                var canvas = GetComponentsInChildren<Canvas>(true);
                for (int i = 0; i < canvas.Length; i++)
                {
                    canvas[i].sortingLayerID = SortingLayer.NameToID(sortingLayerName);

                    // Canvases follow the same replace-or-add rule as renderers.
                    if (addOrderTo)
                    {
                        canvas[i].sortingOrder += orderInLayer;
                    }
                    else
                    {
                        canvas[i].sortingOrder = orderInLayer;
                    }
                }
            }
        }

        public void ResetOrder(int newOrder)
        {
            // The new order is stored first, so it replaces or is added to every renderer and
            // canvas, and later calls use it too.
            orderInLayer = newOrder;
            SetOrder();
        }
    }
}
