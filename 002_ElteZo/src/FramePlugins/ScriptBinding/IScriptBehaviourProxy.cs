/*
 * The Lua implementation, LuaBehaviourProxy, treats this interface as a message table. Each method
 * becomes a call to the Lua class function of the same name, with the instance table first and the
 * method's arguments after it in declared order. Order of calls matters there. Awake alone loads
 * the class and creates the instance, so any message before Awake reaches no script. After
 * OnDestroy has released the instance, further messages are dropped too. A class that lacks a
 * handler simply never sees that message.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FramePlugins.ScriptBinding
{
    /// <summary>
    /// What a ScriptBehaviourBinder and its notifiers forward each Unity message to; the
    /// binder's proxyCreator makes one per binder.
    /// </summary>
    public interface IScriptBehaviourProxy
    {
        /// <summary>
        /// In LuaBehaviourProxy this is the only call that loads the class and builds the instance,
        /// so other messages depend on it having run first.
        /// </summary>
        void Awake();
        void Start();
        void OnEnable();
        void OnDisable();
        /// <summary>
        /// LuaBehaviourProxy runs the script's handler first and only then releases the instance.
        /// </summary>
        void OnDestroy();
        /// <summary>
        /// The spawner component is handed to the Lua handler unchanged, after the instance.
        /// </summary>
        void OnPooledAlloc(Component spawner);
        void OnPooledGet();
        void OnPooledRelease();
        void Update();
        void FixedUpdate();
        void LateUpdate();
        void OnKeyFrameI(int p);
        void OnKeyFrameS(string p1);
        /// <summary>
        /// dispatcher, stateHash and length reach the Lua handler in this order.
        /// </summary>
        void OnAnimatorStateEnter(AnimatorEventDispatcher dispatcher, int stateHash, float length);
        void OnAnimatorStateExit(AnimatorEventDispatcher dispatcher, int stateHash);
        void OnAnimatorIK(int layerIndex);
        void OnAnimatorMove();
        void OnPointerClick(PointerEventData eventData);
        void OnPointerDown(PointerEventData eventData);
        void OnPointerUp(PointerEventData eventData);
        void OnPointerEnter(PointerEventData eventData);
        void OnPointerExit(PointerEventData eventData);
        void OnScroll(PointerEventData eventData);
        void OnMove(AxisEventData eventData);
        void OnInitializePotentialDrag(PointerEventData eventData);
        void OnBeginDrag(PointerEventData eventData);
        void OnDrag(PointerEventData eventData);
        void OnDrop(PointerEventData eventData);
        void OnEndDrag(PointerEventData eventData);
        void OnSubmit(BaseEventData eventData);
        void OnUpdateSelected(BaseEventData eventData);
        void OnCancel(BaseEventData eventData);
        void OnDeselect(BaseEventData eventData);
        void OnSelect(BaseEventData eventData);
        void OnMouseDown();
        void OnMouseDrag();
        void OnMouseEnter();
        void OnMouseExit();
        void OnMouseOver();
        void OnMouseUp();
        void OnMouseUpAsButton();
        void OnCollisionEnter(Collision p);
        void OnCollisionExit(Collision p);
        void OnCollisionStay(Collision p);
        void OnTriggerEnter(Collider p);
        void OnTriggerExit(Collider p);
        void OnTriggerStay(Collider p);
        void OnCollisionEnter2D(Collision2D p);
        void OnCollisionExit2D(Collision2D p);
        void OnCollisionStay2D(Collision2D p);
        void OnTriggerEnter2D(Collider2D p);
        void OnTriggerExit2D(Collider2D p);
        void OnTriggerStay2D(Collider2D p);
        void OnJointBreak(float f);
        void OnControllerColliderHit(ControllerColliderHit p);
        void OnParticleCollision(GameObject other);
        void OnTransformChildrenChanged();
        void OnTransformParentChanged();
        void OnBeforeTransformParentChanged();
        void OnLevelWasLoaded();
        void OnPreCull();
        void OnPreRender();
        /// <summary>
        /// Both textures are passed on as two separate handler arguments.
        /// </summary>
        void OnRenderImage(RenderTexture src, RenderTexture dest);
        void OnWillRenderObject();
        void OnRenderObject();
        void OnPostRender();
        void OnBecameInvisible();
        void OnBecameVisible();
        void OnApplicationFocus(bool hasFocus);
        void OnApplicationPause(bool hasPause);
        void OnApplicationQuit();
        void OnRectTransformDimensionsChange();
        void OnCanvasGroupChanged();
        void OnCanvasHierarchyChanged();
        void OnDidApplyAnimationProperties();
    }
}
