/*
 * Exposes the LuaClassFunc enum to Lua scripts through the ToLua binding layer. Register opens an
 * enum table on the LuaState and binds each member name to a getter callback that pushes the
 * matching value. It also adds an IntToEnum conversion function, closes the table, and installs
 * CheckType and Push as the generic hooks for LuaClassFunc. Every getter takes no input and leaves
 * exactly one value on the Lua stack. IntToEnum turns a Lua number into a LuaClassFunc by plain
 * casting, and Push and the getters share the same ToLua.Push conversion.
 */
using LuaInterface;
using LuaFramework;
using System;
using ToLua = LuaInterface.ToLua;

/// <summary>
/// Static wrapper with no fields or instance state; everything it owns is set up by one Register
/// call and then reached only through the callbacks it hands to the LuaState and to the generic
/// trait classes.
/// </summary>
public class LuaFramework_LuaClassFuncWrap {
	/// <summary>
	/// Must run while the LuaState's bindings are being built; the getters, IntToEnum and the two
	/// trait hooks stay unreachable from Lua and from generic marshalling code until this method
	/// has run.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the table for LuaClassFunc; each RegVar and RegFunction call up to EndEnum adds
		// its entry to this table, so those calls must stay between BeginEnum and EndEnum.
		L.BeginEnum(typeof(LuaClassFunc));
		// The null third argument registers no setter, only a getter. Because nil is a reserved
		// word in Lua, scripts must reach this entry by bracket indexing such as
		// LuaClassFunc["nil"], since dot syntax would not parse.
		L.RegVar("nil", get_nil, null);
		// Each Lua-visible name is paired with a getter of the same name; the value Lua receives
		// comes from the getter's LuaClassFunc member, not from the string, so a renamed string
		// still yields the same value.
		L.RegVar("initLuaBehaviour", get_initLuaBehaviour, null);
		L.RegVar("Awake", get_Awake, null);
		L.RegVar("OnEnable", get_OnEnable, null);
		L.RegVar("Start", get_Start, null);
		L.RegVar("OnPooledAlloc", get_OnPooledAlloc, null);
		L.RegVar("OnPooledGet", get_OnPooledGet, null);
		L.RegVar("OnPooledRelease", get_OnPooledRelease, null);
		L.RegVar("OnDisable", get_OnDisable, null);
		L.RegVar("OnDestroy", get_OnDestroy, null);
		L.RegVar("OnDestroyed", get_OnDestroyed, null);
		L.RegVar("Update", get_Update, null);
		L.RegVar("FixedUpdate", get_FixedUpdate, null);
		L.RegVar("LateUpdate", get_LateUpdate, null);
		L.RegVar("OnKeyFrameI", get_OnKeyFrameI, null);
		L.RegVar("OnKeyFrameS", get_OnKeyFrameS, null);
		L.RegVar("OnAnimatorStateEnter", get_OnAnimatorStateEnter, null);
		L.RegVar("OnAnimatorStateExit", get_OnAnimatorStateExit, null);
		L.RegVar("OnPointerClick", get_OnPointerClick, null);
		L.RegVar("OnPointerDown", get_OnPointerDown, null);
		L.RegVar("OnPointerUp", get_OnPointerUp, null);
		L.RegVar("OnPointerEnter", get_OnPointerEnter, null);
		L.RegVar("OnPointerExit", get_OnPointerExit, null);
		L.RegVar("OnScroll", get_OnScroll, null);
		L.RegVar("OnMove", get_OnMove, null);
		L.RegVar("OnInitializePotentialDrag", get_OnInitializePotentialDrag, null);
		L.RegVar("OnBeginDrag", get_OnBeginDrag, null);
		L.RegVar("OnDrag", get_OnDrag, null);
		L.RegVar("OnDrop", get_OnDrop, null);
		L.RegVar("OnEndDrag", get_OnEndDrag, null);
		L.RegVar("OnSubmit", get_OnSubmit, null);
		L.RegVar("OnUpdateSelected", get_OnUpdateSelected, null);
		L.RegVar("OnCancel", get_OnCancel, null);
		L.RegVar("OnDeselect", get_OnDeselect, null);
		L.RegVar("OnSelect", get_OnSelect, null);
		L.RegVar("OnMouseDown", get_OnMouseDown, null);
		L.RegVar("OnMouseDrag", get_OnMouseDrag, null);
		L.RegVar("OnMouseEnter", get_OnMouseEnter, null);
		L.RegVar("OnMouseExit", get_OnMouseExit, null);
		L.RegVar("OnMouseOver", get_OnMouseOver, null);
		L.RegVar("OnMouseUp", get_OnMouseUp, null);
		L.RegVar("OnMouseUpAsButton", get_OnMouseUpAsButton, null);
		// The order of these RegVar calls only decides the order in which entries are added to the
		// table; it does not assign or change any enum values.
		L.RegVar("OnCollisionEnter", get_OnCollisionEnter, null);
		L.RegVar("OnCollisionExit", get_OnCollisionExit, null);
		L.RegVar("OnCollisionStay", get_OnCollisionStay, null);
		L.RegVar("OnTriggerEnter", get_OnTriggerEnter, null);
		L.RegVar("OnTriggerExit", get_OnTriggerExit, null);
		L.RegVar("OnTriggerStay", get_OnTriggerStay, null);
		// The 2D collision entries are registered in Stay, Enter, Exit order, unlike the 3D group
		// above; as with every entry here, this affects only insertion order, not the values
		// scripts read.
		L.RegVar("OnCollisionStay2D", get_OnCollisionStay2D, null);
		L.RegVar("OnCollisionEnter2D", get_OnCollisionEnter2D, null);
		L.RegVar("OnCollisionExit2D", get_OnCollisionExit2D, null);
		L.RegVar("OnTriggerEnter2D", get_OnTriggerEnter2D, null);
		L.RegVar("OnTriggerExit2D", get_OnTriggerExit2D, null);
		L.RegVar("OnTriggerStay2D", get_OnTriggerStay2D, null);
		L.RegVar("OnJointBreak", get_OnJointBreak, null);
		L.RegVar("OnDrawGizmos", get_OnDrawGizmos, null);
		L.RegVar("OnDrawGizmosSelected", get_OnDrawGizmosSelected, null);
		L.RegVar("OnGUI", get_OnGUI, null);
		L.RegVar("OnTransformChildrenChanged", get_OnTransformChildrenChanged, null);
		L.RegVar("OnTransformParentChanged", get_OnTransformParentChanged, null);
		L.RegVar("OnBeforeTransformParentChanged", get_OnBeforeTransformParentChanged, null);
		// Adding a member to LuaClassFunc makes it visible to Lua only once a RegVar line here and
		// a matching getter below are both added.
		L.RegVar("OnLevelWasLoaded", get_OnLevelWasLoaded, null);
		L.RegVar("OnPreCull", get_OnPreCull, null);
		L.RegVar("OnPreRender", get_OnPreRender, null);
		L.RegVar("OnRenderImage", get_OnRenderImage, null);
		L.RegVar("OnWillRenderObject", get_OnWillRenderObject, null);
		L.RegVar("OnRenderObject", get_OnRenderObject, null);
		L.RegVar("OnPostRender", get_OnPostRender, null);
		L.RegVar("OnBecameInvisible", get_OnBecameInvisible, null);
		L.RegVar("OnBecameVisible", get_OnBecameVisible, null);
		L.RegVar("OnParticleCollision", get_OnParticleCollision, null);
		L.RegVar("OnControllerColliderHit", get_OnControllerColliderHit, null);
		L.RegVar("OnApplicationFocus", get_OnApplicationFocus, null);
		L.RegVar("OnApplicationPause", get_OnApplicationPause, null);
		L.RegVar("OnApplicationQuit", get_OnApplicationQuit, null);
		L.RegVar("OnAnimatorIK", get_OnAnimatorIK, null);
		L.RegVar("OnAnimatorMove", get_OnAnimatorMove, null);
		L.RegVar("OnRectTransformDimensionsChange", get_OnRectTransformDimensionsChange, null);
		L.RegVar("OnCanvasGroupChanged", get_OnCanvasGroupChanged, null);
		L.RegVar("OnCanvasHierarchyChanged", get_OnCanvasHierarchyChanged, null);
		L.RegVar("OnDidApplyAnimationProperties", get_OnDidApplyAnimationProperties, null);
		// Registered as a function rather than a variable, so scripts call it, for example
		// LuaClassFunc.IntToEnum(2), to turn a plain number into an enum value.
		L.RegFunction("IntToEnum", IntToEnum);
		// Closes the table opened by BeginEnum; no further entries can be added to it after this
		// call.
		L.EndEnum();
		// Lets generic ToLua code check whether a stack slot holds a LuaClassFunc through
		// CheckType, without depending on this class by name.
		TypeTraits<LuaClassFunc>.Check = CheckType;
		// Gives generic code that pushes a LuaClassFunc the same path the getters use, so both
		// routes produce the same Lua value.
		StackTraits<LuaClassFunc>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua.Push, the call every getter and IntToEnum also make, so all LuaClassFunc
	/// values reaching Lua from this file share one conversion.
	/// </summary>
	static void Push(IntPtr L, LuaClassFunc arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// pos is a Lua stack index; the result is a bool, so callers decide what to do on a mismatch
	/// and nothing is raised here.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(LuaClassFunc), L, pos);
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native-callable callback for ahead-of-time
	/// compiled builds such as iOS; every getter below carries it, and a new getter without it may
	/// fail when Lua calls it there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nil(IntPtr L)
	{
		// Ignores any arguments on the stack and pushes a fixed member, so every call returns the
		// same value.
		ToLua.Push(L, LuaClassFunc.nil);
		// The return value is the number of results left on the Lua stack; each getter pushes
		// exactly one value, so each returns 1.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initLuaBehaviour(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.initLuaBehaviour);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Awake(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.Awake);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnEnable(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Start(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.Start);
		return 1;
	}

	/// <summary>
	/// The three pooled entries follow the same getter pattern as every other member; nothing here
	/// ties them to any pooling code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPooledAlloc(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPooledAlloc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPooledGet(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPooledGet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPooledRelease(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPooledRelease);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDisable(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDisable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDestroy(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDestroy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDestroyed(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDestroyed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Update(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.Update);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FixedUpdate(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.FixedUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LateUpdate(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.LateUpdate);
		return 1;
	}

