/*
 * Runs a delayed, overridable show and hide cycle for its GameObject and reports each stage
 * through four UEvent callbacks. Show waits delayShowTime through DelayCall before DelayShow
 * activates the object, then DoShow and DoShowComplete run. Hide waits delayHideTime through
 * Invoke before DoHide and DoHideComplete, which disable, pool or destroy the object according to
 * the chosen HideMode. Subclasses override DoShow and DoHide to play an effect and call the
 * matching complete method when done. The tri-state _isShow field ties these paths together, and
 * OnDisable and OnDestroy keep it consistent when Unity deactivates or destroys the object.
 */
using UnityEngine;

namespace RENTANIX
{
	/// <summary>
	/// 控制继承了ADKBase的类的显示与隐藏
	/// 默认协程不与此同步，可以根据创建时参数来控制
	/// </summary>
	public class ShowHideComponent : MonoBehaviour
	{
		/// <summary>
		/// 显示的延时
		/// </summary>
		public float delayShowTime =0;
		/// <summary>
		/// 隐藏的延时
		/// </summary>
		public float delayHideTime=0;
        /// <summary>
        /// 隐藏时的动作(默认为销毁)
        /// </summary>
        public HideMode hideMode = HideMode.Destory;

        /// <summary>
        /// 控制是否取消本次Hide
        /// </summary>
        protected bool isCancelHide = false;

		/// <summary>
		/// 开始显示回调
		/// </summary>
		public UEvent onStartShow = new UEvent();
		/// <summary>
		/// 开始消失回调
		/// </summary>
		public UEvent onStartHide = new UEvent();
		/// <summary>
		/// 已经完全显示回调
		/// </summary>
		public UEvent onShowComplete = new UEvent();
		/// <summary>
		/// 已经完全消失回调
		/// </summary>
		public UEvent onHideComplete = new UEvent();

        /// <summary>
        /// 是否显示状态
        /// </summary>
        protected int _isShow = 0;
        /// <summary>
        /// 隐藏动作
        /// </summary>
        private HideMode _hideMode = HideMode.Disable;
        /// <summary>
        /// 最近一次禁用时是否处于显示状态
        /// </summary>
        private bool _disabledWhileShown = false;

        /// <summary>
        /// 脚本启动函数、模块基础函数
        /// </summary>
        protected virtual void Start()
		{
            // _isShow stays 0 only if nothing showed, hid or disabled the object before Start, so
            // an untouched component shows itself on its first frame.
            if (_isShow == 0)
            {
                Show();
            }
		}

		/// <summary>
		/// 禁用时取消延时的显示与隐藏
		/// </summary>
        protected virtual void OnDisable()
		{
			CancelInvoke("DelayHide");
			if (PoolTools.IsAliveNoInPool(this))
			{
				DelayCall.ClearTimeout(DelayShow);
			}
            // Remembers whether the object was shown when it was disabled, so OnDestroy can still
            // report hide completion for it.
            _disabledWhileShown = _isShow == 1;
            _isShow = -1;   //-1 = 未显示
		}

        /// <summary>
        /// 取消本次隐藏动作（在onStartHide函数内使用）
        /// </summary>
        public void CancelHide()
        {
            isCancelHide = true;
        }
        
        #region 状态管理

        /// <summary>
        /// 正在显示
        /// </summary>
        public virtual bool isShowing
        {
            get;
            protected set;
        }

        /// <summary>
        /// 正在隐藏
        /// </summary>
        public virtual bool isHideing
        {
            get;
            protected set;
        }

        /// <summary>
        /// 是否显示状态
        /// </summary>
        public bool isShow
        {
            // State 0 counts as shown while the object is active. During a delayed show _isShow is
            // 1 but activeSelf is false, so this reads false until DelayShow runs.
            get { return _isShow != -1 && gameObject.activeSelf; }
			protected set { _isShow = value ? 1 : -1; }
        }

        #endregion

        #region 显示隐藏函数
		
		/// <summary>
		/// 带效果的显示和隐藏
		/// </summary>
		public void Toggle()
		{
			if (!isShow)
			{
				Show();
			}
			else
			{
				Hide();
			}
		}
		public void Toggle(bool value)
		{
			if (value)
			{
				Show();
			}
			else
			{
				Hide();
			}
		}

        /// <summary>
        /// 带效果的显示
        /// </summary>
        public void Show()
        {
            Show(false);
        }
        /// <summary>
        /// 带效果显示
        /// </summary>
        /// <param name="whenShowAllwayToShow">是否总是显示</param>
        public void Show(bool whenShowAllwayToShow)
        {
			CancelInvoke("DelayHide");
            if (whenShowAllwayToShow || _isShow != 1)
            {
                if (delayShowTime <= 0)
                {
                    isShow = true;
                    DelayShow();
                }
                else
                {
                    // Example with delayShowTime 0.5: the object is deactivated, _isShow becomes
                    // 1, and DelayShow runs half a second later. Further Show calls in that window
                    // do not restart the timer.
                    if (!DelayCall.IsSetTimeout(DelayShow))
                    {
                        //确保第一时间不会显示，等待delayShowTime后在开始显示
                        gameObject.SetActive(false);
                        // This must come after SetActive(false), because OnDisable resets _isShow
                        // to -1. The timeout is scheduled afterwards for the same reason, so
                        // OnDisable cannot clear it.
                        isShow = true;
                        
                        DelayCall.SetTimeout(DelayShow, delayShowTime);
                    }
                }
			}
        }
        
