/*
 * Binds a component to a named command from a command provider and runs that command when Execute
 * is called.
 */
using System;
using UnityEngine;

namespace FramePlugins
{
    public abstract class YMCammandBinder : YMBindingContext,IYMCmdBinding
    {
        [SerializeField,HideInInspector]
        string cmdMemberName;
        public string Cammand
        {
            get { return cmdMemberName; }
            set { cmdMemberName = value; }
        }
        public override Type BindingBaseType
        {
            get
            {
                return typeof(ICammandProvider);
            }
        }
        ICammandProvider _CmdProvider;
        public ICammandProvider CmdProvider
        {
            // Without an explicitly set provider, each read looks the provider up again in the
            // command registry by ModelType. Nothing is cached.
            get {
                if(_CmdProvider != null)
                {
                    return _CmdProvider;
                }
                return ObjectRegistor.CmdObjsResistor.GetInstance<ICammandProvider>(ModelType);
            }
            set { _CmdProvider = value; }
        }
        public virtual void Execute()
        {
            if (this.CmdProvider != null)
            {
                // A missing provider or an unknown command name makes Execute do nothing, and
                // nothing is logged.
                Cammand cammand = this.CmdProvider.GetCammand(this.Cammand);
                if(cammand != null)
                {
                    cammand();
                }
            }
        }
    }
}
