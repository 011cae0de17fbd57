/*
 * Keeps a bound model and a command provider for a group of binders. The model's messages go out
 * to each binder in BinderLst, and each command binder's handler is wired to a delegate taken from
 * the provider. The static part scans loaded assemblies once and caches the public types that
 * implement IObservableModel or ICammandProvider, plus their namespaces. BinderLst must be
 * assigned before Awake runs, because Awake reads it to build the command binder list. A non-null
 * CmdProvider must be assigned only after Awake, because its setter walks that list.
 */
using FramePlugins;
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace FramePlugins
{
    [AddComponentMenu("FennoDor/Databinding/BindingContext")]
    [ExecuteInEditMode]
    public class BindingContext : MonoBehaviour, IBindingElement
    {
        /// <summary>
        /// The scan runs only while _assemblies is null, so it happens on first access and the
        /// result is cached. Assemblies loaded later never appear. Any assembly whose Location path
        /// contains "Editor" is skipped.
        /// </summary>
        private static void RefreshAssembly()
        {
            if (_assemblies == null)
            {
                _assemblies = System.AppDomain.CurrentDomain.GetAssemblies().
                    Where(o => !o.Location.Contains("Editor")).
                    OrderBy(o => o.FullName).
                    ToArray(); ;

                _modelTypes = _assemblies.SelectMany(o => o.GetTypes()). //取出所有assemblys里的程序集， 然后往他们身上筛选
                                        Where(o => o.IsPublic &&
                                        (typeof(IObservableModel).IsAssignableFrom(o) ||
                                        typeof(ICammandProvider).IsAssignableFrom(o))).
                                        OrderBy(o => o.Name).
                                        ToArray();

                // Distinct keeps the first occurrence of each value, so the namespaces stay in
                // sorted order after the OrderBy.
                _namespaces = _modelTypes.Select(o => o.Namespace).
                                          OrderBy(o => o).
                                          Distinct().
                                          ToArray();
            }
        }
        private static Assembly[] _assemblies;
        /// <summary>
        /// Model集合
        /// </summary>
        private static Type[] _modelTypes;
        private static string[] _namespaces;


        /// <summary>
        /// Each of these three accessors triggers the lazy scan, so reading any one of them fills
        /// all three caches.
        /// </summary>
        public static Assembly[] Assemblies
        {
            get { RefreshAssembly(); return _assemblies; }
        }

        public static Type[] ModelTypes
        {
            get { RefreshAssembly(); return _modelTypes; }
        }

        public static string[] NameSpaces
        {
            get { RefreshAssembly(); return _namespaces; }
        }
        [HideInInspector]
        public string ModelNamespace { set; get; }
        [HideInInspector]
        public string ModelFullName { set; get; }
        [HideInInspector]
        public string ModelType { set; get; }
        [HideInInspector]
        public string CmdFullName { set; get; }
        [HideInInspector]
        public string CmdTypeName { set; get; }



        /// <summary>
        /// Searches the cached types by ModelFullName. It returns null if no type has that name, or
        /// if the matching type implements only ICammandProvider and not IObservableModel.
        /// </summary>
        public Type GetDataType()
        {
            return ModelTypes.FirstOrDefault(o => o.FullName == ModelFullName &&
            typeof(IObservableModel).IsAssignableFrom(o));
        }
        public Type GetCmdType()
        {
            return ModelTypes.FirstOrDefault(o => o.FullName == CmdFullName &&
            typeof(ICammandProvider).IsAssignableFrom(o));
        }


        private Type _dataType;
        private Type _cmdType;
        /// <summary>
        /// Setting the same Type again does nothing. Setting null clears the stored type but leaves
        /// the recorded name strings as they were.
        /// </summary>
        public Type DataType
        {
            set
            {
                if (_dataType == value) { return; }
                _dataType = value;
                if(value!=null)
                {
                    ModelType = value.Name;
                    ModelFullName = value.FullName;
                    ModelNamespace = value.Namespace;
                }
            }
            get { return _dataType; }
        }
        public Type CmdType
        {
            set
            {
                if (_cmdType == value) { return; }
                _cmdType = value;
                if (value != null)
                {
                    CmdTypeName = value.Name;
                    CmdFullName = value.FullName;
                }
            }
            get { return _cmdType; }
        }

        private IObservableModel _BindingModel;
        private ICammandProvider _CmdProvider;

        /// <summary>
        /// The old model is detached first: the observer is unsubscribed and every binder's Model
        /// is set to null. Only then is the new model attached and pushed to each binder. BinderLst
        /// is copied to an array, so the loop works on a snapshot. Assigning the same model again
        /// still detaches it and then reattaches it.
        /// </summary>
        public IObservableModel Model
        {
            get { return _BindingModel; }
            set
            {
                if (_BindingModel != null)
                {
                    _BindingModel.ObserverList -= RelayBindingUpdate;
                    var binds = BinderLst.ToArray();
                    for (int i = 0; i < binds.Length; i++)
                    {
                        if (binds[i] == null)
                        {
                            continue;
                        }
                        binds[i].Model = null;
                    }
                }

                _BindingModel = value;
                // DataType follows the model's runtime type, which also refreshes ModelType,
                // ModelFullName and ModelNamespace.
                DataType = _BindingModel != null ? _BindingModel.GetType() : null;
                if(_BindingModel!=null)
                {
                    _BindingModel.ObserverList += RelayBindingUpdate;
                    var binds = BinderLst.ToArray();
                    for (int i = 0; i < binds.Length; i++)
                    {
                        if (binds[i] == null)
                        {
                            continue;
                        }
                        binds[i].Model = _BindingModel;
                    }
                }
            }
        }

        /// <summary>
        /// The old provider's delegates are removed before the field changes, because removal asks
        /// the old provider for them. This removal works even though GetCammand builds a new
        /// delegate on each call: delegates compare equal when their target and method match.
        /// </summary>
        public ICammandProvider CmdProvider
        {
            set
            {
                OnCmdProviderRemove();

                _CmdProvider = value;

                OnCmdProviderSet();
                CmdType = _CmdProvider != null ? _CmdProvider.GetType() : null;
            }
            get { return _CmdProvider; }
        }
        public List<BindingBase> BinderLst { get; set; }

        private List<CammandBinder> CmdBinderLst { get; set; }
        /// <summary>
        /// Only non-null entries that are CammandBinder instances go into the command list. Binders
        /// added to BinderLst after this point do not get command wiring.
        /// </summary>
        protected void Awake()
        {
            CmdBinderLst = new List<CammandBinder>();
            for (int i = 0; i < BinderLst.Count; i++)
            {
                if (BinderLst[i] != null && BinderLst[i] is CammandBinder)
                {
                    CmdBinderLst.Add(BinderLst[i] as CammandBinder);
                }
            }
        }

        /// <summary>
        /// Unsubscribing here stops the model from calling back into a destroyed component.
        /// </summary>
        protected void OnDestroy()
        {
            if (_BindingModel != null)
            {
                _BindingModel.ObserverList -= RelayBindingUpdate;
            }
        }
        /// <summary>
        /// Walks the live BinderLst and skips null entries. A message is delivered to each binder
        /// present at delivery time.
        /// </summary>
        public void RelayBindingUpdate(ObservableMessage message)
        {
            for (int i = 0; i < BinderLst.Count; i++)
            {
                if (BinderLst[i] == null)
                {
                    continue;
                }
                BinderLst[i].OnBindingMessage(message);
            }
        }

        /// <summary>
        /// The context receives binding messages itself but takes no action on them.
        /// </summary>
        public void OnBindingMessage(ObservableMessage message)
        {
        }

        void OnCmdProviderRemove()
        {
            if (_CmdProvider == null)
            {
                return;
            }
            for (int i = 0; i < CmdBinderLst.Count; i++)
            {
                CmdBinderLst[i].CmdHandler -= _CmdProvider.GetCammand(CmdBinderLst[i].Cammand);
            }
        }
        /// <summary>
        /// Each command binder asks the provider for the method named by its Cammand string. If
        /// GetCammand returns null, the += adds nothing.
        /// </summary>
        void OnCmdProviderSet()
        {
            if (_CmdProvider == null)
            {
                return;
            }
            for (int i = 0; i < CmdBinderLst.Count; i++)
            {
                CmdBinderLst[i].CmdHandler += _CmdProvider.GetCammand(CmdBinderLst[i].Cammand);
            }
        }
    }
}
