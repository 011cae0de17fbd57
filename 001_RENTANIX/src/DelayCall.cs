using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;

namespace RENTANIX {
    /// <summary>
    /// This Class to cache the call back function which supported by this plugin.
    /// It's support setInterval/setTimeout.
    /// </summary>
    public static class DelayCall {
        private static DelayCallMon _delayCallMon;

        /// <summary>
        /// The host component is made on first use. The Cancel and Is methods read the field
        /// directly instead, so they never create it and behave as if nothing is scheduled.
        /// </summary>
        private static DelayCallMon delayCallMon {
            get {
                if (_delayCallMon == null) {
                    _delayCallMon = RENTANIXTool.CreateMono<DelayCallMon>(typeof(DelayCall).FullName, true, true, HideFlags.DontSave);
                }

                return _delayCallMon;
            }
        }

        #region FixedUpdate
        /// <summary>
        /// Add a function from Fixed Update.
        /// This will be called at each FixedUpdate until call CancelCallFixedUpdate
        /// </summary>
        /// <param name='fun'>fun.</param>
        public static void CallFixedUpdate(this Action fun, int repeat = 0) {
            // A repeat of 0 runs the callback on every physics step until cancelled. A positive
            // value stops it after that many calls.
            delayCallMon.AddFixedUpdate(fun, repeat);
        }

        /// <summary>
        /// Cancel a function has been Add for FixedUpdate
        /// </summary>
        /// <param name='fun'>fun.</param>
        public static void CancelCallFixedUpdate(this Action fun) {
            if (_delayCallMon != null) _delayCallMon.RemoveFixedUpdate(fun);
        }

        /// <summary>
        /// Check whether a function has been call for fixedUpdate
        /// </summary>
        /// <returns><c>true</c>, if fixed update was ised, <c>false</c> otherwise.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsFixedUpdate(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsFixedUpdate(fun);
        }
        #endregion

        #region Update
        /// <summary>
        /// Add a function from Update
        /// This will be called at each Update until call CancelCallUpdate
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void CallUpdate(this Action fun, int repeat = 0) {
            delayCallMon.AddUpdate(fun, repeat);
        }

        /// <summary>
        /// Cancels a function has been Add for Update
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void CancelCallUpdate(this Action fun) {
            if (_delayCallMon != null) _delayCallMon.RemoveUpdate(fun);
        }

