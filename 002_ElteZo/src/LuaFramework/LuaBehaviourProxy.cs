/*
 * Bridges one ScriptBehaviourBinder to a Lua class. The proxy holds the binder, the class cache
 * returned by ULuaManager and one instance table. Every IScriptBehaviourProxy message funnels
 * through the private Call helper, which does nothing until Awake has produced an instance.
 * Lifetime follows call order: Awake creates the instance, and OnDestroy runs the Lua handler
 * before releasing it. The cached class itself is left alone. The public helpers give whoever
 * holds the proxy access to the binder's coroutines, its bind items and its asset status.
 */
using System;
using System.Collections;
using FramePlugins.ScriptBinding;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using ElteZo;

namespace LuaFramework
{
    /// <summary>
    /// Runs a binder's Lua behaviour class: on Awake the class named by the binder's scriptName is
    /// loaded through ULuaManager and an instance table made for this binder (initLuaBehaviour gets
    /// it with the proxy); every message then calls the class function of the same name
    /// (LuaClassFunc) with the instance first. A class that lacks a function does not get that
    /// message.
    /// </summary>
    public class LuaBehaviourProxy : IScriptBehaviourProxy
    {
        public static bool WeakAssetEnabled = false;

        /// <summary>
        /// Each call builds a fresh proxy; nothing is loaded from Lua until Awake runs.
        /// </summary>
        public static IScriptBehaviourProxy CreateInstance(ScriptBehaviourBinder binder)
        {
            return new LuaBehaviourProxy(binder);
        }

        public ScriptBehaviourBinder binder { get; private set; }
        /// <summary>
        /// Both of these read through the binder, so they reflect the binder's current object
        /// rather than a copy.
        /// </summary>
        public GameObject gameObject { get { return binder.gameObject; } }
        public Transform transform { get { return binder.transform; } }
        /// <summary>
        /// Awake reads this to pick the class, so setting it before Awake changes which class
        /// loads; error logs and ToString also use it.
        /// </summary>
        public string luaName { get; set; }
        /// <summary>
        /// Stays null before Awake; after a failed load it may hold a cache that carries only an
        /// error code and message.
        /// </summary>
        public LuaBehaviourClassCache luaClass { get; private set; }
        /// <summary>
        /// Null before a successful Awake and after OnDestroy; Call checks this to decide whether a
        /// message reaches Lua at all.
        /// </summary>
        public LuaTable luaInstance { get; private set; }

        public LuaBehaviourProxy(ScriptBehaviourBinder binder)
        {
            this.binder = binder;
            // The script name is copied once, so a later change to binder.scriptName does not
            // reach this proxy.
            luaName = binder.scriptName;
        }

        /// <summary>
        /// Resolves the Lua function through the class cache and calls it as function(self, ...).
        /// For example, OnAnimatorStateExit(d, 5) becomes OnAnimatorStateExit(instance, d, 5) in
        /// Lua.
        /// </summary>
        void Call(LuaClassFunc f, params object[] args)
        {
            // Covers both a proxy that has not run Awake and one whose class failed to load.
            if (luaInstance == null || luaClass == null) return;
            LuaFunction func = luaClass.GetFunction(f);
            // GetFunction also records a miss, so a class without this handler is searched once
            // and skipped cheaply after that.
            if (func == null) return;
            try
            {
                func.BeginPCall();
                // The instance goes on the stack before the arguments, which makes it the Lua
                // function's first parameter (self).
                func.Push(luaInstance);
                // With no arguments the params array is empty and nothing extra is pushed.
                func.PushArgs(args);
                func.PCall();
                func.EndPCall();
            }
            catch (LuaException e)
            {
                // As Unity does with a message that throws: logged, and the next message still runs.
                Diagnostic.Error("{0}.{1}: {2}", luaName, f, e.Message);
            }
        }

        public void Awake()
        {
            // The manager may return null, or a cache that only carries an error; either way Awake
            // stops here and every later message is dropped.
            luaClass = ULuaManager.instance.LoadLuaBehaviourClass(luaName);
            if (luaClass == null || !luaClass.IsValid) return;
            // CreateInstance runs initLuaBehaviour(instance, this) first, so the script has the
            // proxy before its own Awake handler runs.
            luaInstance = luaClass.CreateInstance(this);
            Call(LuaClassFunc.Awake);
        }

        public void OnDestroy()
        {
            // This must run before the dispose below, because Call needs the instance to still be
            // set.
            Call(LuaClassFunc.OnDestroy);
            if (luaInstance != null)
            {
                // luaClass is not disposed here; only this binder's instance table is released,
                // and any message after this is ignored.
                luaInstance.Dispose();
                luaInstance = null;
            }
        }

