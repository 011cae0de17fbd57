/*
 * Projects this RectTransform's corners into clip space through the parent canvas camera. It
 * writes the result as the _ClipRect vector on renderer materials, on Start and again whenever a
 * caller asks. SetRect does the projection, and SetRectInChildren turns a component array into the
 * renderer list it takes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FramePlugins
{
    public class SetClipRect : MonoBehaviour
    {
        private List<Renderer> _tempList = new List<Renderer>();

        protected void Start()
        {
            SetRect();
        }

        /// <summary>
        /// 设置当前对象的裁剪矩形。
        /// </summary>
        /// <param name="renderers">要裁剪的对象</param>
        public void SetRect(Renderer[] renderers = null)
        {
            var rect = GetComponent<RectTransform>();
            var canvas = GetComponentInParent<Canvas>();
            if (canvas != null && rect != null)
            {
                var camera = canvas.worldCamera;
                // The bottom-left and top-right local corners are turned into world points; these
                // two are the only points projected.
                var min = rect.TransformPoint(new Vector3(rect.rect.xMin, rect.rect.yMin, 0));
                var max = rect.TransformPoint(new Vector3(rect.rect.xMax, rect.rect.yMax, 0));

                // The view matrix and then the projection matrix take world points to clip space,
                // and MultiplyPoint divides by w to give normalized coordinates.
                var matrix = (camera.projectionMatrix * camera.worldToCameraMatrix);
                var minClip = matrix.MultiplyPoint(min);
                var maxClip = matrix.MultiplyPoint(max);
                var clipRect = new Vector4(minClip.x, minClip.y, maxClip.x, maxClip.y);
                if (!camera.orthographic)
                {
                    // For a perspective camera the values are scaled by the canvas plane distance;
                    // for example, 0.5 at distance 100 becomes 50.
                    clipRect = clipRect * canvas.planeDistance;
                }
                if (renderers == null)
                {
                    // With no array given, every child renderer is used, including the one on this
                    // object.
                    renderers = GetComponentsInChildren<Renderer>();
                }
                foreach (var renderer in renderers)
                {
                    if (renderer.sharedMaterial != null)
                    {
                        // Setting the shared material changes the rect for every renderer that
                        // uses that material.
                        renderer.sharedMaterial.SetVector("_ClipRect", clipRect); //轮询mesh
                    }
                }
            }
        }

        /// <summary>
        /// 设置其下对应的组件的裁剪矩形区域
        /// </summary>
        /// <param name="comps"></param>
        public void SetRectInChildren(Component[] comps = null)
        {
            if (comps != null)
            {
                _tempList.Clear();
                for (int i = 0; i < comps.Length; i++)
                {
                    _tempList.Add(comps[i] as Renderer);
                }
                Renderer[] rs = _tempList.ToArray();
                SetRect(rs);
                _tempList.Clear();
            }
            else
            {
                // A null array falls back to SetRect's own search of child renderers.
                SetRect();
            }
        }
    }
}