        /// <summary>
        /// Check wheter a function has been call for update
        /// </summary>
        /// <returns><c>true</c> if this instance is update the specified fun; otherwise, <c>false</c>.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsUpdate(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsUpdate(fun);
        }
        #endregion

        #region LateUpdate
        /// <summary>
        /// Add a aunction from Late Update.
        /// This will be called at each LateUpdate until call CancelCallLateUpdate
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void CallLateUpdate(this Action fun, int repeat = 0) {
            delayCallMon.AddLateUpdate(fun, repeat);
        }

        /// <summary>
        /// Cancels a function has been Add for LateUpdate
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void CancelCallLateUpdate(this Action fun) {
            if (_delayCallMon != null) _delayCallMon.RemoveLateUpdate(fun);
        }

        /// <summary>
        /// Check wheter a function has been call for lateUpdate
        /// </summary>
        /// <returns><c>true</c> if this instance is late update the specified fun; otherwise, <c>false</c>.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsLateUpdate(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsLateUpdate(fun);
        }
        #endregion

        #region CallLate
        /// <summary>
        /// Cache this funcion and call it later
        /// </summary>
        /// <param name='fun'>the function you want to cache.</param>
        /// <param name='time'>delay time.</param>
        /// <param name='groupName'>group name.</param>
        public static void CallLate(this Action fun, float time = 0, string groupName = null) {
            // Outside play mode the callback runs at once and is not scheduled, whatever the
            // delay.
            if (!Application.isPlaying) {
                fun();
                return;
            }
            delayCallMon.AddWaitForSecends(fun, time, 1, groupName);
        }

        /// <summary>
        /// Cancel a function's CallLate function
        /// </summary>
        /// <param name='fun'>fun.</param>
        public static void CancelCallLate(this Action fun) {
            if (_delayCallMon != null) _delayCallMon.RemoveWaitForSecends(fun);
        }

        /// <summary>
        /// Cancel funs by group name
        /// </summary>
        /// <param name="groupName">group name</param>
        public static void CancelCallLate(string groupName) {
            if (_delayCallMon != null) _delayCallMon.RemoveWaitForSecends(groupName);
        }

        /// <summary>
        /// check a function whether has bee cached which for CallLate function
        /// </summary>
        /// <param name='fun'>fun.</param>
        public static bool IsCallLate(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsWaitForSecends(fun);
        }
        #endregion

        #region setTimeout
        /// <summary>
        /// Timeout the specified fun and delayTime.
        /// </summary>
        /// <param name='fun'>This method will be called delayTime later.</param>
        /// <param name='time'>Delay secends.</param>
        public static uint SetTimeout(Action fun, float time) {
            // A repeat of 1 makes this a one-shot. SetTimeout, SetInterval, CallLate and Invoke
            // all share one list. That is why ClearTimeout and ClearInterval, and all the Is
            // checks on that list, are interchangeable. Scheduling the same delegate through
            // another of them replaces its earlier schedule.
            return delayCallMon.AddWaitForSecends(fun, time, 1);
        }

        /// <summary>
        /// Clears the timeout.
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void ClearTimeout(Action fun) {
            if (_delayCallMon != null) delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void ClearTimeout(uint id) {
            if (_delayCallMon != null) delayCallMon.RemoveWaitForSecends(id);
        }

        /// <summary>
        /// Determines whether this instance is set timeout the specified fun.
        /// </summary>
        /// <returns><c>true</c> if this instance is set timeout the specified fun; otherwise, <c>false</c>.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsSetTimeout(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsWaitForSecends(fun);
        }
        #endregion

        #region setInterval
        /// <summary>
        /// Sets the interval.
        /// </summary>
        /// <param name='fun'>This method will beCalled depand on a setInterval.</param>
        /// <param name='time'>Times.</param>
        public static uint SetInterval(Action fun, float time) {
            // A repeat of 0 keeps the interval firing until it is cleared.
            return delayCallMon.AddWaitForSecends(fun, time, 0);
        }

        /// <summary>
        /// Clears the interval the specified fun.
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void ClearInterval(Action fun) {
            if (_delayCallMon != null) delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void ClearInterval(uint id) {
            if (_delayCallMon != null) delayCallMon.RemoveWaitForSecends(id);
        }

        /// <summary>
        /// Determines whether this instance is set interval the specified fun.
        /// </summary>
        /// <returns><c>true</c> if this instance is set interval the specified fun; otherwise, <c>false</c>.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsSetInterval(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsWaitForSecends(fun);
        }
        #endregion

        #region Invoke

        /// <summary>
        /// Invoke the specified fun and time.
        /// </summary>
        /// <param name='fun'>Fun.</param>
        /// <param name='time'>Time.</param>
        /// <param name='repeat'></param>
        public static uint Invoke(this Action fun, float time, int repeat = 0, string groupName = null) {
            // The default repeat of 0 repeats forever. A positive value is the total number of
            // calls.
            return delayCallMon.AddWaitForSecends(fun, time, repeat, groupName);
        }

        /// <summary>
        /// Cancels the invoke the specified fun.
        /// </summary>
        /// <param name='fun'>Fun.</param>
        public static void CancelInvoke(this Action fun) {
            if (_delayCallMon != null) _delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void CancelInvoke(uint id) {
            if (_delayCallMon != null) _delayCallMon.RemoveWaitForSecends(id);
        }

        public static void CancelInvoke(string groupName) {
            if (_delayCallMon != null) _delayCallMon.RemoveWaitForSecends(groupName);
        }

        /// <summary>
        /// Determines whether this instance is invoking the specified fun.
        /// </summary>
        /// <returns><c>true</c> if this instance is invoking the specified fun; otherwise, <c>false</c>.</returns>
        /// <param name='fun'>Fun.</param>
        public static bool IsInvoking(this Action fun) {
            return _delayCallMon != null && _delayCallMon.IsWaitForSecends(fun);
        }
        #endregion

        #region Untils

        #region setTimeout

        public static uint SetTimeout(this MonoBehaviour mono, Action fun, float time) {
            return SetTimeout(mono.gameObject, fun, time);
        }

        public static uint SetTimeout(this GameObject go, Action fun, float time) {
            // All timers started through the same GameObject share one TimeoutComponent, which
            // holds their ids.
            TimeoutComponent timeout = go.GetComponent<TimeoutComponent>();
            if (timeout == null) {
                timeout = go.AddComponent<TimeoutComponent>();
            }

            uint id = SetTimeout(fun, time);
            // The id is recorded so the timer is cleared when the GameObject is destroyed. Ids of
            // timers that already finished stay in the list. Clearing them later matches nothing,
            // because ids are never reissued.
            timeout.list.Add(id);

            return id;
        }

        public static void ClearTimeout(this MonoBehaviour mono, Action fun) {
            ClearTimeout(mono.gameObject, fun);
        }

        public static void ClearTimeout(this GameObject go, Action fun) {
            // This goes through the property, so it creates the host if it does not exist yet. The
            // id stays in the GameObject's TimeoutComponent list.
            delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void ClearTimeout(this MonoBehaviour mono, uint id) {
            ClearTimeout(mono.gameObject, id);
        }

        public static void ClearTimeout(this GameObject go, uint id) {
            delayCallMon.RemoveWaitForSecends(id);
        }

        private class TimeoutComponent : MonoBehaviour {
            [HideInInspector]
            public List<uint> list = new List<uint>();

            /// <summary>
            /// This runs when the GameObject is destroyed and cancels every timer started through
            /// it.
            /// </summary>
            private void OnDestroy() {
                for (int i = 0; i < list.Count; i++) {
                    DelayCall.ClearTimeout(list[i]);
                }
                list.Clear();
            }
        }
        #endregion

        #region setInterval
        public static uint SetInterval(this MonoBehaviour mono, Action fun, float time) {
            return SetInterval(mono.gameObject, fun, time);
        }

        public static uint SetInterval(this GameObject go, Action fun, float time) {
            TimeoutComponent timeout = go.GetComponent<TimeoutComponent>();
            if (timeout == null) {
                timeout = go.AddComponent<TimeoutComponent>();
            }

            uint id = SetInterval(fun, time);
            timeout.list.Add(id);

            return id;
        }

        public static void ClearInterval(this MonoBehaviour mono, Action fun) {
            delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void ClearInterval(this GameObject go, Action fun) {
            delayCallMon.RemoveWaitForSecends(fun);
        }

        public static void ClearInterval(this MonoBehaviour mono, uint id) {
            delayCallMon.RemoveWaitForSecends(id);
        }

        public static void ClearInterval(this GameObject go, uint id) {
            delayCallMon.RemoveWaitForSecends(id);
        }
        #endregion

        #endregion

        /// <summary>
        /// This is the single hidden component that owns every scheduled callback. Unity's
        /// FixedUpdate, Update and LateUpdate drive the lists.
        /// </summary>
        private class DelayCallMon : MonoBehaviour {
            #region FixedUpdate
            public void AddFixedUpdate(Action fun, int repeat = 0) {
                Add(_fixedUpdateList, fun, repeat, 0);
            }

            public void RemoveFixedUpdate(Action fun) {
                Remove(_fixedUpdateList, fun);
            }

            public bool IsFixedUpdate(Action fun) {
                return GetDelayCallObject(_fixedUpdateList, fun) != null;
            }
            #endregion

            #region update
            public void AddUpdate(Action fun, int repeat = 0) {
                Add(_updateList, fun, repeat, 0);
            }

            public void RemoveUpdate(Action fun) {
                Remove(_updateList, fun);
            }

            public bool IsUpdate(Action fun) {
                return GetDelayCallObject(_updateList, fun) != null;
            }
            #endregion

            #region lateUpdate
            public void AddLateUpdate(Action fun, int repeat = 0) {
                Add(_lateUpdateList, fun, repeat, 0);
            }

            public void RemoveLateUpdate(Action fun) {
                Remove(_lateUpdateList, fun);
            }

            public bool IsLateUpdate(Action fun) {
                return GetDelayCallObject(_lateUpdateList, fun) != null;
            }
            #endregion

            #region delayCall
            public uint AddWaitForSecends(Action fun, float time, int repeat = 0, string groupName = null) {
                return Add(_waitForSecendsList, fun, repeat, time, groupName);
            }
            public void RemoveWaitForSecends(Action fun) {
                Remove(_waitForSecendsList, fun);
            }
            public void RemoveWaitForSecends(uint id) {
                Remove(_waitForSecendsList, id);
            }
            public void RemoveWaitForSecends(string groupName) {
                Remove(_waitForSecendsList, groupName);
            }
            public bool IsWaitForSecends(Action fun) {
                return GetDelayCallObject(_waitForSecendsList, fun) != null;
            }
            #endregion

            #region Common
            protected void FixedUpdate() {
                Call(_fixedUpdateList);
            }

            protected void Update() {
                // Update callbacks run before the timed ones in the same frame.
                Call(_updateList);

                //Call for WaitForSecends
                if (_waitForSecendsList.Count > 0) {
                    float curTime = Time.realtimeSinceStartup;
                    _waitForSecendsListTemp.Clear();
                    for (int i = 0, imax = _waitForSecendsList.Count; i < imax; i++) {
                        DelayCallObject obj = _waitForSecendsList[i];
                        // A callback is due once at least delayTime seconds have passed since it
                        // was added or last fired. Time.realtimeSinceStartup is used, so
                        // Time.timeScale has no effect on the delays. A delay of 0 fires on every
                        // Update.
                        if (curTime - obj.time >= obj.delayTime) {
                            // The next interval counts from this frame, not from when the callback
                            // was due, so late frames push later firings back. With a delay of 1.0
                            // fired at 1.02, the next firing comes at 2.02 or later.
                            obj.time = curTime;

                            Action fun = obj.fun;
                            if (obj.repeat > 1) {
                                obj.repeat--;
                            } else if (obj.repeat == 1) {
                                _waitForSecendsList.RemoveAt(i);
                                PushDelayCallObjectInCache(obj);
                                imax--;
                                i--;
                            }

                            // Due callbacks are collected here and only run after the scan. A
                            // callback that adds or removes timers then cannot shift the indices
                            // this loop is still walking.
                            _waitForSecendsListTemp.Add(fun);
                        }
                    }

                    if (_waitForSecendsListTemp.Count > 0) {
                        for (int i = 0; i < _waitForSecendsListTemp.Count; i++) {
                            _waitForSecendsListTemp[i]();
                        }
                        _waitForSecendsListTemp.Clear();
                    }
                }
            }

            protected void LateUpdate() {
                Call(_lateUpdateList);
            }

            protected void OnDestroy() {
                _fixedUpdateList.Release();
                _updateList.Release();
                _waitForSecendsList.Release();
                _lateUpdateList.Release();
                _cacheList.Release();
            }

            private void Call(FastList<DelayCallObject> list) {
                _callListTemp.Clear();
                for (int i = 0, imax = list.Count; i < imax; i++) {
                    DelayCallObject obj = list[i];
                    // The delegate is read before the entry may go back to the cache, because
                    // Reset clears fun.
                    Action fun = obj.fun;
                    // Repeat counts down. With 3 the callback runs three times. With 1 it runs
                    // once and the entry is removed. With 0 or less it is never changed, so the
                    // callback runs until cancelled.
                    if (obj.repeat > 1) {
                        obj.repeat--;
                    } else if (obj.repeat == 1) {
                        list.RemoveAt(i);
                        PushDelayCallObjectInCache(obj);
                        // The entry at i was removed, so the bound and index step back and the
                        // next entry, which now sits at i, is not skipped.
                        imax--;
                        i--;
                    }

                    _callListTemp.Add(fun);
                }

                for (int i = 0; i < _callListTemp.Count; i++) {
                    _callListTemp[i]();
                }
                _callListTemp.Clear();
            }

            private uint Add(FastList<DelayCallObject> list, Action fun, int repeat, float time, string groupName = null) {
                // Delegates are matched by delegate equality, so scheduling an already listed
                // delegate again does not add a second entry. It overwrites repeat, delay and
                // group, keeps the old start time, and returns the id it already had.
                DelayCallObject obj = GetDelayCallObject(list, fun);
                if (obj == null) {
                    obj = PopDelayCallObjectFromCache();
                    obj.time = Time.realtimeSinceStartup;
                    list.Add(obj);
                }

                obj.fun = fun;
                obj.repeat = repeat;
                obj.delayTime = time;
                obj.group = groupName;

                return obj.id;
            }

            private void Remove(FastList<DelayCallObject> list, Action fun) {
                int index = -1;
                DelayCallObject obj = GetDelayCallObject(list, fun, out index);
                if (obj != null) {
                    list.RemoveAt(index);
                    PushDelayCallObjectInCache(obj);
                }
            }

            private void Remove(FastList<DelayCallObject> list, uint id) {
                for (int i = list.Count - 1; i >= 0; i--) {
                    DelayCallObject obj = list[i];
                    if (obj.id == id) {
                        list.RemoveAt(i);
                        PushDelayCallObjectInCache(obj);
                        // Ids are unique, so at most one entry can match.
                        break;
                    }
                }
            }

            private void Remove(FastList<DelayCallObject> list, string groupName) {
                // This walks backwards so RemoveAt does not skip the entry after a match. Every
                // entry of the group is removed. A null group name matches every entry added
                // without a group.
                for (int i = list.Count - 1; i >= 0; i--) {
                    DelayCallObject obj = list[i];
                    if (obj.group == groupName) {
                        list.RemoveAt(i);
                        PushDelayCallObjectInCache(obj);
                    }
                }
            }

            private DelayCallObject GetDelayCallObject(FastList<DelayCallObject> list, Action fun) {
                int index = -1;
                return GetDelayCallObject(list, fun, out index);
            }

            private DelayCallObject GetDelayCallObject(FastList<DelayCallObject> list, Action fun, out int index) {
                for (int i = 0, imax = list.Count; i < imax; i++) {
                    DelayCallObject obj = list[i];
                    if (obj.fun == fun) {
                        index = i;
                        return obj;
                    }
                }

                index = -1;
                return null;
            }

            private DelayCallObject PopDelayCallObjectFromCache() {
                if (_cacheList.Count > 0) _cacheList.Pop();
                return new DelayCallObject() {
                    id = DelayCallObject.seqId += 1
                };
            }

            private void PushDelayCallObjectInCache(DelayCallObject obj) {
                // Reset clears the callback and id, so an entry in the cache can no longer match a
                // lookup by delegate or id.
                obj.Reset();
                _cacheList.Add(obj);
            }
            #endregion

            #region Members
            private FastList<DelayCallObject> _fixedUpdateList = new FastList<DelayCallObject>();
            private FastList<DelayCallObject> _updateList = new FastList<DelayCallObject>();
            private FastList<DelayCallObject> _waitForSecendsList = new FastList<DelayCallObject>();
            private List<Action> _waitForSecendsListTemp = new List<Action>();
            private List<Action> _callListTemp = new List<Action>();
            private FastList<DelayCallObject> _lateUpdateList = new FastList<DelayCallObject>();
            private FastList<DelayCallObject> _cacheList = new FastList<DelayCallObject>();
            #endregion

            private class DelayCallObject {
                public static uint seqId = 0;
                public uint id;
                public Action fun;
                public int repeat;
                public float delayTime;
                /// <summary>
                /// This is the realtime stamp of when the entry was added or last fired. The delay
                /// is measured from it.
                /// </summary>
                public float time;
                public string group;

                /// <summary>
                /// 这个方法是用来重设缓存的DelayCallObject对象的 把所有的变量设置为初始化值 并不会销毁掉对象 因为我们需要缓存对象
                /// </summary>
                public void Reset() {
                    fun = null;
                    time = 0;
                    repeat = 0;
                    delayTime = 0;
                    group = string.Empty;
                    id = 0;
                }
            }
        }
    }
}
