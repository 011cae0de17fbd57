/*
 * Static helpers for UGUI layout, particle effects under UI and components. They convert
 * RectTransform corners to viewport rects and screen points to local points, stretch a
 * RectTransform over its parent, and clip, layer and colour particle renderers.
 * RectTransformToViewportSpace and GetWorldCorners share one static four-corner array. A result
 * from either is overwritten by the next call to the other. DoParticleClip uses its own array.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

namespace ElteZo
{
    public static class UGUIUtils
    {
        /// <summary>
        /// Shared scratch array; GetWorldCorners returns this array itself, not a copy.
        /// </summary>
        private static Vector3[] worldCornersCache = new Vector3[4];

        //记录无效屏幕坐标
        private static Vector2 invalidPos = new Vector2(-10000f, -10000f);

        /// <summary>
        /// Pairs of start colours picked by SetParticleColor from its stage number: 0, 1, or
        /// anything else.
        /// </summary>
        private static UnityEngine.Color morningUpColor = new UnityEngine.Color(0.5058824f, 0.85882354f, 1, 0.5294118f);
        private static UnityEngine.Color morningDownColor = new UnityEngine.Color(0.62352943f, 0.80784315f, 1, 0.8235294f);

        private static UnityEngine.Color afteroonUpColor = new UnityEngine.Color(1, 0.8745098f, 0.16862746f, 1);
        private static UnityEngine.Color afteroonDownColor = new UnityEngine.Color(1, 0.4627451f, 0.11764706f, 1);

        private static UnityEngine.Color nightUpColor = new UnityEngine.Color(0.06666667f, 0.34117648f, 1, 1);
        private static UnityEngine.Color nightDownColor = new UnityEngine.Color(0.41960785f, 0.5176471f, 1, 1);

        //获取UGUI坐标系统中的rectTransform的视口坐标区域
        public static Rect RectTransformToViewportSpace(RectTransform uiElement, Canvas canvas = null)
        {
            uiElement.GetWorldCorners(worldCornersCache);

            // With no canvas given, the nearest Canvas up the hierarchy is used; a RectTransform
            // with none makes canvas.renderMode throw.
            if (!canvas)
            {
                canvas = uiElement.GetComponentInParent<Canvas>();
            }

            // In an overlay canvas the world corners are already screen pixels, so dividing by the
            // screen size gives viewport units. For example, x from 100 to 300 on a
            // 1000-pixel-wide screen becomes 0.1 to 0.3. The other modes project through the
            // canvas camera.
            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                for (int i = 0, iMax = worldCornersCache.Length; i < iMax; i++)
                {
                    worldCornersCache[i].x = worldCornersCache[i].x / Screen.width;
                    worldCornersCache[i].y = worldCornersCache[i].y / Screen.height;
                }
            }
            else
            {
                Camera camera = canvas.worldCamera;
                for (int i = 0, iMax = worldCornersCache.Length; i < iMax; i++)
                {
                    worldCornersCache[i] = camera.WorldToViewportPoint(worldCornersCache[i]);
                }
            }

            // Unity orders the corners bottom-left, top-left, top-right, bottom-right, so corners
            // 0 and 2 give the origin and the width and height.
            return new Rect(worldCornersCache[0].x, worldCornersCache[0].y,
                worldCornersCache[2].x - worldCornersCache[0].x, worldCornersCache[2].y - worldCornersCache[0].y);
        }

        //自适应大小
        public static void FillRectTransform(RectTransform target)
        {
            var tempMin = target.anchorMin;
            var tempMax = target.anchorMax;
            // Anchors at zero and one with zero offsets make the rect cover its parent exactly.
            target.anchorMin = Vector2.zero;
            target.anchorMax = Vector2.one;
            target.offsetMin = Vector2.zero;
            target.offsetMax = Vector2.zero;
        }

        /// <summary>  
        /// 将屏幕坐标转换到Rect上的点  
        /// </summary>  
        /// <param name="rect"></param>  
        /// <param name="screenPoint"></param>  
        /// <param name="cam"></param>  
        /// <returns></returns>  
        public static Vector2 ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 localPos;
            bool bo = RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out localPos);
            if (bo == true)
            {
                return localPos;
            }
            // When the screen ray does not reach the rectangle's plane, the fixed sentinel
            // (-10000, -10000) is returned instead of a point, and callers can compare against it.
            return invalidPos;
        }

        public static Vector3[] GetWorldCorners(RectTransform rectT)
        {
            if (rectT != null)
            {
                rectT.GetWorldCorners(worldCornersCache);
            }
            // A null rectT returns the corners left by the last call that filled the shared array.
            return worldCornersCache;
        }

        //特效裁剪
        public static void DoParticleClip(RectTransform mask, Transform effect)
        {
            if (effect == null || mask == null)
            {
                return;
            }
            Vector3[] corners = new Vector3[4];
            mask.GetWorldCorners(corners);
            var renderers = effect.GetComponentsInChildren<Renderer>();
            foreach (var t in renderers)
            {
                // Renderer.materials hands back this renderer's own material instances, so the
                // clip rect is not written into shared material assets.
                var mats = t.materials;
                for (var j = 0; j < mats.Length; j++)
                {
                    // The clip rect is packed as minimum x, minimum y, maximum x, maximum y in
                    // world space. Only materials whose shader declares _ClipRect receive it.
                    Vector4 clipRect = new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
                    if (mats[j] != null)
                    {
                        if (mats[j].HasProperty("_ClipRect"))
                        {
                            mats[j].SetVector("_ClipRect", clipRect);
                        }
                    }
                }
            }
        }

        //粒子效果调整层级
        public static void SetSortingOrder(Transform tran, int order, string sortingLayer, bool append = true)
        {
            if (tran == null)
            {
                return;
            }
            var renderers = tran.GetComponentsInChildren<Renderer>();
            if (renderers != null)
            {
                for (var i = 0; i < renderers.Length; i++)
                {
                    Renderer renderer = renderers[i];
                    renderer.sortingLayerName = sortingLayer;
                    if (append)
                    {
                        if (renderer.sortingOrder < 0)
                        {
                            Diagnostic.LuaLog("SetSortingOrder error " + tran.name);
                        }
                        // This keeps the old order as an offset below order, shifted up by order.
                        // With order 100, 3 becomes 103 and 105 stays 105, while a negative -3
                        // becomes 97 after the log above. order must not be 0 in this mode, or the
                        // modulo throws.
                        renderer.sortingOrder = renderer.sortingOrder % order + order;
                    }
                    else
                    {
                        renderer.sortingOrder = order;
                    }
                }
            }
        }

        public static Vector2 WorldPositionToScreenPosition(Vector3 worldPos, Camera cam)
        {
            return RectTransformUtility.WorldToScreenPoint(cam, worldPos);
        }

        public static void SetParticleColor(Transform item, int curStage)
        {
            if (item != null)
            {
                var particleSystem = item.GetComponent<ParticleSystem>();
                if (particleSystem != null)
                {
                    var mainModule = particleSystem.main;
                    // Only the ParticleSystem on item itself is coloured, not those on its
                    // children. The two colours form a random-between-two-colours start colour,
                    // and setting it through the main module writes to the system.
                    if (curStage == 0)
                    {
                        mainModule.startColor = new ParticleSystem.MinMaxGradient(morningUpColor, morningDownColor);
                    }
                    else if (curStage == 1)
                    {
                        mainModule.startColor = new ParticleSystem.MinMaxGradient(afteroonUpColor, afteroonDownColor);
                    }
                    else
                    {
                        mainModule.startColor = new ParticleSystem.MinMaxGradient(nightUpColor, nightDownColor);
                    }
                    UnityEngine.Debug.Log("SetParticleColor======:" + mainModule.startColor + ":" + item.name);
                }
                else
                {
                    UnityEngine.Debug.Log("SetParticleColor******:" + "null");
                }
            }
        }

        /// <summary>
        /// 获取或添加组件（保险方法，防止不存在导致报错）
        /// </summary>
        /// <param name="go"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Component AddMissingComponent(GameObject go, Type type)
        {
            // Returns the existing component of that exact type when there is one, so repeated
            // calls never add duplicates.
            Component comp = go.GetComponent(type);
            if (comp == null)
            {
                comp = go.AddComponent(type);
            }
            return comp;
        }
    }
}