        /// <summary>
        /// 延迟显示激活 
        /// </summary>
        private void DelayShow()
        {


			DelayCall.ClearTimeout(DelayShow);
			//激活对象
            gameObject.SetActive(true);

			GBehaviour[] gbs = gameObject.GetComponents<GBehaviour>();
			if (gbs != null)
			{
				foreach (var item in gbs)
				{
					if (item != null && item.isWaitForUpdate)
					{
						item.Refresh();
					}
				}
			}

            isShowing = true;

			// With the default DoShow this completes synchronously, so onShowComplete fires before
			// onStartShow.
			DoShow();

            //开始显示的回调
			onStartShow.Invoke();
		}
		/// <summary>
		/// 开始效果，继承重写
		/// </summary>
		protected virtual void DoShow()
		{
			DoShowComplete();
        }
        /// <summary>
        /// 效果播放完成处理
        /// </summary>
        protected virtual void DoShowComplete()
        {
            isShowing = false;
            // Stops here if Hide ran while the show effect was playing.
            if (!isShow) return;
            
			//设置状态
			gameObject.SetActive(true);

			//完全显示的回调
			onShowComplete.Invoke();
		}
        #endregion

        #region 消失相关函数

        /// <summary>
        /// 带效果的隐藏
        /// </summary>
        public void Hide()
        {
            Hide(true);
        }

        /// <summary>
        /// 带效果的隐藏
        /// </summary>
        /// <param name="effect"></param>
        public void Hide(bool effect)
        {
            Hide(hideMode, effect);
        }

        /// <summary>
        /// 带动作和效果的隐藏
        /// </summary>
        /// <param name="effect"></param>
        public void Hide(HideMode hideMode, bool effect=true)
        {
            // The parameter shadows the hideMode field, so a per-call mode is stored for
            // DoHideComplete without changing the default.
            _hideMode = hideMode;

            isCancelHide = false;
            DelayCall.ClearTimeout(DelayShow);

            //开始隐藏的回调
            onStartHide.Invoke();

            if (!isCancelHide)
            {
                //设置状态
                isShow = false;
                // _isShow was set to -1 on the previous line, so effect alone decides whether
                // DelayHide runs or the hide completes at once.
                if (effect || _isShow==1)
                {
                    if (delayHideTime <= 0 || !gameObject.activeInHierarchy)
                    {
                        isHideing = true;

                        DelayHide();
                    }
                    else
                    {

                        // Keeps the first scheduled hide, so repeated Hide calls do not push it
                        // later.
                        if (!IsInvoking("DelayHide"))
                        {
                            Invoke("DelayHide", delayHideTime);
                        }
                    }
                }
                else
                {
                    DoHideComplete();
                }
            }
        }

        /// <summary>
		/// 延迟隐藏 
		/// </summary>
		protected void DelayHide()
        {
            CancelInvoke("DelayHide");

            DoHide();
        }
        /// <summary>
        /// 开始效果，继承重写
        /// </summary>
        protected virtual void DoHide()
        {
            DoHideComplete();
        }
        /// <summary>
        /// 效果播放完成处理 
        /// </summary>
        protected virtual void DoHideComplete()
        {
            isHideing = false;
            // A Show during the hide effect set _isShow back to 1, so the hide is abandoned.
            if (_isShow == 1) return;

            //设置状态
            isShow = false;
            _disabledWhileShown = false;

            if (_hideMode == HideMode.Disable)
            {
                // Deactivating calls OnDisable, which records _disabledWhileShown as false because
                // _isShow is already -1.
                gameObject.SetActive(false);
            }
            else if (_hideMode == HideMode.AddPool)
            {
                //回收
                MonoSingleton<PoolManager>.Instance.PushGameObject(gameObject);
            }
            else if (_hideMode == HideMode.Destory)
            {
                // Unity destroys the object at the end of the frame, so onHideComplete below still
                // runs first, and OnDestroy then finds neither flag set.
                Destroy(gameObject);
            }

            //完全消失的回调
            onHideComplete.Invoke();
        }

		/// <summary>
		/// 当销毁时调用OnHideCompleteCallback
		/// </summary>
		protected virtual void OnDestroy()
		{
            // An object destroyed while shown still reports hide completion; after DoHideComplete
            // neither flag is set, so it is not reported twice.
            if (_isShow == 1 || _disabledWhileShown)
            {
                onHideComplete.Invoke();
            }
		}

        #endregion
    }
}
