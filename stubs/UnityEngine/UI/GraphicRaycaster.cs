// Stand-in for Unity's uGUI GraphicRaycaster (no Unity here): hits the raycast-target graphics of its
// canvas whose rect contains the screen point and whose raycast filters accept it, topmost first.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        [SerializeField] private bool m_IgnoreReversedGraphics = true;
        /// <summary>
        /// Raycast never reads this setting in this stub, while in Unity it lets 2D or 3D physics
        /// hits in front of the graphics block them.
        /// </summary>
        [SerializeField] private BlockingObjects m_BlockingObjects = BlockingObjects.None;

        public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }
        public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }

        private Canvas canvas { get { return GetComponent<Canvas>(); } }

        public override int sortOrderPriority
        {
            get
            {
                var c = canvas;
                if (c != null && c.renderMode == RenderMode.ScreenSpaceOverlay) return c.sortingOrder;
                return base.sortOrderPriority;
            }
        }

        public override Camera eventCamera
        {
            get
            {
                var c = canvas;
                if (c == null || c.renderMode == RenderMode.ScreenSpaceOverlay
                    || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null))
                    return null;
                return c.worldCamera != null ? c.worldCamera : Camera.main;
            }
        }

        /// <summary>
        /// This stub uses eventData.position as it is, while Unity also checks which display the
        /// pointer is on against the canvas's target display.
        /// </summary>
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            var c = canvas;
            if (c == null) return;
            c.rootCanvas.UpdateRootRect();
            var cam = eventCamera;
            var pos = eventData.position;
            var depths = Graphic.ComputeDepths(c.rootCanvas.transform);
            var hits = new List<KeyValuePair<Graphic, int>>();
            foreach (var g in GraphicRegistry.GetGraphicsForCanvas(c))
            {
                int d;
                if (!g.raycastTarget || !depths.TryGetValue(g, out d)) continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, pos, cam)) continue;
                if (cam != null && cam.WorldToScreenPoint(g.rectTransform.position).z > cam.farClipPlane) continue;
                if (!g.Raycast(pos, cam)) continue;
                hits.Add(new KeyValuePair<Graphic, int>(g, d));
            }
            hits.Sort((a, b) => b.Value.CompareTo(a.Value));

            foreach (var hit in hits)
            {
                var go = hit.Key.gameObject;
                var goForward = go.transform.rotation * Vector3.forward;
                if (m_IgnoreReversedGraphics)
                {
                    var viewForward = cam == null ? Vector3.forward : cam.transform.rotation * Vector3.forward;
                    if (Vector3.Dot(viewForward, goForward) <= 0) continue;
                }
                float distance = 0;
                if (cam != null && c.renderMode != RenderMode.ScreenSpaceOverlay)
                {
                    var ray = cam.ScreenPointToRay(pos);
                    distance = Vector3.Dot(goForward, go.transform.position - ray.origin) / Vector3.Dot(goForward, ray.direction);
                    if (distance < 0) continue;
                }
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = go,
                    module = this,
                    distance = distance,
                    screenPosition = pos,
                    index = resultAppendList.Count,
                    depth = hit.Value,
                    sortingLayer = c.sortingLayerID,
                    sortingOrder = c.sortingOrder
                });
            }
        }
    }
}
