using System;
using UnityEngine;
using UnityEngine.Events;


namespace FramePlugins
{
    public class UnityEventBinder : BindingBase
    {
        [HideInInspector]
        public BindingInfo EventBinding = new BindingInfo() { BindingName = "event" };
        public UnityEvent eventAction;

        protected object _oldValue;
        protected bool IsInit;

        protected void Awake()
        {
            Init();
        }

        public override void Init()
        {
            if (IsInit) { return; }
            IsInit = true;
            _oldValue = null;
            EventBinding.Action = HandleEvent;
            EventBinding.Filters = BindingFilter.Properties;
        }

        /// <summary>
        /// The first non-null value is only recorded. Values are compared by value: boxed 5 and a
        /// later boxed 5 count as no change. After a value, a null invokes and resets, so the next
        /// value is treated as the first again.
        /// </summary>
        public void HandleEvent(object arg)
        {
            if (_oldValue == null)
            {
                _oldValue = arg;
                return;
            }
            if (!object.Equals(_oldValue, arg))
            {
                eventAction.Invoke();
                _oldValue = arg;
            }
        }
    }
}
