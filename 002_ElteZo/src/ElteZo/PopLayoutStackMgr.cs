/*
 * Shows queued pop-up layouts one at a time. Each push stores a factory. ReqOpen starts at most
 * one DoOpen coroutine, which builds the next layout a frame later and waits for its dispose
 * callback before opening the next. When the queue runs empty, the collected callbacks fire once
 * and are cleared. While DelayShow is true, pushes go into a separate queue that moves to the main
 * queue when DelayShow turns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ElteZo.Item;
#region 注释
/*
* comment:界面弹出管理类 
*/
#endregion

namespace ElteZo
{
    public class PopLayoutStackMgr : MonoBehaviour
    {
        /// <summary>
        /// Multicast delegate: callbacks from every push since the last drain are combined and
        /// invoked together, then cleared.
        /// </summary>
        public Action _callBack;
        bool _showing = false;                                                          //正在显示任何一个窗口
        bool _wait_showing = false;                                                     //等待显示标记

        public bool IsShowing
        {
            get
            {
                return _showing;
            }
        }

        public int StackCount
        {
            get
            {
                return _popLayoutQueue.Count;
            }
        }

        Queue<System.Func<PopLayout>> _popLayoutQueue                                   //等待显示的窗口
         = new Queue<System.Func<PopLayout>>();
        Queue<System.Func<PopLayout>> _delayedPopLayoutQueue                            //缓存后等待显示的窗口
        = new Queue<System.Func<PopLayout>>();
        public Action _delayedCallBack;
        bool _delayShow = false;

        public void PushPopLayout(System.Func<PopLayout> func, System.Action callBack = null)
        {
            if (DelayShow)
            {
                _delayedPopLayoutQueue.Enqueue(func);
                if (callBack != null)
                    _delayedCallBack += callBack;
                Diagnostic.Log("push a delay PopLayout: " + _delayedPopLayoutQueue.Count);
                return;
            }

            if (callBack != null)
                _callBack += callBack;
            _popLayoutQueue.Enqueue(func);
            Diagnostic.Log("push a new PopLayout: " + _popLayoutQueue.Count);
            ReqOpen();
        }
        public void PushPopLayout<T>(System.Action callBack = null) where T : PopLayout, new()
        {
            PushPopLayout(() =>
            {
                var obj = new T();
                obj.show();
                return obj;
            } , callBack);
            ReqOpen();
        }

        /// <summary>
        /// 是否隐藏待显示的界面
        /// </summary>
        public bool DelayShow
        {
            get
            {
                return _delayShow;
            }
            set
            {
                _delayShow = value;
                if (!value)
                {
                    // Delayed factories are appended in push order behind anything already queued,
                    // and their callbacks are merged into _callBack. An open is requested only if
                    // something was waiting.
                    bool wasWaiting = _delayedPopLayoutQueue.Count > 0;
                    while (_delayedPopLayoutQueue.Count > 0)
                    {
                        var ge = _delayedPopLayoutQueue.Dequeue();
                        _popLayoutQueue.Enqueue(ge);
                    }
                    if (_delayedCallBack != null)
                        _callBack += _delayedCallBack;
                    _delayedCallBack = null;

                    if (wasWaiting)
                        ReqOpen();
                }
            }
        }

        /// <summary>
        /// Only the main queue and the showing state are reset. Pending callbacks are dropped
        /// without being invoked, and the delayed queue and _delayedCallBack are left as they are.
        /// </summary>
        public void Clear()
        {
            StopAllCoroutines();
            _popLayoutQueue.Clear();
            _callBack = null;
            _wait_showing = false;
            _showing = false;
        }

        IEnumerator DoOpen()
        {
            // Dequeuing waits one frame, so several pushes made in the same frame are all queued
            // before the first one opens.
            yield return null;
            _wait_showing = false;
            // A factory that returns null skips its entry: the next entry is requested, or the
            // callbacks fire if none remain.
            var go = _popLayoutQueue.Dequeue()();
            if(go != null)
            {
                go.DisposeCallback += OnDisposeCallback;
                _showing = true;
                Diagnostic.Log("pop a new PopLayout: " + _popLayoutQueue.Count);
            }
            else if (_popLayoutQueue.Count > 0)
                ReqOpen();
            else
                DoCallback();
        }
        void ReqOpen()
        {
            // Together these guards keep at most one open pending or showing at any time.
            if (_wait_showing)  //已请求显示， 等待显示
            {
                return;
            }
            else if (IsShowing) // 已处于显示状态
            {
                return;
            }
            else if (_popLayoutQueue.Count == 0) // 无可显示内容
            {
                return;
            }
            _wait_showing = true;
            StartCoroutine(DoOpen());
        }


        void DoCallback()
        {
            if (_callBack != null)
            {
                // The field is cleared before invoking, so a callback that pushes new layouts
                // starts a fresh callback chain instead of being invoked again.
                Action callback = _callBack;
                _callBack = null;
                callback.Invoke();

            }
        }


        /// <summary>
        /// Runs when the shown layout is disposed. It clears _showing so ReqOpen can go ahead with
        /// the next entry.
        /// </summary>
        void OnDisposeCallback()
        {
            _showing = false;
            if (_popLayoutQueue.Count > 0)
                ReqOpen();
            else
                DoCallback();
        }
    }
}
