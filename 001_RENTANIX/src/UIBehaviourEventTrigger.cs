/*
 * Exposes UIBehaviour lifecycle and layout callbacks as UEvent fields, each override doing nothing
 * but invoking its matching event. ExecuteInEditMode makes these fire in the editor as well as in
 * play mode. Only OnDestroy calls its base method, and it does so before invoking onDestroy.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace RENTANIX
{
    [ExecuteInEditMode]
    public class UIBehaviourEventTrigger : UIBehaviour
    {
        public UEvent onAwake = new UEvent();
        public UEvent onBeforeTransformParentChanged = new UEvent();
        public UEvent onCanvasGroupChanged = new UEvent();
        public UEvent onCanvasHierarchyChanged = new UEvent();
        public UEvent onDestroy = new UEvent();
        public UEvent onDidApplyAnimationProperties = new UEvent();
        public UEvent onDisable = new UEvent();
        public UEvent onEnable = new UEvent();
        public UEvent onRectTransformDimensionsChange = new UEvent();
        public UEvent onTransformParentChanged = new UEvent();
        public UEvent onStart = new UEvent();
        public UEvent onTransformChildrenChanged = new UEvent();

        /// <summary>
        /// Listeners that other scripts add after this Awake has run never receive onAwake.
        /// </summary>
        protected override void Awake()
        {
            onAwake.Invoke();
        }
        protected override void OnBeforeTransformParentChanged()
        {
            onBeforeTransformParentChanged.Invoke();
        }
        protected override void OnCanvasGroupChanged()
        {
            onCanvasGroupChanged.Invoke();
        }
        protected override void OnCanvasHierarchyChanged()
        {
            onCanvasHierarchyChanged.Invoke();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            onDestroy.Invoke();
        }
        protected override void OnDidApplyAnimationProperties()
        {
            onDidApplyAnimationProperties.Invoke();
        }
        protected override void OnDisable()
        {
            onDisable.Invoke();
        }
        protected override void OnEnable()
        {
            onEnable.Invoke();
        }
        protected override void OnRectTransformDimensionsChange()
        {
            onRectTransformDimensionsChange.Invoke();
        }
        protected override void OnTransformParentChanged()
        {
            onTransformParentChanged.Invoke();
        }
        protected override void Start()
        {
            onStart.Invoke();
        }
        /// <summary>
        /// Declared virtual here because UIBehaviour has no such override; Unity calls this message
        /// by name when the transform's children change.
        /// </summary>
        protected virtual void OnTransformChildrenChanged()
        {
            onTransformChildrenChanged.Invoke();
        }
    }
}
