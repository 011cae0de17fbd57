/*
 * Base for components that mirror an observable model onto Unity objects. The model is either
 * assigned directly or found in the model registry by ModelType, and the binder subscribes
 * OnBindingMessage to the model's ObserverList. Subclasses fill _infoCache in RegisterBindingInfos
 * with BindingInfo entries, each pairing a member name with an action. A change message runs the
 * matching actions, and a model change pushes every member's current value. Because of
 * ExecuteInEditMode the Unity callbacks also run in the editor, so most of them return early
 * unless the game is playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FramePlugins
{
    [Serializable()]
    [ExecuteInEditMode]
    public abstract class YMModelBinder : YMBindingContext, IYMBindingElement
    {
        public String BinderName;
        public bool DebugMode;
        [HideInInspector]
        IObservableModel _model;

        IObservableModel RegistModel
        {
            get {return ObjectRegistor.ModelObjsResistor.GetInstance<IObservableModel>(this.ModelType);}
        }
        public IObservableModel Model
        {
            get
            {
                // An assigned model takes priority. Otherwise the registry is asked again on each
                // read.
                if(_model != null )
                {
                    return _model;
                }
                return RegistModel;
            }
            set
            {
                if (_model == value)
                    return;
                // Unsubscribes from whichever model was in effect, the assigned one or the
                // registry one, so the old model stops calling this binder. Setting null makes the
                // registry model current again, and that model is subscribed below.
                if (_model == null)
                {
                    if (RegistModel != null)
                        RegistModel.ObserverList -= OnBindingMessage;
                }
                else
                {
                    _model.ObserverList -= OnBindingMessage;
                }

                BeforeModelChanged();
                _model = value;
                // Subscription happens only while the GameObject is active. Otherwise the binder
                // keeps the new model but gets no change messages from it.
                if (this.gameObject.activeSelf && Model != null)
                {
                    Model.ObserverList += OnBindingMessage;
                }
                else
                {
                    Debug.Log("ObserverList binding false for " + this.gameObject.name);
                }
                OnModelChanged();
            }
        }
        /// <summary>
        /// This list is static and shared by every binder. Subclasses clear and refill it in
        /// RegisterBindingInfos, then copy it into their own _infoCache, so its contents belong
        /// only to the binder that filled it last.
        /// </summary>
        protected static List<BindingInfo> bindingLst = new List<BindingInfo>();

        public virtual bool IsApplicationQuit { get; protected set; }
        public virtual void Awake()
        {
            if (!Application.isPlaying)
            {
                return;
            }
            InitModel();
        }
        public virtual void Start()
        {
            if (!Application.isPlaying)
            {
                return;
            }
            // When the model comes only from the registry, the setter never ran, so the current
            // values are pushed here once the scene has started.
            if (_model == null && Model != null)
            {
                OnModelChanged();
            }
        }
        public void InitModel()
        {
            if (Model != null)
            {
                // Removing before adding keeps exactly one subscription, even if InitModel runs
                // more than once.
                Model.ObserverList -= OnBindingMessage;
                Model.ObserverList += OnBindingMessage;
            }
        }
        protected virtual void OnEnable()
        {
        }
        protected virtual void OnDisable()
        {
            //根据框架的实现，如果清除事件，_model="" 则Enable的时候，都无法添加回去了
            //所以就不清除
            //编辑模式也不清除
            if (!Application.isPlaying)
            {
                return;
            }
        }
        protected virtual void OnDestroy()
        {
            // This undoes the subscription made by InitModel or the Model setter, so the model
            // stops calling a destroyed component.
            if (Model != null)
            {
                Model.ObserverList -= OnBindingMessage;
            }
        }
        protected virtual void OnApplicationQuit()
        {
            IsApplicationQuit = true;
        }
        protected object GetValue(String memberName)
        {
            if (Model == null)
            {
                return null;
            }
            return Model.GetValue(memberName);
        }
        protected object GetValue(String memberName, object argument)
        {
            if (Model == null)
            {
                return null;
            }
            return Model.GetValue(memberName);
        }

        public virtual void OnBindingMessage(ObservableMessage m)
        {
            if (!Application.isPlaying)
            {
                return;
            }
            if (!this.enabled)
            {
                return;
            }
            // Each binding whose MemberName matches the message name gets the new value. For a
            // message named Score, only the Score bindings run.
            BindingInfo[] list = GetBindingInfos();
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    //同时判断该组件是否有列出成员名
                    //这里遍历该组件的binding info列表
                    if (list[i] != null && list[i].MemberName == m.Name && list[i].Action != null && list[i].Action != null)
                    {
                        list[i].Action(m.Value);
                    }

                }
            }
        }
        protected virtual void BeforeModelChanged()
        {
        }
        protected virtual void OnModelChanged()
        {
            if (!Application.isPlaying)
            {
                return;
            }
            if (!this.enabled)
            {
                return;
            }
            // Every binding with a member name gets the model's current value, which brings the
            // view in sync after a model swap or a manual refresh.
            BindingInfo[] infos = GetBindingInfos();
            foreach (var item in infos)
            {
                if (!String.IsNullOrEmpty(item.MemberName) && item.Action != null)
                {
                    item.Action(GetValue(item.MemberName));
                }
            }
        }
        public void OnBindingRefresh()
        {
            OnModelChanged();
        }

        protected abstract void RegisterBindingInfos();
        protected BindingInfo[] _infoCache;
        public BindingInfo[] GetBindingInfos()
        {
            // The binding list is built on first use. RegisterBindingInfos must set _infoCache, or
            // it is called again on every request.
            if (_infoCache == null)
            {
                RegisterBindingInfos();
            }
            return _infoCache;
        }

        public abstract void Init();

        object GetFieldValue(System.Reflection.FieldInfo field)
        {
            return field.GetValue(this);
        }
    }
}