	/// <summary>
	/// The getters differ only in which LuaClassFunc member they push; changing one changes only
	/// that entry in the Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnKeyFrameI(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnKeyFrameI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnKeyFrameS(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnKeyFrameS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnAnimatorStateEnter(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnAnimatorStateEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnAnimatorStateExit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnAnimatorStateExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerClick(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPointerClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerDown(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPointerDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerUp(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPointerUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerEnter(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPointerEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerExit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPointerExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnScroll(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnScroll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMove(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnInitializePotentialDrag(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnInitializePotentialDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnBeginDrag(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnBeginDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDrag(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDrop(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDrop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnEndDrag(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnEndDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSubmit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnSubmit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnUpdateSelected(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnUpdateSelected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCancel(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCancel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDeselect(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDeselect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSelect(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnSelect);
		return 1;
	}

	/// <summary>
	/// From here the getters keep the pattern unchanged; each must push the member that matches its
	/// RegVar name, or Lua will read the wrong value under that name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseDown(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseDrag(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseEnter(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseExit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseOver(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseOver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseUp(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMouseUpAsButton(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnMouseUpAsButton);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionEnter(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionExit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionStay(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionStay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerEnter(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerExit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerStay(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerStay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionStay2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionStay2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionEnter2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionEnter2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCollisionExit2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCollisionExit2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerEnter2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerEnter2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerExit2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerExit2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTriggerStay2D(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTriggerStay2D);
		return 1;
	}

	/// <summary>
	/// A getter that is added without a RegVar line in Register is never reached from Lua, and a
	/// RegVar line needs its getter to compile.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnJointBreak(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnJointBreak);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDrawGizmos(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDrawGizmos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDrawGizmosSelected(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDrawGizmosSelected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnGUI(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnGUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTransformChildrenChanged(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTransformChildrenChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnTransformParentChanged(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnTransformParentChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnBeforeTransformParentChanged(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnBeforeTransformParentChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLevelWasLoaded(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnLevelWasLoaded);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPreCull(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPreCull);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPreRender(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPreRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnRenderImage(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnRenderImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnWillRenderObject(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnWillRenderObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnRenderObject(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnRenderObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPostRender(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnPostRender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnBecameInvisible(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnBecameInvisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnBecameVisible(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnBecameVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnParticleCollision(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnParticleCollision);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnControllerColliderHit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnControllerColliderHit);
		return 1;
	}

	/// <summary>
	/// Like all getters here, this reads no state and has no side effects beyond the single push,
	/// so scripts may read the entry any number of times.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnApplicationFocus(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnApplicationFocus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnApplicationPause(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnApplicationPause);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnApplicationQuit(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnApplicationQuit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnAnimatorIK(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnAnimatorIK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnAnimatorMove(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnAnimatorMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnRectTransformDimensionsChange(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnRectTransformDimensionsChange);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCanvasGroupChanged(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCanvasGroupChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCanvasHierarchyChanged(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnCanvasHierarchyChanged);
		return 1;
	}

	/// <summary>
	/// Last of the member getters; after it only the number-to-enum conversion remains.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDidApplyAnimationProperties(IntPtr L)
	{
		ToLua.Push(L, LuaClassFunc.OnDidApplyAnimationProperties);
		return 1;
	}

	/// <summary>
	/// Converts the first argument to a LuaClassFunc. Under the Lua C API, lua_tonumber gives 0 for
	/// a value that is not a number or a numeric string, so such input yields the enum value 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast to int truncates toward zero: 3.9 becomes 3 and -1.5 becomes -1, so fractional
		// input maps to the member below it in magnitude.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does no range check; a number such as 500 still produces a LuaClassFunc
		// even when no member has that value.
		LuaClassFunc o = (LuaClassFunc)arg0;
		// Pushes through the same ToLua.Push path as the getters, so a value from IntToEnum looks
		// to scripts like one read from the table.
		ToLua.Push(L, o);
		return 1;
	}
}
