/*
 * Fits 3D content placed under a child named container into this UI element's RectTransform.
 * UpdateContainer measures the world bounds of that content, taken from renderers, colliders or
 * Container3DCollider components and filtered by layerMask. It scales the container non-uniformly
 * so the bounds' width and height match the rect's world size, blends the z scale between the two
 * using ZMatch, then measures again and moves the container so the bounds' centre sits on this
 * transform's position. It runs when objects are added, when the rect changes size after Start,
 * from the context menu, and on every gizmo draw.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace ElteZo
{
    public class Container3D : UIBehaviour
    {
        /// <summary>
        /// Below these sizes a bounds or rect counts as empty and UpdateContainer stops, which
        /// avoids dividing by zero.
        /// </summary>
        const float ModelEpsilon = 0.00001f;
        const float UIEpsilon = 0.001f;

        /// <summary>
        /// -1 sets every bit, so by default every layer counts toward the bounds.
        /// </summary>
        [HideInInspector]
        public int layerMask = -1;
        /// <summary>
        /// Weight for the z scale: 0 uses the x scale, 1 uses the y scale and 0.5 uses their
        /// average.
        /// </summary>
        [Range(0, 1)]
        public float ZMatch = 0.5f;

        public enum AlignMode
        {
            ByRenderer,
            ByCollider,
            ByContainer3DCollider,
        }
        public AlignMode alignMode;

        /// <summary>
        /// Extra z shift applied after centring, in world units: ZOffsetRatio times the bounds
        /// depth, plus ZOffsetValue.
        /// </summary>
        public float ZOffsetRatio;
        public float ZOffsetValue;

        List<Bounds> _boundsCache = new List<Bounds>();
        List<Transform> contents = new List<Transform>();

        /// <summary>
        /// Set in Start, so size changes during the initial layout do not trigger a refit.
        /// </summary>
        bool _running;
        RectTransform _rectTransform;

        Transform _container;

        public void Start()
        {
            _running = true;
        }

        /// <summary>
        /// The object's local scale and position are reset inside the container before the refit,
        /// so its prefab values do not skew the measured bounds.
        /// </summary>
        public void AddObject(Transform obj)
        {
            obj.SetParent(container);
            obj.localScale = Vector3.one;
            obj.localPosition = Vector3.zero;

            contents.Add(obj);

            UpdateContainer();
        }

        public void ClearObjects()
        {
            // Only objects still parented to the container are destroyed, but every entry is
            // dropped from the list.
            foreach (var c in contents)
            {
                if (c.parent == container)
                    GameObject.Destroy(c.gameObject);
            }
            contents.Clear();
        }

        [ContextMenu("Update Container")]
        public void UpdateContainer()
        {
            // The bounds are in world space, so they are compared below with the rect size
            // multiplied by lossyScale.
            GetBounds(_boundsCache);
            Bounds b = calcuBounds(_boundsCache);
            if (b.size.x < ModelEpsilon || b.size.y < ModelEpsilon)
                return;

            Vector2 r = rectTransform.rect.size;
            if (r.x < UIEpsilon || r.y < UIEpsilon)
                return;

            //match x/y 
            //对齐xy时候，是将model的边缘对齐rect的边缘，等比例输出
            Vector3 globalScale = this.transform.lossyScale;
            Vector3 s = container.localScale;
            // Example: a 200x100 rect under lossyScale 0.01 is 2x1 world units. Content 4x1 in
            // size at container scale 1 gives s.x 0.5 and s.y 1, and with ZMatch 0.5, s.z 0.75.
            // The ratio multiplies the current scale, so a second call on unchanged content leaves
            // the scale as it is.
            s.x *= (r.x * globalScale.x) / b.size.x;
            s.y *= (r.y * globalScale.y) / b.size.y;

            //match z
            //对齐z的时候，两个min和max进行way对齐，目前是0.5，即居中对齐
            //先算x,y的插值，然后插进Z
            float xWay = 1 - ZMatch;
            float yWay = ZMatch;
            s.z = s.x * xWay + s.y * yWay;
            container.localScale = s;

            // Measured again because the scale change resized the bounds and moved their centre.
            GetBounds(_boundsCache);
            b = calcuBounds(_boundsCache);


            //pivot
            //最后计算偏移量，ab是非均大的。最后的偏移转换到localspace，还要除以globalScale
            Vector3 delta = this.transform.position - b.center;
            delta.z += (ZOffsetRatio * b.size.z + ZOffsetValue);
            delta.x /= globalScale.x;
            delta.y /= globalScale.y;
            delta.z /= globalScale.z;
            container.localPosition += delta;
        }

        public RectTransform rectTransform
        {
            get
            {
                // The cast requires this component to sit on a UI object that has a RectTransform.
                if (_rectTransform == null)
                    _rectTransform = (RectTransform)transform;
                return _rectTransform;
            }
        }

        public Transform container
        {
            get
            {
                // Looks for a child named container and creates one with a RectTransform if none
                // exists. Passing false keeps its default local values under this object.
                if (_container == null)
                {

                    _container = transform.Find("container");
                    if (_container == null)
                    {
                        _container = new GameObject("container", typeof(RectTransform)).transform;
                        _container.SetParent(transform, false);
                    }
                }
                return _container;
            }
        }

        GameObject GetMeauseRoot()
        {
            return container.gameObject;
        }

        /// <summary>
        /// The first bounds is copied and the rest are encapsulated into it. An empty list yields a
        /// zero-sized default Bounds, which UpdateContainer then rejects.
        /// </summary>
        Bounds calcuBounds(List<Bounds> renders)
        {
            Bounds b = new Bounds();
            bool first = false;
            foreach (Bounds r in renders)
            {
                if (!first)
                {
                    b = r;
                    first = true;
                }
                else
                {
                    b.Encapsulate(r);
                }
            }
            return b;
        }

        List<Container3DCollider> meauseItemsCache = new List<Container3DCollider>();
        List<Collider> collidersCache = new List<Collider>();
        List<Renderer> renderersCache = new List<Renderer>();

        /// <summary>
        /// Tests the bit for the given layer (0 to 31) in layerMask.
        /// </summary>
        bool checkMask(int layer)
        {
            return ((1 << layer) & layerMask) != 0;
        }

        /// <summary>
        /// The cache lists avoid allocating on each call and are cleared afterwards so they hold no
        /// component references. GetComponentsInChildren without includeInactive skips inactive
        /// objects.
        /// </summary>
        void GetBounds(List<Bounds> result)
        {
            result.Clear();
            switch (alignMode)
            {
                case AlignMode.ByRenderer:
                    renderersCache.Clear();
                    GetMeauseRoot().GetComponentsInChildren(renderersCache);
                    foreach (Renderer r in renderersCache)
                    {
                        if (!checkMask(r.gameObject.layer))
                            continue;
                        result.Add(r.bounds);
                    }
                    renderersCache.Clear();
                    break;
                case AlignMode.ByCollider:
                    collidersCache.Clear();
                    GetMeauseRoot().GetComponentsInChildren(collidersCache);
                    foreach (Collider col in collidersCache)
                    {
                        if (!checkMask(col.gameObject.layer))
                            continue;
                        result.Add(col.bounds);
                    }
                    collidersCache.Clear();
                    break;

                case AlignMode.ByContainer3DCollider:
                    meauseItemsCache.Clear();
                    GetMeauseRoot().GetComponentsInChildren(meauseItemsCache);
                    foreach (Container3DCollider c in meauseItemsCache)
                    {
                        if (!checkMask(c.gameObject.layer))
                            continue;
                        // In this mode the bounds come from the collider that each
                        // Container3DCollider returns.
                        result.Add(c.GetCollider().bounds);
                    }
                    meauseItemsCache.Clear();
                    break;
            }
        }

        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            if (_running)
                UpdateContainer();
        }

        /// <summary>
        /// Draws the content bounds, a line to their centre and a line to the container, then
        /// refits. As a result, a selected object in the editor keeps refitting on every redraw.
        /// </summary>
        void OnDrawGizmosSelected()
        {
            GetBounds(_boundsCache);
            Bounds b = calcuBounds(_boundsCache);
            Gizmos.color = new Color(0, 0.6f, 1, 0.3f);
            Gizmos.DrawCube(b.center, b.size);

            Gizmos.color = new Color(0, 0, 1, 0.5f);
            Gizmos.DrawLine(transform.position, b.center);

            Gizmos.color = new Color(0, 1, 0, 0.5f);
            Gizmos.DrawLine(transform.position, container.position);

            UpdateContainer();
        }
    }
}
