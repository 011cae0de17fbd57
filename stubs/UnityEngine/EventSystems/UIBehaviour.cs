// Stand-in for Unity's uGUI UIBehaviour (UnityEngine.EventSystems) (no Unity here): the base of the UI
// components, with the engine messages as overridable virtuals.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }

        protected virtual void OnRectTransformDimensionsChange() { }
        protected virtual void OnBeforeTransformParentChanged() { }
        protected virtual void OnTransformParentChanged() { }
        protected virtual void OnDidApplyAnimationProperties() { }
        protected virtual void OnCanvasGroupChanged() { }
        protected virtual void OnCanvasHierarchyChanged() { }

        internal void SendCanvasGroupChanged()
        {
            OnCanvasGroupChanged();
        }

        public bool IsDestroyed()
        {
            return this == null;
        }
    }
}
