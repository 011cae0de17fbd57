/*
 * Links a GameObject to a script behaviour proxy and relays Unity lifecycle and pool callbacks to
 * it; notifier components reach the same proxy through binder.proxy. The proxy is made on first
 * use by the static proxyCreator. proxyCreator must be assigned before any binder wakes, including
 * in the editor, because of ExecuteInEditMode.
 */
using UnityEngine;
using System.Collections.Generic;
using ElteZo;

namespace FramePlugins.ScriptBinding
{
    [ExecuteInEditMode]
    public class ScriptBehaviourBinder : MonoBehaviour, IPoolable
    {
        public delegate IScriptBehaviourProxy ProxyCreator(ScriptBehaviourBinder binder);
        public static ProxyCreator proxyCreator;

        [SerializeField]
        public string scriptName;

        [SerializeField]
        public Object scriptAssets;

        [SerializeField]
        public List<ScriptBindItem> bindItems;


        private IScriptBehaviourProxy _proxy = null;
        public IScriptBehaviourProxy proxy
        {
            get
            {
                // Created once per binder and then reused. A null proxyCreator throws here.
                if (_proxy == null)
                {
                    _proxy = proxyCreator(this);
                }
                return _proxy;
            }
        }

        public int ReleaseFrame
        {
            get {
                return 0;
            }
        }
        /// <summary>
        /// Awake is normally the first access, so this is usually where the proxy is created.
        /// </summary>
        protected void Awake()
        {
            proxy.Awake();
        }

        protected void Start()
        {
            proxy.Start();
        }

        protected void OnEnable()
        {
            proxy.OnEnable();
        }

        protected void OnDisable()
        {
            proxy.OnDisable();
        }

        public void OnPooledAlloc(Component spawner)
        {
            proxy.OnPooledAlloc(spawner);
        }

        public void OnPooledGet()
        {
            proxy.OnPooledGet();
        }

        public void OnPooledRelease()
        {
            proxy.OnPooledRelease();
        }

        protected void OnDestroy()
        {
            proxy.OnDestroy();
        }
    }
}