        /// <summary>
        /// Each forwarder below picks the LuaClassFunc member that shares its name and passes its
        /// parameters in declared order.
        /// </summary>
        public void Start() { Call(LuaClassFunc.Start); }
        public void OnEnable() { Call(LuaClassFunc.OnEnable); }
        public void OnDisable() { Call(LuaClassFunc.OnDisable); }
        public void OnPooledAlloc(Component spawner) { Call(LuaClassFunc.OnPooledAlloc, spawner); }
        public void OnPooledGet() { Call(LuaClassFunc.OnPooledGet); }
        public void OnPooledRelease() { Call(LuaClassFunc.OnPooledRelease); }
        /// <summary>
        /// Called every frame; after the first lookup the function comes from the class cache, so
        /// the per-frame cost is the protected call.
        /// </summary>
        public void Update() { Call(LuaClassFunc.Update); }
        public void FixedUpdate() { Call(LuaClassFunc.FixedUpdate); }
        public void LateUpdate() { Call(LuaClassFunc.LateUpdate); }
        public void OnKeyFrameI(int p) { Call(LuaClassFunc.OnKeyFrameI, p); }
        public void OnKeyFrameS(string p1) { Call(LuaClassFunc.OnKeyFrameS, p1); }
        public void OnAnimatorStateEnter(AnimatorEventDispatcher dispatcher, int stateHash, float length) { Call(LuaClassFunc.OnAnimatorStateEnter, dispatcher, stateHash, length); }
        public void OnAnimatorStateExit(AnimatorEventDispatcher dispatcher, int stateHash) { Call(LuaClassFunc.OnAnimatorStateExit, dispatcher, stateHash); }
        public void OnAnimatorIK(int layerIndex) { Call(LuaClassFunc.OnAnimatorIK, layerIndex); }
        public void OnAnimatorMove() { Call(LuaClassFunc.OnAnimatorMove); }
        public void OnPointerClick(PointerEventData eventData) { Call(LuaClassFunc.OnPointerClick, eventData); }
        public void OnPointerDown(PointerEventData eventData) { Call(LuaClassFunc.OnPointerDown, eventData); }
        public void OnPointerUp(PointerEventData eventData) { Call(LuaClassFunc.OnPointerUp, eventData); }
        public void OnPointerEnter(PointerEventData eventData) { Call(LuaClassFunc.OnPointerEnter, eventData); }
        public void OnPointerExit(PointerEventData eventData) { Call(LuaClassFunc.OnPointerExit, eventData); }
        public void OnScroll(PointerEventData eventData) { Call(LuaClassFunc.OnScroll, eventData); }
        public void OnMove(AxisEventData eventData) { Call(LuaClassFunc.OnMove, eventData); }
        public void OnInitializePotentialDrag(PointerEventData eventData) { Call(LuaClassFunc.OnInitializePotentialDrag, eventData); }
        public void OnBeginDrag(PointerEventData eventData) { Call(LuaClassFunc.OnBeginDrag, eventData); }
        public void OnDrag(PointerEventData eventData) { Call(LuaClassFunc.OnDrag, eventData); }
        public void OnDrop(PointerEventData eventData) { Call(LuaClassFunc.OnDrop, eventData); }
        public void OnEndDrag(PointerEventData eventData) { Call(LuaClassFunc.OnEndDrag, eventData); }
        public void OnSubmit(BaseEventData eventData) { Call(LuaClassFunc.OnSubmit, eventData); }
        public void OnUpdateSelected(BaseEventData eventData) { Call(LuaClassFunc.OnUpdateSelected, eventData); }
        public void OnCancel(BaseEventData eventData) { Call(LuaClassFunc.OnCancel, eventData); }
        public void OnDeselect(BaseEventData eventData) { Call(LuaClassFunc.OnDeselect, eventData); }
        public void OnSelect(BaseEventData eventData) { Call(LuaClassFunc.OnSelect, eventData); }
        public void OnMouseDown() { Call(LuaClassFunc.OnMouseDown); }
        public void OnMouseDrag() { Call(LuaClassFunc.OnMouseDrag); }
        public void OnMouseEnter() { Call(LuaClassFunc.OnMouseEnter); }
        public void OnMouseExit() { Call(LuaClassFunc.OnMouseExit); }
        public void OnMouseOver() { Call(LuaClassFunc.OnMouseOver); }
        public void OnMouseUp() { Call(LuaClassFunc.OnMouseUp); }
        public void OnMouseUpAsButton() { Call(LuaClassFunc.OnMouseUpAsButton); }
        public void OnCollisionEnter(Collision p) { Call(LuaClassFunc.OnCollisionEnter, p); }
        public void OnCollisionExit(Collision p) { Call(LuaClassFunc.OnCollisionExit, p); }
        public void OnCollisionStay(Collision p) { Call(LuaClassFunc.OnCollisionStay, p); }
        public void OnTriggerEnter(Collider p) { Call(LuaClassFunc.OnTriggerEnter, p); }
        public void OnTriggerExit(Collider p) { Call(LuaClassFunc.OnTriggerExit, p); }
        public void OnTriggerStay(Collider p) { Call(LuaClassFunc.OnTriggerStay, p); }
        public void OnCollisionEnter2D(Collision2D p) { Call(LuaClassFunc.OnCollisionEnter2D, p); }
        public void OnCollisionExit2D(Collision2D p) { Call(LuaClassFunc.OnCollisionExit2D, p); }
        public void OnCollisionStay2D(Collision2D p) { Call(LuaClassFunc.OnCollisionStay2D, p); }
        public void OnTriggerEnter2D(Collider2D p) { Call(LuaClassFunc.OnTriggerEnter2D, p); }
        public void OnTriggerExit2D(Collider2D p) { Call(LuaClassFunc.OnTriggerExit2D, p); }
        public void OnTriggerStay2D(Collider2D p) { Call(LuaClassFunc.OnTriggerStay2D, p); }
        public void OnJointBreak(float f) { Call(LuaClassFunc.OnJointBreak, f); }
        public void OnControllerColliderHit(ControllerColliderHit p) { Call(LuaClassFunc.OnControllerColliderHit, p); }
        public void OnParticleCollision(GameObject other) { Call(LuaClassFunc.OnParticleCollision, other); }
        public void OnTransformChildrenChanged() { Call(LuaClassFunc.OnTransformChildrenChanged); }
        public void OnTransformParentChanged() { Call(LuaClassFunc.OnTransformParentChanged); }
        public void OnBeforeTransformParentChanged() { Call(LuaClassFunc.OnBeforeTransformParentChanged); }
        public void OnLevelWasLoaded() { Call(LuaClassFunc.OnLevelWasLoaded); }
        public void OnPreCull() { Call(LuaClassFunc.OnPreCull); }
        public void OnPreRender() { Call(LuaClassFunc.OnPreRender); }
        public void OnRenderImage(RenderTexture src, RenderTexture dest) { Call(LuaClassFunc.OnRenderImage, src, dest); }
        public void OnWillRenderObject() { Call(LuaClassFunc.OnWillRenderObject); }
        public void OnRenderObject() { Call(LuaClassFunc.OnRenderObject); }
        public void OnPostRender() { Call(LuaClassFunc.OnPostRender); }
        public void OnBecameInvisible() { Call(LuaClassFunc.OnBecameInvisible); }
        public void OnBecameVisible() { Call(LuaClassFunc.OnBecameVisible); }
        public void OnApplicationFocus(bool hasFocus) { Call(LuaClassFunc.OnApplicationFocus, hasFocus); }
        public void OnApplicationPause(bool hasPause) { Call(LuaClassFunc.OnApplicationPause, hasPause); }
        public void OnApplicationQuit() { Call(LuaClassFunc.OnApplicationQuit); }
        public void OnRectTransformDimensionsChange() { Call(LuaClassFunc.OnRectTransformDimensionsChange); }
        public void OnCanvasGroupChanged() { Call(LuaClassFunc.OnCanvasGroupChanged); }
        public void OnCanvasHierarchyChanged() { Call(LuaClassFunc.OnCanvasHierarchyChanged); }
        public void OnDidApplyAnimationProperties() { Call(LuaClassFunc.OnDidApplyAnimationProperties); }

