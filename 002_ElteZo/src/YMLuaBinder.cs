/*
 * Exposes C# types and delegate constructors to Lua through the tolua runtime (LuaInterface). The
 * LuaState overload of Bind walks a fixed tree of nested modules. It opens each with BeginModule
 * and closes it with EndModule, and inside each module it calls a per-type Register method or
 * registers one of the static delegate factories below with RegFunction. The nesting decides the
 * dotted Lua path, so the factory registered as "Action_int" inside "System" is reached from
 * scripts as System.Action_int. Each factory reads a Lua function, and optionally a table, wraps
 * them in a typed C# delegate through DelegateTraits<T>.Create, pushes that delegate back and
 * returns 1. Exceptions are handed to LuaDLL.toluaL_exception rather than left to escape the
 * native callback.
 */
using System;
using LuaInterface;
using UnityEngine;

public static class YMLuaBinder {
	/// <summary>
	/// Fallback overload that registers nothing and only logs an error. Overloads are chosen at
	/// compile time, so a call whose argument is typed as object lands here even when the runtime
	/// value is a LuaState. Only an argument statically typed LuaState reaches the registering
	/// overload below.
	/// </summary>
	public static void Bind(object L) {
		Debug.LogError("YMLuaBinder 尚未生成绑定");
	}

