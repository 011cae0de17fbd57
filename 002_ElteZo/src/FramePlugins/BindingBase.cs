using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace FramePlugins
{
    /// <summary>
    /// Base of the binders a BindingContext drives. A binder's bindings are its public BindingInfo
    /// fields; each receives the values of the model member its MemberName names.
    /// </summary>
    public abstract class BindingBase : MonoBehaviour, IBindingElement
    {
        private IObservableModel _model;
        private BindingInfo[] _infos;

        /// <summary>
        /// Setting a model pushes its current values to every binding that names a member.
        /// </summary>
        public IObservableModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                if (_model == null)
                {
                    return;
                }
                BindingInfo[] infos = GetBindingInfos();
                for (int i = 0; i < infos.Length; i++)
                {
                    if (!string.IsNullOrEmpty(infos[i].MemberName) && infos[i].Action != null)
                    {
                        infos[i].Action(_model.GetValue(infos[i].MemberName));
                    }
                }
            }
        }

        public abstract void Init();

        /// <summary>
        /// Passes the message value to the bindings whose MemberName equals the message name.
        /// </summary>
        public virtual void OnBindingMessage(ObservableMessage m)
        {
            BindingInfo[] infos = GetBindingInfos();
            for (int i = 0; i < infos.Length; i++)
            {
                if (infos[i].MemberName == m.Name && infos[i].Action != null)
                {
                    infos[i].Action(m.Value);
                }
            }
        }

        protected BindingInfo[] GetBindingInfos()
        {
            if (_infos == null)
            {
                List<BindingInfo> lst = new List<BindingInfo>();
                MemberInfo[] members = ReflectionCache.Get(GetType()).Members;
                for (int i = 0; i < members.Length; i++)
                {
                    FieldInfo field = members[i] as FieldInfo;
                    if (field != null && !field.IsStatic && field.FieldType == typeof(BindingInfo))
                    {
                        BindingInfo info = field.GetValue(this) as BindingInfo;
                        if (info != null)
                        {
                            lst.Add(info);
                        }
                    }
                }
                _infos = lst.ToArray();
            }
            return _infos;
        }
    }
}
