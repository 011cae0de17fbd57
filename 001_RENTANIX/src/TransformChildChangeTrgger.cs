/*
 * Invokes onChange when this object's children change while it is active in the hierarchy, and
 * when driven properties are reapplied on a direct child RectTransform.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RENTANIX
{
    // 当子节点发生变化的时候
    public class TransformChildChangeTrgger : MonoBehaviour
    {
        protected void OnEnable()
        {
            // The static event fires for every RectTransform, so the handler filters by parent and
            // is removed in OnDisable.
            RectTransform.reapplyDrivenProperties += ReapplyDrivenProperties;
        }
        protected void OnDisable()
        {
            RectTransform.reapplyDrivenProperties -= ReapplyDrivenProperties;
        }
        void ReapplyDrivenProperties(RectTransform driven)
        {
            if (driven.parent == transform)
            {
                onChange.Invoke();
            }
        }
        protected virtual void OnTransformChildrenChanged()
        {
            if (gameObject.activeInHierarchy)
            {
                onChange.Invoke();
            }
        }

        public UEvent onChange = new UEvent();
    }
}
