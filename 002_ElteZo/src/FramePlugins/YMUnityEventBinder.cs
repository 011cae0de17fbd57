/*
 * Watches a single model member through one binding and sends a PlayAnim message to this
 * GameObject whenever the value changes after the first one seen. No receiver is required for the
 * message.
 */
using System;
using UnityEngine;

namespace FramePlugins
{
	public class YMUnityEventBinder : YMModelBinder
	{
        [HideInInspector]
		public BindingInfo EventBinding = new BindingInfo(){BindingName = "event"};
        protected bool IsInit = false;
        protected object _oldValue;
        protected void Awake()
        {
            this.Init();
        }
        public void OnEnable()
        {
            Init();
        }
        public void OnDisable()
        {
            this.IsInit = false;
        }
        public override void Init()
        {
            // Init runs once per enable. OnDisable clears IsInit, so re-enabling forgets the
            // previous value.
            if(this.IsInit)
            {
                return;
            }
            this.IsInit = true;
            this._oldValue = null;
            this.EventBinding.Action = this.HandleEvent;
            this.EventBinding.Filters = BindingFilter.Properties;
        }

        public void HandleEvent(object arg)
        {
            // The first value, or any value while the stored one is null, is only remembered. With
            // the values 3, 3, 5, only the change to 5 sends PlayAnim.
            if(_oldValue == null )
            {
                _oldValue = arg;
                return;
            }
            if(!object.Equals(_oldValue, arg))
            {
                this.SendMessage("PlayAnim", null, SendMessageOptions.DontRequireReceiver);
                _oldValue = arg;
            }
        }

        protected override void RegisterBindingInfos()
        {
            // The shared static list is refilled and copied, so _infoCache holds only
            // EventBinding.
            bindingLst.Clear();
            bindingLst.Add(EventBinding);
            _infoCache = bindingLst.ToArray();
        }
    }
}
