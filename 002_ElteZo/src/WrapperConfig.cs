/*
 * Holds the type lists that GameEditorConfig joins with the matching FrameWrapperConfig lists when
 * it answers the wrapper questions of the Lua framework. customTypeList hands out a new copy of
 * _customTypeList on every read, while the other four members are the shared static objects
 * themselves, so changes made to them at run time show up in every later call. staticClassTypes,
 * customBaseTypes and dynamicList start empty and customDelegateList holds one delegate type. The
 * large list mixes engine, UI, Spine, DOTween, scroll-view and game types.
 */
using FramePromotion;
using FramePlugins;
using FramePlugins.BsDiff;
using FramePlugins.ScriptBinding;
using GameFrameLua;
using LuaFramework;
using LuaInterface;
using Spine;
using Spine.Unity;
using Spine.Unity.Modules;
using SuperScrollView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.UI;
using ElteZo;
using ElteZo.Item;
using ObneBex;
using MelteNo;
using MelteNo.Util;
using FennoDor.NetWork;
using FennoDor.MsgEnDeCode;
using FennoDor.PopPanel;

/// <summary>
/// Static and never instantiated; everything is read through the type name, as GameEditorConfig
/// does for each wrapper list.
/// </summary>
public static class WrapperConfig
{
    /// <summary>
    /// A copy, so a caller that adds or removes types cannot alter _customTypeList; each read
    /// allocates a new list.
    /// </summary>
    public static List<Type> customTypeList
    {
        get
        {
            // AddRange copies the references only, so the Type objects are shared with the source
            // list.
            List<Type> list = new List<Type>();
            list.AddRange(_customTypeList);
            return list;
        }
    }

    /// <summary>
    /// Starts empty; being a public static field, the list object itself is what WrapperStaticList
    /// passes on, not a copy.
    /// </summary>
    public static List<Type> staticClassTypes = new List<Type>();
    
    /// <summary>
    /// Unlike customTypeList this is the live list, so anything added to it later reaches every
    /// following WrapperDelegateList call.
    /// </summary>
    public static List<Type> customDelegateList = new List<Type>()      //目前自定义的委托商，自动生成的这里没有
    {
        typeof(Action<UnityEngine.Object, string>),
    };

    /// <summary>
    /// Both keys and values are Type objects; adding a key that is already present throws
    /// ArgumentException, as Dictionary does for duplicates.
    /// </summary>
    public static Dictionary<Type, Type> customBaseTypes = new Dictionary<Type, Type>();

    /// <summary>
    /// Static field initializers run in textual order, but customTypeList is a property and reads
    /// this list only when called, after initialization, even though it is declared above. Entries
    /// are not de-duplicated: YMNetwork, PopManager and DG.Tweening.TweenSettingsExtensions each
    /// appear twice, and both copies go out through customTypeList.
    /// </summary>
    public static List<Type> _customTypeList = new List<Type>()     //自定义的使用的类型
    {
        typeof(System.Collections.ArrayList),
        typeof(UnityEngine.Collider),
        typeof(UnityEngine.Time),
        typeof(UnityEngine.Shader),
        typeof(UnityEngine.Material),
        typeof(UnityEngine.Renderer),
        typeof(UnityEngine.Camera),
        typeof(UnityEngine.CameraClearFlags),
        typeof(UnityEngine.AudioClip),
        typeof(UnityEngine.AudioSource),
        typeof(UnityEngine.AssetBundle),
        typeof(UnityEngine.ParticleSystem),
        typeof(UnityEngine.AsyncOperation),
        typeof(UnityEngine.Animator),
        typeof(UnityEngine.KeyCode),
        typeof(UnityEngine.PlayerPrefs),
        typeof(UnityEngine.Sprite),
        typeof(UnityEngine.SpriteRenderer),
        typeof(UnityEngine.NetworkReachability),
        typeof(UnityEngine.WaitForEndOfFrame),
        typeof(UnityEngine.Random),
        typeof(UnityEngine.TextAsset),
        typeof(UnityEngine.Rect),

        typeof(UnityEngine.UI.InputField),
        typeof(UnityEngine.UI.InputField.OnChangeEvent),
        typeof(UnityEngine.Canvas),
        typeof(UnityEngine.UI.CanvasScaler),
        typeof(UnityEngine.CanvasGroup),
        typeof(UnityEngine.CanvasRenderer),
        typeof(UnityEngine.UI.GraphicRaycaster),
        typeof(UnityEngine.UI.Dropdown),
        typeof(UnityEngine.UI.Dropdown.DropdownEvent),
        typeof(UnityEngine.UI.Dropdown.OptionData),
        typeof(UnityEngine.UI.Dropdown.OptionDataList),
        typeof(UnityEngine.UI.Toggle),
        typeof(UnityEngine.UI.Toggle.ToggleEvent),
        typeof(UnityEngine.UI.ToggleGroup),
        typeof(UnityEngine.UI.Slider),
        typeof(UnityEngine.UI.GridLayoutGroup),
        typeof(UnityEngine.UI.GridLayoutGroup.Constraint),
        typeof(UnityEngine.UI.LayoutElement),
        typeof(UnityEngine.RectTransformUtility),
        typeof(UnityEngine.UI.LayoutRebuilder),
        typeof(UnityEngine.UI.Button),
        typeof(UnityEngine.UI.ScrollRect),
        typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent),
        typeof(UnityEngine.YieldInstruction),
        typeof(UnityEngine.Coroutine),
        typeof(UnityEngine.Font),
        typeof(UnityEngine.UI.LayoutGroup),
        typeof(UnityEngine.RectOffset),
        typeof(UnityEngine.TextAnchor),
        typeof(UnityEngine.UI.HorizontalLayoutGroup),
        typeof(UnityEngine.UI.VerticalLayoutGroup),
        typeof(UnityEngine.UI.Scrollbar),
        typeof(UnityEngine.EventSystems.RaycastResult),
        typeof(UnityEngine.EventSystems.PointerEventData),
        typeof(UnityEngine.UI.Outline),
        typeof(UnityEngine.UI.Image),
        typeof(UnityEngine.UI.ContentSizeFitter),
        typeof(UnityEngine.UI.BaseMeshEffect),

