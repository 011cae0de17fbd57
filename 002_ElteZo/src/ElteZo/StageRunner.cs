/*
 * Runs stage switches. ShowStage records the request and starts LoadStage. LoadStage waits for any
 * running load and for the transition to be ready, then leaves the current stage, and when a scene
 * load is requested it releases that stage and loads the Unity scene. It then instantiates the
 * stage prefab, adds the requested stage component and awaits its LoadStage while hidden. Only
 * after that is the previous stage released and destroyed, input re-enabled, a delayed unload
 * scheduled and Enter called. PushStage and PopStage keep a stack of earlier load parameters so a
 * saved stage can be shown again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// StageRunner.cs
/// Defines the <see cref="ElteZo.StageRunner" />
/// </summary>
using System;
using LuaInterface;
using Object = UnityEngine.Object;
#region 注释
// StageRunner是负责关卡运行的类，这个类保存当前关卡场景，有且只负责管理一个关卡场景对象以及其相关的操作，如切换场景等。
//
//			* 切换场景的过程中有很多特殊的操作要做，比如淡入/淡出，切换音乐等这些机制都在这个类中处理了。
//			
//			*  切换场景调用，这个方法将异步加载场景，这会导致游戏暂停一段时间。维持游戏流畅最优化的方法是提前等待一定时间预加载场景
//			* 这个方法在当前的场景被销毁之前调用。当游戏对象需要在场景之间保存时调用。use(sciprit)DontDestroyOnLoad on a game object.
//
//
#endregion
namespace ElteZo
{
    public class CreateStageProgressChangeEventArgs : System.EventArgs
    {
        public float Progress
        {
            get;
            private set;
        }

        public IStage State
        {
            get;
            private set;
        }

        public CreateStageProgressChangeEventArgs(float progress, IStage stage)
        {
            Progress = progress;
            State = stage;
        }
    }

    public class StageChangeEventArgs : System.EventArgs
    {
        public BaseStage GameStage
        {
            get;
            private set;
        }

        public StageChangeEventArgs(BaseStage stage)
        {
            GameStage = stage;
        }
    }

    public class StageDescriptor
    {
        public int SceneId
        {
            get;
            set;
        }

        public string SceneName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Parameters replayed by PopStage. ShowStage can later set BNeedSceneLoad to true on the entry
    /// at the top of the stack.
    /// </summary>
    public class StageLoadParams
    {
        public System.Type StageType;
        public bool BNeedSceneLoad = false;
        public string SceneName;
        public StageLoadParams(System.Type stage, bool bneedSceneLoad, string sceneName)
        {
            StageType = stage;
            BNeedSceneLoad = bneedSceneLoad;
            SceneName = sceneName;
        }
    }
    /// <summary>
    /// Defines the <see cref="ElteZo.StageRunner" />
    /// </summary>
    public class StageRunner : ServiceBehaviour, IStageRunner
    {
        //自动栈 栈究竟是什么？在这里 能干什么
        Stack<StageLoadParams> _stageStack = new Stack<StageLoadParams>();
        /// <summary>
        /// Parameters of the latest ShowStage call. PushStage stores this same object, so PopStage
        /// replays its fields as they are at pop time.
        /// </summary>
        StageLoadParams _currentStageParams;
        /// <summary>
        /// The StageBegunLoadCallback
        /// </summary>
        public System.Action<System.Type, string> StageBegunLoadCallback;
        /// <summary>
        /// The StageEnterCallBack
        /// </summary>
        public System.Action<IStage> StageEnterCallBack;
        /// <summary>
        /// The StageLeaveCallBack
        /// </summary>
        public System.Action<IStage> StageLeaveCallBack;
        /// <summary>
        /// Defines the CreateStageProgressChange
        /// </summary>
        private System.EventHandler<CreateStageProgressChangeEventArgs> _StageChangeProgressHandler;
        /// <summary>
        /// Defines the _StageChangeHandler
        /// </summary>
        private System.EventHandler<StageChangeEventArgs> _StageChangeHandler;
        /// <summary>
        /// CreateStageProgressChangeEventHandler
        /// </summary>
        public event System.EventHandler<CreateStageProgressChangeEventArgs> CreateStageProgressChange
        {
            add { _StageChangeProgressHandler += value; }
            remove { _StageChangeProgressHandler -= value; }
        }

        /// <summary>
        /// StageChange
        /// </summary>
        public event System.EventHandler<StageChangeEventArgs> StageChange
        {
            add { _StageChangeHandler += value; }
            remove { _StageChangeHandler -= value; }
        }

        /// <summary>
        /// The currentStage
        /// </summary>
        public IStage CurrentStage { get; protected set; }

        GameObject _stageGameObject;
        public ITransition Transition
        {
            get
            {
                return _transition;
            }
            set
            {
                _transition = value;
            }
        }

        /// <summary>
        /// Steps are forwarded only when a transition is set and enabled; otherwise they are
        /// ignored.
        /// </summary>
        public void NotifyStageStep(STAGE_STEP step)
        {
            if (Transition != null && Transition.Enable)
                Transition.NotifyStageStep(step);
        }

        /// <summary>
        /// Registers this runner, then loads the StageObject prefab and waits until it is loaded.
        /// _stageGameObject stays null until this finishes, and both CreateStageObject and
        /// LoadStage depend on it.
        /// </summary>
        protected override System.Collections.IEnumerator BindService()
        {
            Services.AddService<IStageRunner>((IStageRunner)this);
            AssetService assetmanager = Services.GetService<IAssetService>() as AssetService;
            LoadedAsset load = assetmanager.LoadAssetSync<GameObject>("prefab/ui/common/stageobject", "StageObject");
            yield return new WaitUntil(() =>
            {
                return load.IsLoaded;
            });
            _stageGameObject = (load.GetAssetObject() as GameObject);
            yield break;
        }
        
        public void ShowStage(System.Type stageType, string sceneName, bool needloadScene, System.Action<IStage> addStageCallBack = null)
        {
            // If a stage is saved on the stack and this switch loads a new scene, the saved entry
            // is marked to reload its scene when popped.
            if (_stageStack.Count > 0)
            {
                StageLoadParams curSceneParam = _stageStack.Peek();
                if (needloadScene)
                {
                    curSceneParam.BNeedSceneLoad = true;
                }
            }
            // The new entry always starts with BNeedSceneLoad false, even when this call loads a
            // scene. It becomes true only if a later ShowStage with needloadScene runs while this
            // entry is at the top of the stack.
            _currentStageParams = new StageLoadParams(stageType, false, sceneName);
            NotifyStageStep(STAGE_STEP.STAGE_STEP_INIT);
            // Loading is asynchronous: ShowStage returns before the switch happens, and
            // overlapping calls are made to wait by _isLoading in LoadStage.
            UnityCoroutine.StartCoroutine(this, LoadStage(stageType, sceneName, needloadScene, addStageCallBack), null);
        }

        public void ReleaseGameStage()
        {
            // CurrentStage must be set before this is called.
            CurrentStage.Release();
        }


        public void NotifyBegunLoadStage(System.Type stageType, string sceneName)
        {
            if (StageBegunLoadCallback != null)
                StageBegunLoadCallback(stageType, sceneName);
        }

        public void NotifyEnterStage(IStage stage)
        {
            // A null stage, as on the very first load, is ignored.
            if (stage != null)
            {
                stage.Enter();

                if (StageEnterCallBack != null)
                    StageEnterCallBack(stage);
            }
        }

        public void NotifyLeaveStage(IStage stage)
        {
            // The leave callback runs before stage.Leave. Input is then disabled and the stage is
            // unregistered, so the old stage stays in place but does not respond while the next
            // one loads.
            if (stage != null)
            {
                if (StageLeaveCallBack != null)
                    StageLeaveCallBack(stage);
                stage.Leave();
                BaseStage subStage = stage as BaseStage;
                if (subStage != null)
                {
                    subStage.setEventEnable(false);
                    subStage.UnRegisterFromObjectRegistor();
                }
            }
        }

        public GameObject CreateStageObject()
        {
            // Used by BaseStage.Initialize to supply missing layers; it needs BindService to have
            // loaded _stageGameObject.
            return Object.Instantiate<GameObject>(_stageGameObject);
        }

        private ITransition _transition;
        private bool _isLoading = false;


        private IEnumerator LoadStage(System.Type stageType, string sceneName, bool needloadScene, System.Action<IStage> addStageCallBack = null)
        {
            // A second load waits here frame by frame until the first one finishes and clears
            // _isLoading.
            while (_isLoading)
                yield return null;
            _isLoading = true;

            // An enabled transition must report IsPrepared before the current stage is touched.
            while (this.Transition != null && this.Transition.Enable && !this.Transition.IsPrepared)
                yield return null;

            this.NotifyLeaveStage(this.CurrentStage);
            // lastStage keeps the old stage even after CurrentStage is cleared below.
            var lastStage = this.CurrentStage;
            GameObject lastStageObject = null;
            this.NotifyBegunLoadStage(stageType, sceneName);
            if (needloadScene)
            {
                this.NotifyStageStep(STAGE_STEP.STAGE_STEP_START);

                // The wait gives the transition's show animation time to play before the old stage
                // is torn down.
                if (this.Transition != null && this.Transition.ShowAnimTime > 0.0f)
                    yield return Coroutine.WaitForSeconds(this.Transition.ShowAnimTime);

                // With a scene reload, the old stage is released here and only its component is
                // destroyed. Its GameObject is destroyed later, after the new stage is shown.
                if (this.CurrentStage != null)
                {
                    this.CurrentStage.Release();
                    var lastStageComponent = this.CurrentStage as BaseStage;
                    if (lastStageComponent != null)
                        lastStageObject = lastStageComponent.gameObject;
                    this.CurrentStage = null;
                    //销毁stage， 使之没有引用，release = unload 的考虑  很蛋疼。
                    UnityEngine.Object.DestroyImmediate(lastStageComponent);
                }
                // One frame passes after the DestroyImmediate before the scene load starts.
                yield return null;
                Debug.LogWarning("load Stage begun load unit scene...");
                this.NotifyStageStep(STAGE_STEP.STAGE_STEP_LOAD_SCENE);
                yield return LoadStageScene(sceneName);
            }

            // Each stage is a fresh copy of the StageObject prefab with the requested type added.
            // AddComponent(Type) fails for a type that is not a Component, and the as cast gives
            // null when the component does not implement IStage.
            GameObject goStage = GameObject.Instantiate<GameObject>(_stageGameObject);
            goStage.name = "[Stage] " + sceneName;
            this.CurrentStage = (goStage.AddComponent(stageType) as IStage);

            var currentStage = this.CurrentStage;
            if (addStageCallBack != null)
                addStageCallBack(this.CurrentStage);
            currentStage.BindLuaType(sceneName);

            // The new stage is hidden by a zero-alpha CanvasGroup and has its input disabled for
            // its whole LoadStage; it is shown only once loading completes.
            BaseStage.HideByCanvasGroup((this.CurrentStage as BaseStage).gameObject);
            if (this.CurrentStage != null)
            {
                this.CurrentStage.setEventEnable(false);
            }
            this.NotifyStageStep(STAGE_STEP.STAGE_STEP_LOAD_CONTENT);
            //真正关卡加载得位置
            yield return currentStage.LoadStage();
            Diagnostic.Log("BaseStage LoadStage finish");
            BaseStage.ShowByCanvasGroup((this.CurrentStage as BaseStage).gameObject);
            // In the scene-reload path the old component was already destroyed, so Unity's null
            // check makes DestroyLastStage skip it, and the next line destroys the old GameObject
            // instead. Without a scene reload, DestroyLastStage releases the old stage and
            // destroys its GameObject here, after the new stage is shown.
            DestroyLastStage(lastStage);
            if (lastStageObject != null)
                UnityEngine.Object.DestroyImmediate(lastStageObject);
            if (this.CurrentStage != null)
            {
                // Example: with the BaseStage default of 2, after 2 seconds a task is posted that
                // runs GC.Collect and asks the asset service to unload unused Unity assets. A
                // negative delay skips this.
                var unloadDelay = this.CurrentStage.UnloadDelay;
                if (unloadDelay >= 0f)
                    UnityCoroutine.StartCoroutine(this, DelayRequestUnload(unloadDelay), null);
                // Input is re-enabled before STAGE_STEP_END and Enter, so Enter runs on a stage
                // that already responds.
                this.CurrentStage.setEventEnable(true);
            }
            this.NotifyStageStep(STAGE_STEP.STAGE_STEP_END);
            this.NotifyEnterStage(this.CurrentStage);
            // Cleared last, so a waiting LoadStage only proceeds once this switch has fully
            // finished.
            _isLoading = false;
        }

        private IEnumerator LoadStageScene(string sceneName)
        {
            ISceneLoad sceneLoader = Services.GetService<ISceneLoad>();
            sceneLoader.LoadScene(sceneName);
            // Polls once per frame until the scene loader reports it is no longer loading.
            while (sceneLoader.Loading)
                yield return null;
            Diagnostic.Log("Scene load end!");
        }

        private IEnumerator DelayRequestUnload(float delay)
        {
            yield return new WaitForSeconds(delay);
            SystemManager.GetInstance().PostExpensiveTask(this, "StageRunner.DelayRequestUnload", () =>
            {
                System.GC.Collect();
                var assetService = Services.GetService<IAssetService>();
                assetService.RequestUnloadUnityUnusedAsset();
            }, 100);
        }



        /// <summary>
        /// The DestroyLastStage
        /// </summary>
        /// <param name="lastStage">The <see cref="IStage"/></param>
        public void DestroyLastStage(IStage lastStage)
        {
            // Release runs before DestroyImmediate so the stage's assets are disposed while it
            // still exists. Stages that are not BaseStage are left untouched.
            var lastBaseLevel = lastStage as BaseStage;
            if (lastBaseLevel != null)
            {
                lastBaseLevel.Release();
                UnityEngine.Object.DestroyImmediate(lastBaseLevel.gameObject);
            }
        }

        /// <summary>
        /// The PushStage
        /// </summary>
        public void PushStage()
        {
            // Saves the parameters of the last ShowStage call rather than a snapshot of the live
            // stage. With no earlier ShowStage it only logs a warning.
            if (_currentStageParams == null)
            {
                Diagnostic.Warn(" can not push stage, current stage null...! ");
                return;
            }
            _stageStack.Push(_currentStageParams);
        }

        /// <summary>
        /// The PopStage
        /// </summary>
        public void PopStage()
        {
            // The saved parameters are replayed through ShowStage, so the stage is rebuilt from
            // scratch. No addStageCallBack is passed.
            if (_stageStack.Count == 0)
            {
                Diagnostic.Warn(" pop stage error, stage stack empty. ");
                 return;
            }
            StageLoadParams popParam = _stageStack.Pop();
            if (popParam == null)
            {
                return;
            }
            ShowStage(popParam.StageType, popParam.SceneName, popParam.BNeedSceneLoad);
        }

        /// <summary>
        /// The ClearSavedStage
        /// </summary>
        public void ClearSavedStage()
        {
            // Drops all saved entries without loading anything.
            _stageStack.Clear();
        }
    }
}
