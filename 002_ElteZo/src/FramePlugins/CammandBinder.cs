/*
 * A binder that exposes its own Cammand event and invokes it from Execute. It takes the command
 * name from CmdBinding.MemberName. Init clears the binding action and limits the filter to
 * commands.
 */
using System;
using UnityEngine;
namespace FramePlugins
{
    public class CammandBinder : BindingBase
    {
        public string Cammand
        {
            get
            {
                return CmdBinding.MemberName;
            }
        }

        private Cammand _CmdHandler;
        public event Cammand CmdHandler
        {
            add
            {
                _CmdHandler += value;
            }
            remove
            {
                _CmdHandler -= value;
            }
        }

        protected void Awake()
        {
            Init();
        }

        protected bool IsInit;
        public override void Init()
        {
            // The IsInit guard makes Init run its body only once, whether it is called from Awake
            // or from elsewhere.
            if (IsInit) { return; }
            IsInit = true;
            CmdBinding.Action = null;
            CmdBinding.Filters = BindingFilter.Commands;
        }

        /// <summary>
        /// With no handlers subscribed, Execute does nothing.
        /// </summary>
        public virtual void Execute()
        {
            if (_CmdHandler != null)
            {
                _CmdHandler();
            }
        }

        public override void OnBindingMessage(ObservableMessage m)
        {
        }

        [HideInInspector]
        public BindingInfo CmdBinding = new BindingInfo() { BindingName = "Cammand" };

        /// <summary>
        /// Destroying the binder drops all subscribed handlers at once, including ones a
        /// BindingContext added.
        /// </summary>
        public virtual void OnDestroy()
        {
            _CmdHandler = null;
        }
    }
}