        typeof(DropdownEx), 
        typeof(ElteZo.LinkImageText),
        typeof(AssetDescComparer), 
        typeof(UnityEngine.Handheld),
        typeof(UnityEngine.FullScreenMovieControlMode),
        typeof(GameEnvironment),
        typeof(VersionInfo),
        typeof(ElteZo.FrameApplication),
        typeof(AssetBundleManager),
        typeof(AnimatorEventDispatcher),
        typeof(BinaryPatchUtility),
        typeof(BsdiffDelegate),

        //ymui
        typeof(List),typeof(PopLayout),typeof(PopManager),
        typeof(Dialog),typeof(DefaultDialogUtils),
        typeof(GameApplication),typeof(GameContext), 
        typeof(AnimatedPopLayout),typeof(PopLayoutHolder), typeof(YMDelayBehaviour),       
        typeof(UnityCoroutine),typeof(StageRunner) , typeof(LoadedAsset),  typeof(YMAssetDatabase),
        typeof(ObjectArray), 
        typeof(ObjectList),  typeof(GameObjectList), typeof(SpriteList),
        typeof(SetSortingLayer),     typeof(SetClipRect),
        typeof(ImageText), 
        typeof(SaveLoadPain), typeof(UIScrollControl),   typeof(FXLifeTime),
        typeof(CustomMask),
        typeof(TransformTools),
        typeof(ObneBexBehaviour), typeof(CCNode),
        typeof(UIOverlay),
        typeof(YMNetwork),
        typeof(ResourceUtil),typeof(FileUtils),
        typeof(ValnoTor),typeof(YMCameraController),
        typeof(PanelManager),typeof(LuaBaseStage),typeof(ElteZo.Stage.LuaScreen),typeof(LuaGameSystem),
        typeof(YMNetwork),typeof(UGUIExt),typeof(HttpDownloadService),
        typeof(FileMode),typeof(FileAccess),typeof(Directory),

        typeof(DateTime), typeof(SystemInfo),
   
        typeof(DirtyTextFilter), typeof(ElteZo.Utility.CommonFunction), typeof(Waiting),
        typeof(DialogUtils),typeof(System.ComponentModel.Component),typeof(NetworkStateHandler),typeof(LuaReconnectionProxy),   
         typeof(NetBehaviour), typeof(FileUtil), typeof(TextUtil),
        typeof(MessageGroup), typeof(SequenceFrameAnim), typeof(MelteNoSystem),
        typeof(InfiniteList),
        typeof(GameObjectPoolManager),
        typeof(Build),typeof(Build.BuildMode), typeof(RectBlur),  typeof(FlexibleList),
        typeof(PopManager),  typeof(TweenBlendDriver), typeof(TweenBlender),
        typeof(LogReportMgr), typeof(Transition), typeof(ElteZo.STAGE_STEP),
        typeof(DestroyListener.ListenerObj), typeof(WeakReference),typeof(UnityEngine.Profiling.Profiler),
        typeof(ExternalPrefab),
        typeof(EDevicePower),
        typeof(GraphicsSetting),
        typeof(GraphicsSettingPerformer),
        typeof(LuaDevicesInfoProvider),
        typeof(Native),
        typeof(YMCallback),
         typeof(AutoFrameRate),
        typeof(LuaByteBuffer), typeof(AssetBundleLoadRequest),typeof(LuaBehaviourProxy),typeof(MelteNoConfig),
        typeof(Spine.Animation),typeof(Spine.AnimationState),typeof(Spine.AnimationStateData),typeof(Spine.SkeletonData),
        typeof(Spine.Unity.SkeletonGraphic),typeof(Spine.TrackEntry),typeof(Spine.ExposedList<Spine.Animation>),typeof(Spine.Unity.SkeletonDataAsset),
        typeof(Spine.Skeleton), typeof(NTween.UITweener),
        typeof(DG.Tweening.Sequence),typeof(DG.Tweening.DOTween),typeof(DG.Tweening.TweenSettingsExtensions),
        typeof(SDKManager),
        typeof(SuperScrollView.LoopListView2),
        typeof(SuperScrollView.LoopListViewItem2), typeof(System.Collections.Generic.List<SuperScrollView.LoopListViewItem2>),
        typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.ShortcutExtensions), typeof(DG.Tweening.TweenSettingsExtensions),
        typeof(AudioManager),typeof(PlatformChoose),typeof(ChineseCalendar),
        typeof(CustomPassEvent),typeof(ParticleClip)
    };

    /// <summary>
    /// Starts empty; its contents are what WrapperDynamicList hands to spell alongside
    /// FrameWrapperConfig.dynamicList.
    /// </summary>
    public static List<Type> dynamicList = new List<Type>()
    {
    };
}
