/*
 * Gives a model object a way to report changes to its members: NotifyUpdate sends a message to
 * every subscriber of ObserverList and then passes the member name and value to the model's
 * binder. Set<T> stores a new value into a backing field and calls NotifyUpdate only when the
 * value actually changed. SetValue and GetValue go to the binder alone and skip the event. The
 * constructor must run first, since it creates the binder and the single message object that every
 * later notification reuses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;

namespace FramePlugins
{
    public abstract class ObservableObject : IObservableModel
    {
        /// <summary>
        /// Created once in the constructor with this object; both name-based reads and writes are
        /// handed to it.
        /// </summary>
        private ModelBinder _binder;

        /// <summary>
        /// One message object reused for every notification, so its fields always hold only the
        /// most recent call's values.
        /// </summary>
        private ObservableMessage _bindingMessage;

        /// <summary>
        /// message for all obserever
        /// </summary>
        public event Action<ObservableMessage> ObserverList
        {
            add { _onBindingEvent += value; }
            remove { _onBindingEvent -= value; }
        }

        /// <summary>
        /// Starts as an empty handler, so the event can be raised before anyone subscribes.
        /// </summary>
        private Action<ObservableMessage> _onBindingEvent = (a) => { };

        protected ObservableObject()
        {
            // Only types marked with ObjectRegistAttribute are added to the registry.
            if (this.GetType().HasAttribute<ObjectRegistAttribute>())
                ObjectRegistor.ModelObjsResistor.AddInstance(this);

            _bindingMessage = new ObservableMessage() { Sender = this };

            _binder = new ModelBinder(this);
        }

        /// <summary>
        /// view listen model data change ,update event
        /// </summary>
        /// <param name="memberName">model member name</param>
        /// <param name="paramater">data context info</param>
        public void NotifyUpdate(string memberName, object paramater)
        {
            if (_onBindingEvent != null)
            {
                _bindingMessage.ID = 0;
                _bindingMessage.Name = memberName;
                _bindingMessage.Value = paramater;
                _onBindingEvent(_bindingMessage);
            }

            // The binder is called whether or not the event fired.
            _binder.NotifyUpdate(memberName, paramater);
        }

        /// <summary>
        /// view listen model data change ,update event
        /// </summary>
        /// <param name="id">the cmd id</param>
        /// <param name="paramater">data context info</param>
        public void NotifyUpdate(int id, object paramater)
        {
            if (_onBindingEvent != null)
            {
                _bindingMessage.ID = id;
                // Name is blanked so a name left over from an earlier member-based notify doesn't
                // stay in the shared message.
                _bindingMessage.Name = "";
                _bindingMessage.Value = paramater;
                _onBindingEvent(_bindingMessage);
            }

        }
        /// <summary>
        /// wrapper  the msg event ,notify right event handle
        /// </summary>
        /// <param name="memberName">变量名</param>
        public void SetValue(string memberName, object paramater)
        {
            // Goes to the binder alone; ObserverList subscribers are not told.
            _binder.NotifyUpdate(memberName, paramater);
        }

        [HideInInspector]
        public object GetValue(string memberName)
        {
            return _binder.GetValue(memberName);
        }

        public object GetValue(string memberName, object paramater)
        {
            return _binder.GetValue(memberName, paramater);
        }

        // Dispose the current child object. 
        [HideInInspector]
        public virtual void Dispose()
        {
            if (_binder != null)
                _binder.Dispose();
            if (_bindingMessage != null)
                _bindingMessage.Dispose();
            // Clearing the fields after disposing means a second Dispose call skips both
            // null-checked disposes.
            this._bindingMessage = null;
            this._binder = null;
        }


        public virtual void NotifyProperty(string memberName, object paramater)
        {
            NotifyUpdate(memberName, paramater);
        }

        /// <summary>
        /// Returns true and notifies only on a real change, so setting 5 twice gives true then
        /// false. With no name given, the caller's method name is used minus "set_", so a call from
        /// the setter of Hp notifies "Hp". An empty string skips that lookup and is sent as the
        /// name.
        /// </summary>
        protected bool Set<T>(ref T valueHolder, T value, string propName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(valueHolder, value))
            {
                if (string.IsNullOrEmpty(propName))
                {
                    List<StackFrame> stack = new StackTrace().GetFrames().ToList();
                    if (propName == null && stack.Count > 1)
                        propName = stack[1].GetMethod().Name.Replace("set_", "");
                }

                valueHolder = value;
                NotifyUpdate(propName, value);
                return true;
            }

            return false;
        }
    }
}