	/// <summary>
	/// Builds the whole Lua-facing namespace in one pass and must run before scripts use any of
	/// these names. The BeginModule and EndModule calls must stay balanced and nested exactly as
	/// written, because each EndModule closes the most recently opened module. One missing or extra
	/// EndModule would put every later registration under the wrong path. The outermost pair is the
	/// BeginModule(null) below and the EndModule just before the timing log.
	/// </summary>
	public static void Bind(LuaInterface.LuaState L) {
		// realtimeSinceStartup is read before and after registration, and the difference is the
		// cost logged at the end, in seconds. For example, 3.10 at the start and 3.42 at the end
		// logs 0.32.
		float begin = UnityEngine.Time.realtimeSinceStartup;
		// BeginModule(null) opens the global root, so anything registered before the next named
		// BeginModule sits at top level with no namespace table around it.
		L.BeginModule(null);
		// These nine registrations have no enclosing named module, so they land directly in the
		// global root rather than under a namespace table. CustomMask and TweenBlender are opened
		// again as modules further down to hold their nested types.
		PathFindControllerWrap.Register(L);
		DropdownExWrap.Register(L);
		CustomMaskWrap.Register(L);
		ResourceUtilWrap.Register(L);
		DirtyTextFilterWrap.Register(L);
		TweenBlendDriverWrap.Register(L);
		TweenBlenderWrap.Register(L);
		CustomPassEventWrap.Register(L);
		ParticleClipWrap.Register(L);
		// Opens System. Three type tables come first, then the factories for System's delegate
		// types. A factory name encodes the type arguments, so Action_UnityEngine_Object_string
		// maps to Action<UnityEngine.Object, string>.
		L.BeginModule("System");
		System_DateTimeWrap.Register(L);
		System_WeakReferenceWrap.Register(L);
		System_MarshalByRefObjectWrap.Register(L);
		// RegFunction binds a Lua name in the current module to one of the static factories below.
		// Lua code picks the factory by that name alone, so the string and the method must
		// describe the same delegate type. Scripts reach this one as System.Action.
		L.RegFunction("Action", System_Action);
		L.RegFunction("Action_UnityEngine_Object_string", System_Action_UnityEngine_Object_string);
		L.RegFunction("Action_string_string", System_Action_string_string);
		L.RegFunction("Action_LuaInterface_LuaTable", System_Action_LuaInterface_LuaTable);
		L.RegFunction("Action_UnityEngine_AsyncOperation", System_Action_UnityEngine_AsyncOperation);
		L.RegFunction("Action_UnityEngine_Font", System_Action_UnityEngine_Font);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Func_string_UnityEngine_Sprite", System_Func_string_UnityEngine_Sprite);
		L.RegFunction("Action_string", System_Action_string);
		L.RegFunction("Func_System_IO_Stream", System_Func_System_IO_Stream);
		L.RegFunction("Action_uint", System_Action_uint);
		L.RegFunction("Action_ElteZo_Item_PopLayout", System_Action_ElteZo_Item_PopLayout);
		L.RegFunction("Action_UnityEngine_GameObject", System_Action_UnityEngine_GameObject);
		L.RegFunction("EventHandler_ElteZo_CoroutineExceptionEventArgs", System_EventHandler_ElteZo_CoroutineExceptionEventArgs);
		L.RegFunction("Func_bool", System_Func_bool);
		L.RegFunction("Action_System_Type_string", System_Action_System_Type_string);
		L.RegFunction("Action_ElteZo_IStage", System_Action_ElteZo_IStage);
		L.RegFunction("EventHandler_ElteZo_CreateStageProgressChangeEventArgs", System_EventHandler_ElteZo_CreateStageProgressChangeEventArgs);
		L.RegFunction("EventHandler_ElteZo_StageChangeEventArgs", System_EventHandler_ElteZo_StageChangeEventArgs);
		L.RegFunction("Action_bool", System_Action_bool);
		L.RegFunction("Action_int_UnityEngine_GameObject", System_Action_int_UnityEngine_GameObject);
		L.RegFunction("Action_float", System_Action_float);
		L.RegFunction("EventHandler_System_EventArgs", System_EventHandler_System_EventArgs);
		L.RegFunction("Action_ElteZo_UIPanel_UnityEngine_GameObject", System_Action_ElteZo_UIPanel_UnityEngine_GameObject);
		L.RegFunction("Action_int_int_string", System_Action_int_int_string);
		L.RegFunction("Action_int_int_int", System_Action_int_int_int);
		L.RegFunction("EventHandler", System_EventHandler);
		L.RegFunction("Action_LuaInterface_LuaByteBuffer", System_Action_LuaInterface_LuaByteBuffer);
		L.RegFunction("Action_string_object", System_Action_string_object);
		L.RegFunction("Action_int_object_UnityEngine_GameObject", System_Action_int_object_UnityEngine_GameObject);
		L.RegFunction("Func_object_UnityEngine_Component_UnityEngine_Component", System_Func_object_UnityEngine_Component_UnityEngine_Component);
		L.RegFunction("Action_object_UnityEngine_Component", System_Action_object_UnityEngine_Component);
		L.RegFunction("Action_int_object", System_Action_int_object);
		L.RegFunction("Func_object_UnityEngine_Component", System_Func_object_UnityEngine_Component);
		L.RegFunction("Func_object_float", System_Func_object_float);
		L.RegFunction("Action_UnityEngine_Component_object", System_Action_UnityEngine_Component_object);
		L.RegFunction("Func_object_object_int", System_Func_object_object_int);
		L.RegFunction("Predicate_Spine_Animation", System_Predicate_Spine_Animation);
		L.RegFunction("Action_Spine_Animation", System_Action_Spine_Animation);
		L.RegFunction("Comparison_Spine_Animation", System_Comparison_Spine_Animation);
		L.RegFunction("Action_NTween_UITweener", System_Action_NTween_UITweener);
		L.RegFunction("Func_UnityEngine_LogType_object_bool", System_Func_UnityEngine_LogType_object_bool);
		L.RegFunction("Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2", System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2);
		L.RegFunction("Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2", System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2);
		L.RegFunction("Action_SuperScrollView_LoopListViewItem2_object", System_Action_SuperScrollView_LoopListViewItem2_object);
		L.RegFunction("Predicate_SuperScrollView_LoopListViewItem2", System_Predicate_SuperScrollView_LoopListViewItem2);
		L.RegFunction("Action_SuperScrollView_LoopListViewItem2", System_Action_SuperScrollView_LoopListViewItem2);
		L.RegFunction("Comparison_SuperScrollView_LoopListViewItem2", System_Comparison_SuperScrollView_LoopListViewItem2);
		L.RegFunction("Action_UnityEngine_EventSystems_PointerEventData", System_Action_UnityEngine_EventSystems_PointerEventData);
		// Collections and then Generic are opened inside System. The two EndModule calls after the
		// List registration close Generic and then Collections, which leaves System open for IO.
		L.BeginModule("Collections");
		System_Collections_HashtableWrap.Register(L);
		System_Collections_ArrayListWrap.Register(L);
		L.BeginModule("Generic");
		// A closed generic type, List<SuperScrollView.LoopListViewItem2>, is registered here as
		// one concrete type under System.Collections.Generic.
		System_Collections_Generic_List_SuperScrollView_LoopListViewItem2Wrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("IO");
		System_IO_FileModeWrap.Register(L);
		System_IO_FileAccessWrap.Register(L);
		System_IO_DirectoryWrap.Register(L);
		L.EndModule();
		L.BeginModule("ComponentModel");
		System_ComponentModel_ComponentWrap.Register(L);
		L.EndModule();
		// Closes System, so UnityEngine starts again at root level.
		L.EndModule();
		// Opens UnityEngine. Engine classes are registered first. Modules named after some of
		// those classes follow and hold their nested enums, structs and delegates.
		L.BeginModule("UnityEngine");
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_DebugWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_AndroidJavaObjectWrap.Register(L);
		UnityEngine_AndroidJavaClassWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_AsyncOperationWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_SpriteRendererWrap.Register(L);
		UnityEngine_NetworkReachabilityWrap.Register(L);
		UnityEngine_RandomWrap.Register(L);
		UnityEngine_TextAssetWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_CanvasWrap.Register(L);
		UnityEngine_CanvasGroupWrap.Register(L);
		UnityEngine_CanvasRendererWrap.Register(L);
		UnityEngine_RectTransformUtilityWrap.Register(L);
		UnityEngine_CoroutineWrap.Register(L);
		UnityEngine_FontWrap.Register(L);
		UnityEngine_RectOffsetWrap.Register(L);
		UnityEngine_TextAnchorWrap.Register(L);
		UnityEngine_HandheldWrap.Register(L);
		UnityEngine_FullScreenMovieControlModeWrap.Register(L);
		UnityEngine_SystemInfoWrap.Register(L);
		UnityEngine_AndroidJavaProxyWrap.Register(L);
		UnityEngine_AudioBehaviourWrap.Register(L);
		UnityEngine_StateMachineBehaviourWrap.Register(L);
		UnityEngine_ScriptableObjectWrap.Register(L);
		// A module named after a class that is already registered gives that class's nested types
		// their path, so this one yields UnityEngine.Texture2D.EXRFlags.
		L.BeginModule("Texture2D");
		UnityEngine_Texture2D_EXRFlagsWrap.Register(L);
		L.EndModule();
		L.BeginModule("RectTransform");
		UnityEngine_RectTransform_EdgeWrap.Register(L);
		UnityEngine_RectTransform_AxisWrap.Register(L);
		// Nested delegate: the factory becomes UnityEngine.RectTransform.ReapplyDrivenProperties,
		// next to the Edge and Axis enums registered just before it.
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_EventSystemWrap.Register(L);
		UnityEngine_EventSystems_RaycastResultWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		// Two levels of nesting. EventSystems is still open, so PointerEventData's inner enums
		// land at UnityEngine.EventSystems.PointerEventData.InputButton and FramePressState. The
		// first EndModule below closes PointerEventData and the second closes EventSystems.
		L.BeginModule("PointerEventData");
		UnityEngine_EventSystems_PointerEventData_InputButtonWrap.Register(L);
		UnityEngine_EventSystems_PointerEventData_FramePressStateWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Camera's nested types and its CameraCallback factory, which scripts reach as
		// UnityEngine.Camera.CameraCallback.
		L.BeginModule("Camera");
		UnityEngine_Camera_GateFitModeWrap.Register(L);
		UnityEngine_Camera_FieldOfViewAxisWrap.Register(L);
		UnityEngine_Camera_GateFitParametersWrap.Register(L);
		UnityEngine_Camera_StereoscopicEyeWrap.Register(L);
		UnityEngine_Camera_MonoOrStereoscopicEyeWrap.Register(L);
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		// ParticleSystem's nested module structs and helper types all go under
		// UnityEngine.ParticleSystem, for example UnityEngine.ParticleSystem.MainModule.
		L.BeginModule("ParticleSystem");
		UnityEngine_ParticleSystem_MinMaxCurveWrap.Register(L);
		UnityEngine_ParticleSystem_MainModuleWrap.Register(L);
		UnityEngine_ParticleSystem_EmissionModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ShapeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_SubEmittersModuleWrap.Register(L);
		UnityEngine_ParticleSystem_TextureSheetAnimationModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ParticleWrap.Register(L);
		UnityEngine_ParticleSystem_BurstWrap.Register(L);
		UnityEngine_ParticleSystem_MinMaxGradientWrap.Register(L);
		UnityEngine_ParticleSystem_EmitParamsWrap.Register(L);
		UnityEngine_ParticleSystem_PlaybackStateWrap.Register(L);
		UnityEngine_ParticleSystem_TrailsWrap.Register(L);
		UnityEngine_ParticleSystem_VelocityOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_LimitVelocityOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_InheritVelocityModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ForceOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ColorOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ColorBySpeedModuleWrap.Register(L);
		UnityEngine_ParticleSystem_SizeOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_SizeBySpeedModuleWrap.Register(L);
		UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.Register(L);
		UnityEngine_ParticleSystem_RotationBySpeedModuleWrap.Register(L);
		UnityEngine_ParticleSystem_ExternalForcesModuleWrap.Register(L);
		UnityEngine_ParticleSystem_NoiseModuleWrap.Register(L);
		UnityEngine_ParticleSystem_CollisionModuleWrap.Register(L);
		UnityEngine_ParticleSystem_TriggerModuleWrap.Register(L);
		UnityEngine_ParticleSystem_LightsModuleWrap.Register(L);
		UnityEngine_ParticleSystem_TrailModuleWrap.Register(L);
		UnityEngine_ParticleSystem_CustomDataModuleWrap.Register(L);
		L.EndModule();
		L.BeginModule("Random");
		UnityEngine_Random_StateWrap.Register(L);
		L.EndModule();
		// Opens UnityEngine.UI. The component classes come first. The per-component modules after
		// them hold nested enums and event classes and, for InputField, one delegate factory.
		L.BeginModule("UI");
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_CanvasScalerWrap.Register(L);
		UnityEngine_UI_GraphicRaycasterWrap.Register(L);
		UnityEngine_UI_DropdownWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_LayoutElementWrap.Register(L);
		UnityEngine_UI_LayoutRebuilderWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_ScrollbarWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_ContentSizeFitterWrap.Register(L);
		UnityEngine_UI_BaseMeshEffectWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		L.BeginModule("InputField");
		UnityEngine_UI_InputField_ContentTypeWrap.Register(L);
		UnityEngine_UI_InputField_InputTypeWrap.Register(L);
		UnityEngine_UI_InputField_CharacterValidationWrap.Register(L);
		UnityEngine_UI_InputField_LineTypeWrap.Register(L);
		UnityEngine_UI_InputField_SubmitEventWrap.Register(L);
		UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
		// Scripts reach this as UnityEngine.UI.InputField.OnValidateInput, the nested delegate
		// type that InputField uses to check typed characters.
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		L.BeginModule("CanvasScaler");
		UnityEngine_UI_CanvasScaler_ScaleModeWrap.Register(L);
		UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap.Register(L);
		UnityEngine_UI_CanvasScaler_UnitWrap.Register(L);
		L.EndModule();
		L.BeginModule("GraphicRaycaster");
		UnityEngine_UI_GraphicRaycaster_BlockingObjectsWrap.Register(L);
		L.EndModule();
		L.BeginModule("Dropdown");
		UnityEngine_UI_Dropdown_OptionDataWrap.Register(L);
		UnityEngine_UI_Dropdown_OptionDataListWrap.Register(L);
		UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Toggle");
		UnityEngine_UI_Toggle_ToggleTransitionWrap.Register(L);
		UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Slider");
		UnityEngine_UI_Slider_DirectionWrap.Register(L);
		UnityEngine_UI_Slider_SliderEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("GridLayoutGroup");
		UnityEngine_UI_GridLayoutGroup_CornerWrap.Register(L);
		UnityEngine_UI_GridLayoutGroup_AxisWrap.Register(L);
		UnityEngine_UI_GridLayoutGroup_ConstraintWrap.Register(L);
		L.EndModule();
		L.BeginModule("Button");
		UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("ScrollRect");
		UnityEngine_UI_ScrollRect_MovementTypeWrap.Register(L);
		UnityEngine_UI_ScrollRect_ScrollbarVisibilityWrap.Register(L);
		UnityEngine_UI_ScrollRect_ScrollRectEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Scrollbar");
		UnityEngine_UI_Scrollbar_DirectionWrap.Register(L);
		UnityEngine_UI_Scrollbar_ScrollEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Image");
		UnityEngine_UI_Image_TypeWrap.Register(L);
		UnityEngine_UI_Image_FillMethodWrap.Register(L);
		UnityEngine_UI_Image_OriginHorizontalWrap.Register(L);
		UnityEngine_UI_Image_OriginVerticalWrap.Register(L);
		UnityEngine_UI_Image_Origin90Wrap.Register(L);
		UnityEngine_UI_Image_Origin180Wrap.Register(L);
		UnityEngine_UI_Image_Origin360Wrap.Register(L);
		L.EndModule();
		L.BeginModule("ContentSizeFitter");
		UnityEngine_UI_ContentSizeFitter_FitModeWrap.Register(L);
		L.EndModule();
		// Closes UI. Profiling, Events and the callback modules that follow are still inside
		// UnityEngine.
		L.EndModule();
		L.BeginModule("Profiling");
		UnityEngine_Profiling_ProfilerWrap.Register(L);
		L.EndModule();
		// UnityEngine.Events gets the UnityEvent classes and the UnityAction factories. The
		// factory suffix names the type argument, so UnityAction_int builds UnityAction<int>.
		L.BeginModule("Events");
		UnityEngine_Events_UnityEvent_stringWrap.Register(L);
		UnityEngine_Events_UnityEventBaseWrap.Register(L);
		UnityEngine_Events_UnityEvent_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_boolWrap.Register(L);
		UnityEngine_Events_UnityEvent_floatWrap.Register(L);
		UnityEngine_Events_UnityEventWrap.Register(L);
		UnityEngine_Events_UnityEvent_UnityEngine_Vector2Wrap.Register(L);
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_string", UnityEngine_Events_UnityAction_string);
		L.RegFunction("UnityAction_int", UnityEngine_Events_UnityAction_int);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.RegFunction("UnityAction_float", UnityEngine_Events_UnityAction_float);
		L.RegFunction("UnityAction_UnityEngine_Vector2", UnityEngine_Events_UnityAction_UnityEngine_Vector2);
		L.EndModule();
		// The AudioClip, Canvas and Font modules that follow hold only delegate factories. Their
		// classes were registered earlier in UnityEngine, and these modules add just their nested
		// callback delegates.
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		L.BeginModule("Canvas");
		L.RegFunction("WillRenderCanvases", UnityEngine_Canvas_WillRenderCanvases);
		L.EndModule();
		L.BeginModule("Font");
		L.RegFunction("FontTextureRebuildCallback", UnityEngine_Font_FontTextureRebuildCallback);
		L.EndModule();
		// Closes UnityEngine.
		L.EndModule();
		// The project modules follow, each opened and closed at root level in turn, starting with
		// LuaFramework.
		L.BeginModule("LuaFramework");
		LuaFramework_LuaBehaviourProxyWrap.Register(L);
		LuaFramework_GameObjectUtilsWrap.Register(L);
		LuaFramework_LuaClassFuncWrap.Register(L);
		L.EndModule();
		// GameFrameLua also gets a nested module for LuaJavaInvoker. It is opened after the
		// LuaJavaInvoker class is registered, so the inner Invok type appears as
		// GameFrameLua.LuaJavaInvoker.Invok.
		L.BeginModule("GameFrameLua");
		GameFrameLua_LuaEnumeratorWrap.Register(L);
		GameFrameLua_LuaJavaProxyWrap.Register(L);
		GameFrameLua_LuaJavaInvokerWrap.Register(L);
		GameFrameLua_TypedNumberWrap.Register(L);
		GameFrameLua_ByteArrayUtilsWrap.Register(L);
		GameFrameLua_LuaBaseStageWrap.Register(L);
		GameFrameLua_LuaGameSystemWrap.Register(L);
		GameFrameLua_LuaDevicesInfoProviderWrap.Register(L);
		L.BeginModule("LuaJavaInvoker");
		GameFrameLua_LuaJavaInvoker_InvokWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// FramePlugins holds two sub-namespaces, ScriptBinding and BsDiff. ScriptBinding in turn
		// nests modules for DestroyListener and ScriptBehaviourBinder.
		L.BeginModule("FramePlugins");
		FramePlugins_GameEnvironmentWrap.Register(L);
		FramePlugins_VersionInfoWrap.Register(L);
		FramePlugins_GameContextWrap.Register(L);
		FramePlugins_ObjectListWrap.Register(L);
		FramePlugins_GameObjectListWrap.Register(L);
		FramePlugins_SpriteListWrap.Register(L);
		FramePlugins_SetSortingLayerWrap.Register(L);
		FramePlugins_SetClipRectWrap.Register(L);
		FramePlugins_FXLifeTimeWrap.Register(L);
		FramePlugins_GraphicSettingPerformerBaseWrap.Register(L);
		L.BeginModule("ScriptBinding");
		FramePlugins_ScriptBinding_ScriptBehaviourBinderWrap.Register(L);
		FramePlugins_ScriptBinding_DestroyListenerWrap.Register(L);
		FramePlugins_ScriptBinding_AnimatorEventDispatcherWrap.Register(L);
		FramePlugins_ScriptBinding_ObjectArrayWrap.Register(L);
		L.BeginModule("DestroyListener");
		FramePlugins_ScriptBinding_DestroyListener_ListenerObjWrap.Register(L);
		L.EndModule();
		L.BeginModule("ScriptBehaviourBinder");
		// Scripts reach this factory as
		// FramePlugins.ScriptBinding.ScriptBehaviourBinder.ProxyCreator.
		L.RegFunction("ProxyCreator", FramePlugins_ScriptBinding_ScriptBehaviourBinder_ProxyCreator);
		L.EndModule();
		// Closes ScriptBinding, which leaves FramePlugins open for BsDiff.
		L.EndModule();
		L.BeginModule("BsDiff");
		FramePlugins_BsDiff_BinaryPatchUtilityWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// ElteZo is the largest module. Its classes come first, then the delegate factories
		// registered directly in ElteZo, then nested modules for classes that have inner types.
		L.BeginModule("ElteZo");
		ElteZo_DiagnosticWrap.Register(L);
		ElteZo_ServicesWrap.Register(L);
		ElteZo_PriraLinWrap.Register(L);
		ElteZo_LoadedAssetWrap.Register(L);
		ElteZo_AssetServiceWrap.Register(L);
		ElteZo_YMCallbackWrap.Register(L);
		ElteZo_LinkImageTextWrap.Register(L);
		ElteZo_AssetDescComparerWrap.Register(L);
		ElteZo_FrameApplicationWrap.Register(L);
		ElteZo_AssetBundleManagerWrap.Register(L);
		ElteZo_BsdiffDelegateWrap.Register(L);
		ElteZo_YMDelayBehaviourWrap.Register(L);
		ElteZo_UnityCoroutineWrap.Register(L);
		ElteZo_StageRunnerWrap.Register(L);
		ElteZo_YMAssetDatabaseWrap.Register(L);
		ElteZo_SaveLoadPainWrap.Register(L);
		ElteZo_UIScrollControlWrap.Register(L);
		ElteZo_UIOverlayWrap.Register(L);
		ElteZo_YMNetworkWrap.Register(L);
		ElteZo_FileUtilsWrap.Register(L);
		ElteZo_ValnoTorWrap.Register(L);
		ElteZo_YMCameraControllerWrap.Register(L);
		ElteZo_PanelManagerWrap.Register(L);
		ElteZo_UGUIExtWrap.Register(L);
		ElteZo_HttpDownloadServiceWrap.Register(L);
		ElteZo_WaitingWrap.Register(L);
		ElteZo_GameObjectPoolManagerWrap.Register(L);
		ElteZo_FlexibleListWrap.Register(L);
		ElteZo_STAGE_STEPWrap.Register(L);
		ElteZo_ExternalPrefabWrap.Register(L);
		ElteZo_EDevicePowerWrap.Register(L);
		ElteZo_GraphicsSettingWrap.Register(L);
		ElteZo_GraphicsSettingPerformerWrap.Register(L);
		ElteZo_NativeWrap.Register(L);
		ElteZo_AutoFrameRateWrap.Register(L);
		ElteZo_AssetBundleLoadRequestWrap.Register(L);
		ElteZo_MelteNoConfigWrap.Register(L);
		ElteZo_SDKManagerWrap.Register(L);
		ElteZo_AudioManagerWrap.Register(L);
		ElteZo_VelleRexWrap.Register(L);
		ElteZo_BaseLoaderWrap.Register(L);
		ElteZo_ServiceBehaviourWrap.Register(L);
		ElteZo_QuaveTorWrap.Register(L);
		ElteZo_CoroutineWrap.Register(L);
		ElteZo_BaseStageWrap.Register(L);
		ElteZo_UIPanelWrap.Register(L);
		ElteZo_YMUIBehaviourWrap.Register(L);
		ElteZo_FrameRegistBehaviourWrap.Register(L);
		ElteZo_UIScreenWrap.Register(L);
		ElteZo_SystemManagerWrap.Register(L);
		ElteZo_SettingBase_ElteZo_GraphicsSettingWrap.Register(L);
		ElteZo_SettingBaseAttributeWrap.Register(L);
		ElteZo_AssetLoadRequestWrap.Register(L);
		ElteZo_FrameGameConfigWrap.Register(L);
		// AssetLoadCallback is generic, so it gets one factory per asset type listed. The suffix
		// names the type argument, so AssetLoadCallback_UnityEngine_Sprite builds
		// AssetLoadCallback<UnityEngine.Sprite>. No factory exists here for an asset type outside
		// this list.
		L.RegFunction("AssetBundleLoadCallback", ElteZo_AssetBundleLoadCallback);
		L.RegFunction("AssetLoadCallback_UnityEngine_Object", ElteZo_AssetLoadCallback_UnityEngine_Object);
		L.RegFunction("AssetLoadCallback_UnityEngine_GameObject", ElteZo_AssetLoadCallback_UnityEngine_GameObject);
		L.RegFunction("AssetLoadCallback_UnityEngine_Texture2D", ElteZo_AssetLoadCallback_UnityEngine_Texture2D);
		L.RegFunction("AssetLoadCallback_UnityEngine_TextAsset", ElteZo_AssetLoadCallback_UnityEngine_TextAsset);
		L.RegFunction("AssetLoadCallback_UnityEngine_Sprite", ElteZo_AssetLoadCallback_UnityEngine_Sprite);
		L.RegFunction("AssetLoadCallback_UnityEngine_Mesh", ElteZo_AssetLoadCallback_UnityEngine_Mesh);
		L.RegFunction("AssetLoadCallback_UnityEngine_AudioClip", ElteZo_AssetLoadCallback_UnityEngine_AudioClip);
		L.RegFunction("AssetLoadCallback_UnityEngine_ScriptableObject", ElteZo_AssetLoadCallback_UnityEngine_ScriptableObject);
		L.RegFunction("TransitionHandler", ElteZo_TransitionHandler);
		L.BeginModule("LinkImageText");
		ElteZo_LinkImageText_HrefClickEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Item");
		ElteZo_Item_ListWrap.Register(L);
		ElteZo_Item_PopLayoutWrap.Register(L);
		ElteZo_Item_PopManagerWrap.Register(L);
		ElteZo_Item_DialogWrap.Register(L);
		ElteZo_Item_DefaultDialogUtilsWrap.Register(L);
		ElteZo_Item_AnimatedPopLayoutWrap.Register(L);
		ElteZo_Item_PopLayoutHolderWrap.Register(L);
		ElteZo_Item_ImageTextWrap.Register(L);
		ElteZo_Item_InfiniteListWrap.Register(L);
		ElteZo_Item_RectBlurWrap.Register(L);
		L.BeginModule("InfiniteList");
		ElteZo_Item_InfiniteList_DirectionWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("UIScrollControl");
		ElteZo_UIScrollControl_ScrollChildWrap.Register(L);
		L.EndModule();
		L.BeginModule("Stage");
		ElteZo_Stage_LuaScreenWrap.Register(L);
		L.EndModule();
		L.BeginModule("Utility");
		ElteZo_Utility_CommonFunctionWrap.Register(L);
		L.EndModule();
		L.BeginModule("GameObjectPoolManager");
		ElteZo_GameObjectPoolManager_PooledObjectWrap.Register(L);
		L.EndModule();
		L.BeginModule("FlexibleList");
		ElteZo_FlexibleList_ItemStateWrap.Register(L);
		ElteZo_FlexibleList_FlexibleItemWrap.Register(L);
		L.EndModule();
		L.BeginModule("ExternalPrefab");
		ElteZo_ExternalPrefab_AttachModeWrap.Register(L);
		L.EndModule();
		L.BeginModule("Native");
		ElteZo_Native_BatteryStateWrap.Register(L);
		L.EndModule();
		L.BeginModule("SDKManager");
		ElteZo_SDKManager_SdkInitCallbackWrap.Register(L);
		L.EndModule();
		// YMCallback contributes only delegate factories, each registered under ElteZo.YMCallback.
		L.BeginModule("YMCallback");
		L.RegFunction("FunVoid", ElteZo_YMCallback_FunVoid);
		L.RegFunction("FunObject", ElteZo_YMCallback_FunObject);
		L.RegFunction("FunInt", ElteZo_YMCallback_FunInt);
		L.RegFunction("FunFloat", ElteZo_YMCallback_FunFloat);
		L.RegFunction("FunString", ElteZo_YMCallback_FunString);
		L.RegFunction("FunTwoInt", ElteZo_YMCallback_FunTwoInt);
		L.RegFunction("FunTwoLong", ElteZo_YMCallback_FunTwoLong);
		L.EndModule();
		// Closes ElteZo.
		L.EndModule();
		// MelteNo and its nested Util, MessageGroup and Build modules.
		L.BeginModule("MelteNo");
		MelteNo_GameApplicationWrap.Register(L);
		MelteNo_TransformToolsWrap.Register(L);
		MelteNo_TextUtilWrap.Register(L);
		MelteNo_MessageGroupWrap.Register(L);
		MelteNo_SequenceFrameAnimWrap.Register(L);
		MelteNo_MelteNoSystemWrap.Register(L);
		MelteNo_BuildWrap.Register(L);
		MelteNo_LogReportMgrWrap.Register(L);
		MelteNo_TransitionWrap.Register(L);
		L.BeginModule("Util");
		MelteNo_Util_FileUtilWrap.Register(L);
		MelteNo_Util_PlatformChooseWrap.Register(L);
		MelteNo_Util_ChineseCalendarWrap.Register(L);
		L.EndModule();
		L.BeginModule("MessageGroup");
		MelteNo_MessageGroup_MessageItemWrap.Register(L);
		MelteNo_MessageGroup_GroupWrap.Register(L);
		L.EndModule();
		L.BeginModule("Build");
		MelteNo_Build_BuildModeWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// CustomMask was registered at root level near the top, so opening a module of the same
		// name here puts MaskType at CustomMask.MaskType.
		L.BeginModule("CustomMask");
		CustomMask_MaskTypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("ObneBex");
		ObneBex_ObneBexBehaviourWrap.Register(L);
		ObneBex_CCNodeWrap.Register(L);
		ObneBex_TargetObjectWrap.Register(L);
		L.BeginModule("CCNode");
		ObneBex_CCNode_CCTouchModeWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// FennoDor registers no class of its own here. It only groups the PopPanel, NetWork and
		// MsgEnDeCode modules.
		L.BeginModule("FennoDor");
		L.BeginModule("PopPanel");
		FennoDor_PopPanel_DialogUtilsWrap.Register(L);
		L.EndModule();
		L.BeginModule("NetWork");
		FennoDor_NetWork_NetworkStateHandlerWrap.Register(L);
		FennoDor_NetWork_LuaReconnectionProxyWrap.Register(L);
		L.EndModule();
		L.BeginModule("MsgEnDeCode");
		FennoDor_MsgEnDeCode_NetBehaviourWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// The same arrangement applies to TweenBlender, which was registered at root level
		// earlier, so BlenderPlayParam lands at TweenBlender.BlenderPlayParam.
		L.BeginModule("TweenBlender");
		TweenBlender_BlenderPlayParamWrap.Register(L);
		L.EndModule();
		// Spine namespace: classes first, then nested modules for AnimationStateData, Unity and
		// AnimationState. The AnimationState module opens after the Unity module closes, so its
		// delegates sit at Spine.AnimationState and not at Spine.Unity.AnimationState.
		L.BeginModule("Spine");
		Spine_AnimationWrap.Register(L);
		Spine_AnimationStateWrap.Register(L);
		Spine_AnimationStateDataWrap.Register(L);
		Spine_SkeletonDataWrap.Register(L);
		Spine_TrackEntryWrap.Register(L);
		// ExposedList<Spine.Animation> is registered as one closed generic type.
		Spine_ExposedList_Spine_AnimationWrap.Register(L);
		Spine_SkeletonWrap.Register(L);
		L.BeginModule("AnimationStateData");
		Spine_AnimationStateData_AnimationPairWrap.Register(L);
		Spine_AnimationStateData_AnimationPairComparerWrap.Register(L);
		L.EndModule();
		// Spine.Unity nests a SkeletonGraphic module one level deeper for its delegate. The first
		// EndModule below closes SkeletonGraphic and the second closes Spine.Unity.
		L.BeginModule("Unity");
		Spine_Unity_SkeletonGraphicWrap.Register(L);
		Spine_Unity_SkeletonDataAssetWrap.Register(L);
		L.RegFunction("UpdateBonesDelegate", Spine_Unity_UpdateBonesDelegate);
		L.RegFunction("MeshGeneratorDelegate", Spine_Unity_MeshGeneratorDelegate);
		L.BeginModule("SkeletonGraphic");
		L.RegFunction("SkeletonRendererDelegate", Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate);
		L.EndModule();
		L.EndModule();
		L.BeginModule("AnimationState");
		L.RegFunction("TrackEntryDelegate", Spine_AnimationState_TrackEntryDelegate);
		L.RegFunction("TrackEntryEventDelegate", Spine_AnimationState_TrackEntryEventDelegate);
		L.EndModule();
		L.EndModule();
		// NTween, with UITweener's inner Method and Style enums nested under NTween.UITweener.
		L.BeginModule("NTween");
		NTween_UITweenerWrap.Register(L);
		L.BeginModule("UITweener");
		NTween_UITweener_MethodWrap.Register(L);
		NTween_UITweener_StyleWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// DG, Tweening and Core are nested three deep. The three EndModule calls after the Core
		// factories close Core, Tweening and DG, in that order.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_SequenceWrap.Register(L);
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_TweenSettingsExtensionsWrap.Register(L);
		DG_Tweening_ShortcutExtensionsWrap.Register(L);
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		L.RegFunction("TweenCallback_int", DG_Tweening_TweenCallback_int);
		L.BeginModule("Core");
		// A single closed instantiation, TweenerCore<Vector3, Vector3, VectorOptions>, is
		// registered here.
		DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap.Register(L);
		DG_Tweening_Core_ABSSequentiableWrap.Register(L);
		// The getter and setter factories come in pairs for each value type, from float to
		// RectOffset. DOTween.To takes a getter and a setter of the same type, so a script
		// building such a tween needs both members of one pair.
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
		L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// SuperScrollView is the last namespace. Its two classes match the LoopListView2 and
		// LoopListViewItem2 delegate factories registered under System.
		L.BeginModule("SuperScrollView");
		SuperScrollView_LoopListView2Wrap.Register(L);
		SuperScrollView_LoopListViewItem2Wrap.Register(L);
		L.EndModule();
		// Closes the root opened by BeginModule(null). After this line every module is balanced.
		L.EndModule();
		// Logs the elapsed seconds through ElteZo.Diagnostic.Log, with the difference as the {0}
		// argument. The value covers every Register and RegFunction call above.
		ElteZo.Diagnostic.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - begin);
	}

	/// <summary>
	/// Template for every factory in this class. They differ only in the delegate type passed to
	/// DelegateTraits. Registered under the System module, so a script writes System.Action(fn) or
	/// System.Action(fn, tbl) and gets back a parameterless Action that runs the Lua function when
	/// C# invokes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action(IntPtr L) {
		try {
			// lua_gettop gives the number of values the script passed, since a C function called
			// from Lua sees only its own arguments on the stack. For System.Action(fn) it is 1,
			// and for System.Action(fn, tbl) it is 2.
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument selects the plain wrapper. Any other count, including zero or
			// three and more, falls through to the two-argument branch, which relies on the checks
			// at index 1 and 2 to reject bad calls. Values past the second are never read.
			if (count == 1) {
				// CheckLuaFunction requires a function at index 1 and wraps it in a LuaFunction
				// reference. A number or table in that position fails the check.
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action>.Create(arg0);
				// Push hands the delegate back as a C# object that the script can pass to any
				// member expecting an Action.
				ToLua.Push(L, o);
			}
			else {
				// With two or more arguments the function is still expected first, so
				// System.Action(tbl, fn) fails here instead of being reordered.
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				// The second value must be a table. DelegateTraits keeps it together with the
				// function, so a method defined on a Lua object can be bound along with that
				// object as its self.
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			// Both branches report one result to Lua: the delegate just pushed.
			return 1;
		}
		catch (Exception e) {
			// Any exception from the checks, from DelegateTraits or from Push is turned into a Lua
			// error by toluaL_exception, and its return value is passed straight back. The failure
			// then surfaces in the calling script instead of propagating as a C# exception through
			// the native call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;UnityEngine.Object, string&gt;, registered as
	/// System.Action_UnityEngine_Object_string. MonoPInvokeCallback marks this static method as a
	/// native callback of type LuaCSFunction, which ahead-of-time compiled builds require before
	/// Lua can call it. Argument handling matches System_Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Object_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Object, string>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Object, string>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;string, string&gt;, registered as System.Action_string_string. When C#
	/// invokes the delegate, the Lua function is called with two strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<string, string>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<string, string>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;LuaInterface.LuaTable&gt;, reached as
	/// System.Action_LuaInterface_LuaTable. The delegate's own parameter is a Lua table reference.
	/// The optional table accepted at argument 2 is a separate thing: it is the bound self, not the
	/// value the delegate passes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_LuaInterface_LuaTable(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<LuaInterface.LuaTable>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<LuaInterface.LuaTable>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;UnityEngine.AsyncOperation&gt;, reached as
	/// System.Action_UnityEngine_AsyncOperation. A script can use it wherever C# expects a callback
	/// that takes an AsyncOperation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_AsyncOperation(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.AsyncOperation>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.AsyncOperation>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;UnityEngine.Font&gt;, reached as System.Action_UnityEngine_Font.
	/// UnityEngine.Font is also registered in the UnityEngine module, so scripts have a table for
	/// the type of the argument they receive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Font(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Font>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Font>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int&gt;, reached as System.Action_int. For example,
	/// System.Action_int(function(n) print(n) end) returns a delegate, and invoking that delegate
	/// from C# with 5 runs the function with 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<int>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<int>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;string, Sprite&gt;, reached as System.Func_string_UnityEngine_Sprite.
	/// Unlike the Action factories, the resulting delegate has a return type, so the Lua function's
	/// result has to be convertible to the Sprite handed back to C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_string_UnityEngine_Sprite(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.String, UnityEngine.Sprite>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.String, UnityEngine.Sprite>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;string&gt;, reached as System.Action_string. It is distinct from
	/// UnityEngine.Events.UnityAction_string, which builds a UnityAction&lt;string&gt; for
	/// UnityEvent listeners.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.String>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.String>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;System.IO.Stream&gt;, reached as System.Func_System_IO_Stream. It is a
	/// parameterless delegate whose Lua result is returned to C# as a Stream.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_System_IO_Stream(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.IO.Stream>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.IO.Stream>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;uint&gt;, reached as System.Action_uint. Because it is unsigned it is
	/// a different delegate type from System.Action_int, and each fits only C# members declared
	/// with its own type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_uint(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.UInt32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.UInt32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;ElteZo.Item.PopLayout&gt;. The PopLayout class itself is registered under
	/// ElteZo.Item.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_ElteZo_Item_PopLayout(IntPtr L) {
		// Reached from Lua as System.Action_ElteZo_Item_PopLayout. The dispatch on one or two
		// arguments is the same as in System_Action.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<ElteZo.Item.PopLayout>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<ElteZo.Item.PopLayout>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;UnityEngine.GameObject&gt;, reached as
	/// System.Action_UnityEngine_GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.GameObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.GameObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds EventHandler&lt;ElteZo.CoroutineExceptionEventArgs&gt;. The Lua function receives
	/// the sender and then the event args.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_EventHandler_ElteZo_CoroutineExceptionEventArgs(IntPtr L) {
		// Reached from Lua as System.EventHandler_ElteZo_CoroutineExceptionEventArgs. The argument
		// count selects between a bare function and a function with a self table, as elsewhere.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.CoroutineExceptionEventArgs>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.CoroutineExceptionEventArgs>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;bool&gt;, reached as System.Func_bool. It is a parameterless delegate
	/// whose Lua result is read back as a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_bool(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.Boolean>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.Boolean>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;System.Type, string&gt;, reached as System.Action_System_Type_string.
	/// The Type comes first and the string second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_System_Type_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Type, string>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Type, string>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;ElteZo.IStage&gt;. Because it is typed against the interface, any
	/// implementing stage can be passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_ElteZo_IStage(IntPtr L) {
		// Reached from Lua as System.Action_ElteZo_IStage.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<ElteZo.IStage>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<ElteZo.IStage>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for EventHandler&lt;ElteZo.CreateStageProgressChangeEventArgs&gt;, reached as
	/// System.EventHandler_ElteZo_CreateStageProgressChangeEventArgs. As with any EventHandler, the
	/// Lua function receives a sender and then the args.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_EventHandler_ElteZo_CreateStageProgressChangeEventArgs(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.CreateStageProgressChangeEventArgs>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.CreateStageProgressChangeEventArgs>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for EventHandler&lt;ElteZo.StageChangeEventArgs&gt;, reached as
	/// System.EventHandler_ElteZo_StageChangeEventArgs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_EventHandler_ElteZo_StageChangeEventArgs(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.StageChangeEventArgs>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<EventHandler<ElteZo.StageChangeEventArgs>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;bool&gt;, reached as System.Action_bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_bool(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Boolean>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Boolean>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int, GameObject&gt;, reached as
	/// System.Action_int_UnityEngine_GameObject, with the int as the first parameter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_UnityEngine_GameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Int32, UnityEngine.GameObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Int32, UnityEngine.GameObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;float&gt;, reached as System.Action_float. The parameter is
	/// System.Single, so the value the Lua function sees comes from a single-precision float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_float(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Single>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Single>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for EventHandler&lt;System.EventArgs&gt;, reached as
	/// System.EventHandler_System_EventArgs. It is a different delegate type from the non-generic
	/// EventHandler built by System_EventHandler, even though both take a sender and EventArgs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_EventHandler_System_EventArgs(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<EventHandler<System.EventArgs>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<EventHandler<System.EventArgs>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;ElteZo.UIPanel, GameObject&gt;, with the panel first and the object
	/// second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_ElteZo_UIPanel_UnityEngine_GameObject(IntPtr L) {
		// Reached from Lua as System.Action_ElteZo_UIPanel_UnityEngine_GameObject.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<ElteZo.UIPanel, UnityEngine.GameObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<ElteZo.UIPanel, UnityEngine.GameObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int, int, string&gt;, reached as System.Action_int_int_string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_int_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Int32, System.String>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Int32, System.String>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int, int, int&gt;, reached as System.Action_int_int_int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_int_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Int32, System.Int32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Int32, System.Int32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the non-generic System.EventHandler, registered simply as System.EventHandler.
	/// System_EventHandler_System_EventArgs builds the generic form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_EventHandler(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<EventHandler>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<EventHandler>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;LuaInterface.LuaByteBuffer&gt;, reached as
	/// System.Action_LuaInterface_LuaByteBuffer. The callback's argument is the byte-buffer type
	/// from the Lua interface library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_LuaInterface_LuaByteBuffer(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<LuaInterface.LuaByteBuffer>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<LuaInterface.LuaByteBuffer>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;string, object&gt;, reached as System.Action_string_object. The second
	/// parameter is System.Object, so C# can pass any value in that position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_string_object(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.String, System.Object>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.String, System.Object>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int, object, GameObject&gt;, reached as
	/// System.Action_int_object_UnityEngine_GameObject. The three parameters keep that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_object_UnityEngine_GameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Object, UnityEngine.GameObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Object, UnityEngine.GameObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;object, Component, Component&gt;, reached as
	/// System.Func_object_UnityEngine_Component_UnityEngine_Component. The last type argument is
	/// the return type, so the Lua function takes an object and a Component and returns a
	/// Component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_object_UnityEngine_Component_UnityEngine_Component(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.Object, UnityEngine.Component, UnityEngine.Component>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.Object, UnityEngine.Component, UnityEngine.Component>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;object, Component&gt;, reached as
	/// System.Action_object_UnityEngine_Component. Parameter order matters:
	/// System_Action_UnityEngine_Component_object builds the reverse order, which is a different
	/// delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_object_UnityEngine_Component(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Object, UnityEngine.Component>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Object, UnityEngine.Component>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;int, object&gt;, reached as System.Action_int_object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int_object(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Object>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<System.Int32, System.Object>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;object, Component&gt;, reached as
	/// System.Func_object_UnityEngine_Component. It takes an object and returns a Component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_object_UnityEngine_Component(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.Object, UnityEngine.Component>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.Object, UnityEngine.Component>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;object, float&gt;, reached as System.Func_object_float. It takes an
	/// object and returns a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_object_float(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.Object, System.Single>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.Object, System.Single>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;Component, object&gt;, reached as
	/// System.Action_UnityEngine_Component_object. It is the mirror of
	/// Action_object_UnityEngine_Component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_Component_object(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Component, System.Object>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.Component, System.Object>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;object, object, int&gt;, reached as System.Func_object_object_int. It
	/// has two object parameters and an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_object_object_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<System.Object, System.Object, System.Int32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<System.Object, System.Object, System.Int32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Predicate&lt;Spine.Animation&gt;, reached as System.Predicate_Spine_Animation. A
	/// Predicate returns bool, so the Lua function's result decides whether each animation passed
	/// to it matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Predicate_Spine_Animation(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Predicate<Spine.Animation>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Predicate<Spine.Animation>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;Spine.Animation&gt;, reached as System.Action_Spine_Animation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_Spine_Animation(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<Spine.Animation>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<Spine.Animation>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Comparison&lt;Spine.Animation&gt;, reached as System.Comparison_Spine_Animation.
	/// A Comparison takes two animations and returns an int that is negative when the first sorts
	/// before the second, zero when they are equal and positive otherwise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Comparison_Spine_Animation(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Comparison<Spine.Animation>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Comparison<Spine.Animation>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;NTween.UITweener&gt;, reached as System.Action_NTween_UITweener.
	/// UITweener itself has its table in the NTween module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_NTween_UITweener(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<NTween.UITweener>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<NTween.UITweener>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;LogType, object, bool&gt;, reached as
	/// System.Func_UnityEngine_LogType_object_bool. A log type and an object go in, and a bool
	/// comes out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_UnityEngine_LogType_object_bool(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<UnityEngine.LogType, System.Object, System.Boolean>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<UnityEngine.LogType, System.Object, System.Boolean>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;LoopListView2, LoopListViewItem2&gt;, reached as
	/// System.Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2. The list view
	/// is the first parameter and the item the second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListView2, SuperScrollView.LoopListViewItem2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Func&lt;LoopListView2, int, LoopListViewItem2&gt;, registered as
	/// System.Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2. A list view
	/// and an int go in, and the Lua function returns an item.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Func<SuperScrollView.LoopListView2, System.Int32, SuperScrollView.LoopListViewItem2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;LoopListViewItem2, object&gt;, reached as
	/// System.Action_SuperScrollView_LoopListViewItem2_object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_SuperScrollView_LoopListViewItem2_object(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListViewItem2, System.Object>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListViewItem2, System.Object>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Predicate&lt;LoopListViewItem2&gt;, reached as
	/// System.Predicate_SuperScrollView_LoopListViewItem2. The Lua function returns whether a given
	/// item matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Predicate_SuperScrollView_LoopListViewItem2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Predicate<SuperScrollView.LoopListViewItem2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Predicate<SuperScrollView.LoopListViewItem2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;LoopListViewItem2&gt;, reached as
	/// System.Action_SuperScrollView_LoopListViewItem2. With the Predicate and Comparison factories
	/// next to it, it covers the delegate types that List&lt;T&gt; methods such as ForEach, Find
	/// and Sort take. That List&lt;T&gt; type is registered under System.Collections.Generic for
	/// LoopListViewItem2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_SuperScrollView_LoopListViewItem2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListViewItem2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<SuperScrollView.LoopListViewItem2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Comparison&lt;LoopListViewItem2&gt;, reached as
	/// System.Comparison_SuperScrollView_LoopListViewItem2. For two items the Lua function returns
	/// a negative, zero or positive int, which is the form List&lt;T&gt;.Sort accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Comparison_SuperScrollView_LoopListViewItem2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Comparison<SuperScrollView.LoopListViewItem2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Comparison<SuperScrollView.LoopListViewItem2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Action&lt;PointerEventData&gt;, reached as
	/// System.Action_UnityEngine_EventSystems_PointerEventData. It sits under System because Action
	/// is a System type, while PointerEventData itself has its table under
	/// UnityEngine.EventSystems.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_UnityEngine_EventSystems_PointerEventData(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Action<UnityEngine.EventSystems.PointerEventData>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Action<UnityEngine.EventSystems.PointerEventData>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the nested delegate UnityEngine.RectTransform.ReapplyDrivenProperties,
	/// registered in the RectTransform module. The delegate receives the RectTransform concerned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Camera.CameraCallback, registered in the Camera module. The delegate
	/// receives a Camera.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.UI.InputField.OnValidateInput. That delegate takes the current text,
	/// a character index and the added character and returns a char, so the Lua function must
	/// return a value convertible to char.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the parameterless UnityEngine.Events.UnityAction, the listener type that
	/// UnityEvent.AddListener takes. For example, it is what Button.onClick.AddListener expects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityAction&lt;string&gt;, reached as UnityEngine.Events.UnityAction_string. It
	/// is the listener type for UnityEvent&lt;string&gt;, which is also registered in Events.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityAction&lt;int&gt;, reached as UnityEngine.Events.UnityAction_int. It is the
	/// listener type for UnityEvent&lt;int&gt;, the base of Dropdown's DropdownEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Int32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Int32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityAction&lt;bool&gt;, reached as UnityEngine.Events.UnityAction_bool. It is
	/// the listener type for UnityEvent&lt;bool&gt;, the base of Toggle's ToggleEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityAction&lt;float&gt;, reached as UnityEngine.Events.UnityAction_float. It is
	/// the listener type for UnityEvent&lt;float&gt;, the base of Slider's SliderEvent and
	/// Scrollbar's ScrollEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_float(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityAction&lt;Vector2&gt;, reached as
	/// UnityEngine.Events.UnityAction_UnityEngine_Vector2. It is the listener type for
	/// UnityEvent&lt;Vector2&gt;, the base of ScrollRect's ScrollRectEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.AudioClip.PCMReaderCallback, registered in the AudioClip module. The
	/// delegate receives a float array of samples to fill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.AudioClip.PCMSetPositionCallback, registered next to
	/// PCMReaderCallback. The delegate receives an int position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Canvas.WillRenderCanvases, a parameterless delegate registered in
	/// the Canvas module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Canvas_WillRenderCanvases(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Font.FontTextureRebuildCallback, a parameterless delegate registered
	/// in the Font module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Font_FontTextureRebuildCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the delegate nested in ScriptBehaviourBinder. Argument handling is the same as
	/// in System_Action, and only the delegate type differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FramePlugins_ScriptBinding_ScriptBehaviourBinder_ProxyCreator(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<FramePlugins.ScriptBinding.ScriptBehaviourBinder.ProxyCreator>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<FramePlugins.ScriptBinding.ScriptBehaviourBinder.ProxyCreator>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds ElteZo.AssetBundleLoadCallback. It is not generic, unlike AssetLoadCallback, so it
	/// needs only one factory.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetBundleLoadCallback(IntPtr L) {
		// Reached from Lua as ElteZo.AssetBundleLoadCallback.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetBundleLoadCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetBundleLoadCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;UnityEngine.Object&gt;, registered as
	/// ElteZo.AssetLoadCallback_UnityEngine_Object. Each variant below closes the same generic
	/// delegate over a different asset type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_Object(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Object>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Object>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;GameObject&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_GameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.GameObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.GameObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;Texture2D&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_Texture2D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_Texture2D(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Texture2D>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Texture2D>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;TextAsset&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_TextAsset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_TextAsset(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.TextAsset>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.TextAsset>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;Sprite&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_Sprite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_Sprite(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Sprite>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Sprite>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;Mesh&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_Mesh. Bind registers no Mesh table under UnityEngine,
	/// only this callback type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_Mesh(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Mesh>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.Mesh>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;AudioClip&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_AudioClip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_AudioClip(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.AudioClip>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.AudioClip>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for AssetLoadCallback&lt;ScriptableObject&gt;, reached as
	/// ElteZo.AssetLoadCallback_UnityEngine_ScriptableObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_AssetLoadCallback_UnityEngine_ScriptableObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.ScriptableObject>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.AssetLoadCallback<UnityEngine.ScriptableObject>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds ElteZo.TransitionHandler. Scripts reach it at the ElteZo level, next to the asset
	/// callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_TransitionHandler(IntPtr L) {
		// Accepts a bare function, or a function followed by a self table, like the other
		// factories.
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.TransitionHandler>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.TransitionHandler>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunVoid. It is nested in ElteZo.YMCallback, so scripts reach it as
	/// ElteZo.YMCallback.FunVoid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunVoid(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunVoid>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				// DelegateTraits keeps the table argument with the function, so a script can pass
				// a method together with the object it belongs to in a single call.
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunVoid>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunObject, which scripts reach as ElteZo.YMCallback.FunObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunObject(IntPtr L) {
		try {
			// Zero arguments also reach the else branch, where the function check at index 1
			// rejects the call.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunObject>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunObject>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunInt, which scripts reach as ElteZo.YMCallback.FunInt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunInt(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunInt>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				// A second argument that is not a table, such as a string, fails CheckLuaTable,
				// and the catch turns that failure into a Lua error.
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunInt>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunFloat, which scripts reach as ElteZo.YMCallback.FunFloat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunFloat(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunFloat>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunFloat>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			// The pushed delegate is the only result the script receives.
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunString, which scripts reach as ElteZo.YMCallback.FunString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunString(IntPtr L) {
		try {
			// lua_gettop sees only the arguments of this call.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunString>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunString>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunTwoInt, which scripts reach as ElteZo.YMCallback.FunTwoInt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunTwoInt(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument means there is no self table, and the delegate is built from
			// the function alone.
			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunTwoInt>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunTwoInt>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds YMCallback.FunTwoLong, which scripts reach as ElteZo.YMCallback.FunTwoLong.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ElteZo_YMCallback_FunTwoLong(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunTwoLong>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				// The function must still come first when a table follows it.
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ElteZo.YMCallback.FunTwoLong>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Spine.Unity.UpdateBonesDelegate, registered in the Spine.Unity module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_Unity_UpdateBonesDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Spine.Unity.UpdateBonesDelegate>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Spine.Unity.MeshGeneratorDelegate, registered next to UpdateBonesDelegate in
	/// Spine.Unity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_Unity_MeshGeneratorDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Spine.Unity.MeshGeneratorDelegate>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for the delegate nested in SkeletonGraphic, reached as
	/// Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_Unity_SkeletonGraphic_SkeletonRendererDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Spine.Unity.SkeletonGraphic.SkeletonRendererDelegate>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Spine.AnimationState.TrackEntryDelegate, registered in the AnimationState
	/// module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_AnimationState_TrackEntryDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Spine.AnimationState.TrackEntryDelegate>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for Spine.AnimationState.TrackEntryEventDelegate. It is a separate delegate type
	/// from TrackEntryDelegate, so the two factories are not interchangeable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spine_AnimationState_TrackEntryEventDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<Spine.AnimationState.TrackEntryEventDelegate>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DG.Tweening.TweenCallback, a parameterless callback reached as
	/// DG.Tweening.TweenCallback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_TweenCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for TweenCallback&lt;int&gt;, reached as DG.Tweening.TweenCallback_int. The int
	/// suffix names the type argument, not a number of arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_TweenCallback_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.TweenCallback<int>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;float&gt;, reached as DG.Tweening.Core.DOGetter_float. It is a
	/// parameterless delegate whose Lua function returns the current float value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;float&gt;, reached as DG.Tweening.Core.DOSetter_float. The Lua
	/// function receives the float value to apply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;double&gt;, reached as DG.Tweening.Core.DOGetter_double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;double&gt;, reached as DG.Tweening.Core.DOSetter_double. Pair it
	/// with DOGetter_double, not the float variant, since the types must match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;int&gt;, reached as DG.Tweening.Core.DOGetter_int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;int&gt;, reached as DG.Tweening.Core.DOSetter_int. The Lua function
	/// receives an int value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;uint&gt;, reached as DG.Tweening.Core.DOGetter_uint. The return type
	/// is unsigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;uint&gt;, reached as DG.Tweening.Core.DOSetter_uint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;long&gt;, reached as DG.Tweening.Core.DOGetter_long.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;long&gt;, reached as DG.Tweening.Core.DOSetter_long.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;ulong&gt;, reached as DG.Tweening.Core.DOGetter_ulong.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;ulong&gt;, reached as DG.Tweening.Core.DOSetter_ulong.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;string&gt;, reached as DG.Tweening.Core.DOGetter_string. The Lua
	/// function returns the current text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;string&gt;, reached as DG.Tweening.Core.DOSetter_string. The Lua
	/// function receives the text to apply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector2&gt;, reached as
	/// DG.Tweening.Core.DOGetter_UnityEngine_Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector2&gt;, reached as
	/// DG.Tweening.Core.DOSetter_UnityEngine_Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector3&gt;, reached as
	/// DG.Tweening.Core.DOGetter_UnityEngine_Vector3. The same value type is used by the
	/// TweenerCore instantiation registered in DG.Tweening.Core.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector3&gt;, reached as
	/// DG.Tweening.Core.DOSetter_UnityEngine_Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector4&gt;, reached as
	/// DG.Tweening.Core.DOGetter_UnityEngine_Vector4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector4&gt;, reached as
	/// DG.Tweening.Core.DOSetter_UnityEngine_Vector4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Quaternion&gt;, reached as
	/// DG.Tweening.Core.DOGetter_UnityEngine_Quaternion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Quaternion&gt;, reached as
	/// DG.Tweening.Core.DOSetter_UnityEngine_Quaternion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Color&gt;, reached as DG.Tweening.Core.DOGetter_UnityEngine_Color.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Color&gt;, reached as DG.Tweening.Core.DOSetter_UnityEngine_Color.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;Rect&gt;, reached as DG.Tweening.Core.DOGetter_UnityEngine_Rect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;Rect&gt;, reached as DG.Tweening.Core.DOSetter_UnityEngine_Rect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOGetter&lt;RectOffset&gt;, reached as
	/// DG.Tweening.Core.DOGetter_UnityEngine_RectOffset. Unlike the other value types in this list,
	/// RectOffset is a class, so the getter returns a reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for DOSetter&lt;RectOffset&gt;, reached as
	/// DG.Tweening.Core.DOSetter_UnityEngine_RectOffset. It is the last factory and closes the
	/// getter and setter pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0);
				ToLua.Push(L, o);
			}
			else {
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
