/*
 * Creates panel objects under a root transform and loads them. AddPanel builds a full-stretch
 * RectTransform child of UIRoot when no object is given. ShowPanel then reuses or adds a component
 * of type T and starts its load from the descriptor's path and name. ShowScreenPanel keeps a
 * single screen panel, destroying the previous one and placing the new one first among its
 * siblings. Initialize must set UIRoot before these are used.
 */
using System;
using UnityEngine;
using FramePlugins;

namespace ElteZo
{
    public class PanelDescriptor
    {
        public string Path;
        public string Name;

        public System.Type PanelType;

        /// <summary>
        /// The path is lower-cased on construction, so a null path throws here.
        /// </summary>
        public PanelDescriptor(string path, string name)
        {
            this.Path = path.ToLower();
            this.Name = name;
        }
    }

    public class PanelManager
    {
        public UnityEngine.Transform UIRoot
        {
            get;
            private set;
        }

        /// <summary>
        /// The single panel managed by ShowScreenPanel; panels added through AddPanel are not
        /// tracked.
        /// </summary>
        private UIPanel _ScreenPanel = null;

        public void Initialize(UnityEngine.Transform rootTransform)
        {
            this.UIRoot = rootTransform;
        }

        public UIPanel ShowScreenPanel<T>(PanelDescriptor panelDesc) where T : UIPanel
        {
            if (_ScreenPanel != null)
            {
                GameObject.Destroy(_ScreenPanel.gameObject);
                _ScreenPanel = null;
            }

            _ScreenPanel = AddPanel<T>(panelDesc);
            // As first sibling, the screen panel draws behind the other panels under UIRoot.
            _ScreenPanel.transform.SetAsFirstSibling();

            return _ScreenPanel;
        }

        /// 向UIRoot上push一个panel，panel的加载逻辑以及动画逻辑分离，只是把尺寸设定为全屏（与屏幕无关，只相对于uiroot），（有的可能是弹窗，需要居中，需重写SetPanel）
        /// <summary>
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="panelDesc"></param>
        /// <param name="panelGo">panelGo为空时自动创建，非空时作为panel物体</param>
        /// <returns></returns>
        public UIPanel AddPanel<T>(PanelDescriptor panelDesc = null, GameObject panelGo = null) where T : UIPanel
        {
            if (panelGo == null)
            {
                panelGo = new GameObject(panelDesc!=null?panelDesc.Name:typeof(T).Name,typeof(RectTransform));
                // With false, local values are kept, so the new object is placed relative to
                // UIRoot.
                panelGo.transform.SetParent(UIRoot, false);
                //扩大
                panelGo.GetComponent<RectTransform>().AnchorToCorners();
                RENTANIX.RENTANIXTool.SetLayer(panelGo,UIRoot);
            }

            return ShowPanel<T>(panelDesc, panelGo);
        }

        public static UIPanel ShowPanel<T>(PanelDescriptor panelDesc, GameObject panelGo, System.Action<UIPanel,UnityEngine.GameObject> loadedNotify = null) where T : UIPanel
        {

            // An existing T on the object is reused, so calling this twice on one object loads the
            // same component again instead of adding a second one.
            UIPanel panelComponent = panelGo.GetComponent<T>();
            if (panelComponent == null)
                panelComponent = panelGo.AddComponent<T>();

            if (panelComponent == null)
                return null;

            if(loadedNotify != null)
                panelComponent.AddLoadedNotify(loadedNotify);

            // With no descriptor, LoadPanel receives null for both the path and the name.
            panelComponent.LoadPanel(panelDesc != null ? panelDesc.Path : null, panelDesc != null ? panelDesc.Name : null);
            return panelComponent;
        }


        public void ClearAllPanel()
        {
            // Destroy is deferred to the end of the frame, so childCount and the child indices
            // stay the same while the loop runs.
            int num = UIRoot.childCount;
            for (int i = 0; i < num; ++i)
            {
                Transform child = UIRoot.GetChild(i);
                GameObject.Destroy(child.gameObject);
            }
        }
    }


}
