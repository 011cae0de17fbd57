/*
 * Holds the model name strings that binders use as registry keys. It also gives the interface type
 * a bound object must implement, which subclasses override.
 */
using System;
using UnityEngine;

namespace FramePlugins
{
    public class YMBindingContext : MonoBehaviour
    {
        [HideInInspector]
		public string ModelNamespace;
        [HideInInspector]
		public string ModelFullName;
        [HideInInspector]
        public String ModelType;
        public virtual Type BindingBaseType
        {
            get { return typeof(IObservableModel); }
        }
    }
}
