/*
 * Drives an Animator-based state machine. StartFSM builds a GameObject carrying this component and
 * an Animator, then asks IAssetService for the controller asynchronously. When it arrives, the
 * controller is assigned, the VisualFSMHandler behaviour inside it is given the current EventRaise
 * delegate, and Loaded becomes true. Triggers are named after members of the enum type T, and
 * other methods set animator parameters or jump straight to a state.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ElteZo
{
    public class VisualFSM : QuaveTor
    {
        public Animator FSMAnimator { get; set; }
        //提供给动画状态机主体对象
        public GameObject RuntimeFsmTarget { get; set; }

        // 动画状态机文件名
        [SerializeField]
        public string fsmAnimContrlPath { get; set; }
        public string fsmAnimContrlName { get; set; }
        [SerializeField]
        private RuntimeAnimatorController FSMAnimatorController;

        // 状态机使用的状态类型
        public Type FSMStateType;
        private VisualFSMHandler FSMHandler;
        public bool Loaded { get; set; }
        // 可添加事件
        private EventHandler<EventRaiseEventArgs> _eventRaise;
        public event EventHandler<EventRaiseEventArgs> EventRaise
        {
            add
            {
                if (this._eventRaise == null)
                {
                    this._eventRaise = value;
                }
                else
                {
                    this._eventRaise += value;
                }
                // Delegates are immutable, and the handler keeps its own copy of the invocation
                // list. Every change after loading therefore has to be copied over again, or the
                // handler would keep calling the old set.
                if (FSMHandler != null && Loaded)
                {
                    FSMHandler._eventRaise = _eventRaise;
                }
            }
            remove
            {
                // Removing from a null delegate would have no effect, so it is skipped.
                if (this._eventRaise != null)
                {
                    this._eventRaise -= value;
                }
                if (FSMHandler != null && Loaded)
                {
                    FSMHandler._eventRaise = _eventRaise;
                }
            }
        }
        /// <summary>
        /// 初始化一个状态机，创建一个状态机游戏对象，并同时返回该对象
        /// </summary>
        public static VisualFSM StartFSM<T>(string animContrlPath, string animContrlName)
        {
            GameObject go = new GameObject("VisualFSM " + animContrlName);
            VisualFSM fsm = go.AddComponent<VisualFSM>();
            // T has to be an enum: CrossFadeTriggerState and ResetTriggerState pass it to
            // Enum.IsDefined, which throws ArgumentException for any other type.
            fsm.FSMStateType = typeof(T);
            fsm.fsmAnimContrlPath = animContrlPath;
            fsm.fsmAnimContrlName = animContrlName;
            fsm.RuntimeFsmTarget = go;
            fsm.FSMAnimator = fsm.RuntimeFsmTarget.AddComponent<Animator>();

            // The load is only requested here; Loaded stays false until OnAnimatorControllerLoaded
            // runs with a controller.
            fsm.InitFSMAnimatorController();
            return fsm;
        }

        public VisualFSM()
        {
            Loaded = false;
        }

        private void InitFSMAnimatorController()
        {
            IAssetService assetService = Services.GetService<IAssetService>();
            ExtendRefCounter.Retain(assetService.LoadAsset<RuntimeAnimatorController>(fsmAnimContrlPath, fsmAnimContrlName, OnAnimatorControllerLoaded, false));
        }
        /// <summary>
        /// A null result leaves Loaded false. Handlers attached before loading reach the handler
        /// here rather than in the EventRaise accessors.
        /// </summary>
        public void OnAnimatorControllerLoaded(RuntimeAnimatorController obj, string asset)
        {
            if (obj != null)
            {
                FSMAnimatorController = obj;
                if (FSMAnimator != null)
                {
                    FSMAnimator.runtimeAnimatorController = obj;
                    // GetBehaviour yields null when the controller has no VisualFSMHandler; events
                    // then reach only listeners that NotifyListener calls directly.
                    FSMHandler = FSMAnimator.GetBehaviour<VisualFSMHandler>();
                    if (FSMHandler != null && _eventRaise != null)
                    {
                        FSMHandler._eventRaise = _eventRaise;
                    }
                    Loaded = true;
                }
            }
        }

        /// <summary>
        /// Maps the integer to the enum member name and fires the trigger of that name. For an enum
        /// with Idle = 0, passing 0 calls SetTrigger("Idle"); values not defined in the enum are
        /// ignored.
        /// </summary>
        public void CrossFadeTriggerState(int statePara)
        {
            if (Enum.IsDefined(FSMStateType, statePara) && FSMAnimator != null)
            {
                string strStateType = Enum.GetName(FSMStateType, statePara);
                if (!string.IsNullOrEmpty(strStateType)) {
                    FSMAnimator.SetTrigger(strStateType);
                }         
            }
        }
       
        public void ResetTriggerState(int statePara)
        {
            if (Enum.IsDefined(FSMStateType, statePara) && FSMAnimator != null)
            {
                string strStateType = Enum.GetName(FSMStateType, statePara);
                if (!string.IsNullOrEmpty(strStateType)) {
                    FSMAnimator.ResetTrigger(strStateType);
                }
            }
        }

        /// <summary>
        /// Only exact bool, int and float values are applied; a double or long is ignored. A null
        /// paraValue throws NullReferenceException at GetType.
        /// </summary>
        public void CrossFadeValueState(string paraName,object paraValue)
        {
            if(paraValue.GetType() == typeof(bool))
            {
                if (FSMAnimator != null)
                {
                    FSMAnimator.SetBool(paraName, (bool)paraValue);
                }
            }
            else if(paraValue.GetType() == typeof(int))
            {
                if (FSMAnimator != null)
                {
                    FSMAnimator.SetInteger(paraName, (int)paraValue);
                }
            }
            else if (paraValue.GetType() == typeof(float))
            {
                if (FSMAnimator != null)
                {
                    FSMAnimator.SetFloat(paraName, (float)paraValue);
                }
            }
        }
        

        // 切换状态不用考虑其他状态。用当前状态的动画控制器开始动画
        public void CrossFade(string stateName)
        {
            if (FSMAnimator != null)
            {
                // A transition duration of 0 switches to stateName immediately instead of
                // blending.
                FSMAnimator.CrossFade(stateName, 0);
            }
        }

        /// <summary>
        /// 对应事件中心的通知事件
        /// </summary>
        public void NotifyListener(string methodName,
            Animator animator,
            AnimatorStateInfo stateInfo,
            int layerIndex)
        {
            // Only methodName and stateInfo go into the Event; animator and layerIndex are not
            // forwarded, and the sender is this VisualFSM.
            if (_eventRaise != null)
            {
                _eventRaise(this, new EventRaiseEventArgs(new Event(methodName,stateInfo)));
            }
        }

        #region 繼承父類方法

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Start()
        {
            base.Start();

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        #endregion
    }
}