        /// <summary>
        /// Returns the Lua instance table. This is null before Awake, after a failed load and after
        /// OnDestroy.
        /// </summary>
        public object GetScriptHandle()
        {
            return luaInstance;
        }

        /// <summary>
        /// Same rule as the GC report: a binder whose object lies in no loaded scene is on an asset.
        /// </summary>
        public bool IsAssetObject()
        {
            // Unity's bool test on the binder makes a destroyed or missing binder count as not an
            // asset instead of throwing.
            return binder && binder.gameObject.scene.rootCount == 0;
        }

        public object StartCoroutine(IEnumerator routine)
        {
            // The Coroutine is returned as object so the script can later hand it back to
            // StopCoroutine.
            return binder.StartCoroutine(routine);
        }

        public void StopCoroutine(object routine)
        {
            // Accepts either the Coroutine from StartCoroutine or the routine itself; any other
            // value, null included, is ignored.
            if (routine is UnityEngine.Coroutine) binder.StopCoroutine((UnityEngine.Coroutine)routine);
            else if (routine is IEnumerator) binder.StopCoroutine((IEnumerator)routine);
        }

        public object GetBindObject(int index)
        {
            // The index counts from zero in the binder's bindItems order; there is no bounds check
            // here.
            return binder.bindItems[index].obj;
        }

        public string GetBindName(int index)
        {
            // Uses the same zero-based index as GetBindObject, so the same index yields a matching
            // name and object.
            return binder.bindItems[index].name;
        }

        /// <summary>
        /// The editor drives Update of a binder that is not playing through this.
        /// </summary>
        public void UpdateInEditor()
        {
            // isEditor is also true in Play mode inside the editor, so this check only blocks
            // player builds.
            if (Application.isEditor) Call(LuaClassFunc.Update);
        }

        public override string ToString()
        {
            // Log text for this proxy; luaName comes from the binder's scriptName unless it was
            // reassigned.
            return "LuaBehaviourProxy[" + luaName + "]";
        }
    }
}
