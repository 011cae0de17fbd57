/*
 * Turns the attached UI object into a blurred image of whatever is drawn behind it. LoadBlur makes
 * sure a BlurBackground and a RawImage exist on the same object and initialises the blur. It then
 * captures and blurs the scene and sets the RawImage uvRect so the image shows only the part of
 * the blurred texture that lies under the element. A capture hides this object, renders each
 * camera below the canvas camera, then renders the canvas camera with every same-camera canvas at
 * or above this one disabled. While updateBlur is true, Update repeats the capture every frame.
 */
using FramePlugins;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ElteZo.Item
{
    public class BlurBGBehaviour : MonoBehaviour
    {
        /// <summary>
        /// When true, Update redoes the full capture and blur each frame; set it to false to keep
        /// the image captured by LoadBlur.
        /// </summary>
        public bool updateBlur = true;
        private RawImage rawImage;
        private BlurBackground blurBG;

        /// <summary>
        /// Reused buffer of the canvases that RenderCanvasCamera disables for one capture; it is
        /// cleared at the start of each call.
        /// </summary>
        List<Canvas> canvasCache = new List<Canvas>();

        // Start is called before the first frame update
        void Start()
        {
            LoadBlur();
        }

        /// <summary>
        /// Public so it can be called again to rebuild; existing components are reused and only
        /// added when absent. Init must run before BlurBG renders.
        /// </summary>
        public void LoadBlur()
        {
            blurBG = gameObject.GetComponent<BlurBackground>();
            if (blurBG == null)
            {
                blurBG = gameObject.AddComponent<BlurBackground>();
            }
            blurBG.Init();

            rawImage = gameObject.GetComponent<RawImage>();
            if (rawImage == null)
            {
                rawImage = gameObject.AddComponent<RawImage>();
            }
            rawImage.enabled = true;

            //设置模糊图片&&uv
            BlurBG();

            SetUV();
        }

        /// <summary>
        /// Only ScreenSpaceCamera canvases are captured; any other render mode just logs and leaves
        /// the current image unchanged.
        /// </summary>
        private void BlurBG()
        {
            //如果执行模糊处理，无论什么模式都要先隐藏自己，不然会模糊自身
            this.gameObject.SetActive(false);
            //获取当前渲染场景中的所有摄像机
            Camera[] cameraAll = Camera.allCameras;

            Canvas curCanvas = rawImage.canvas;
            if (curCanvas.renderMode == RenderMode.ScreenSpaceCamera)
            {
                Camera canvasCamera = curCanvas.worldCamera;
                // Cameras with lower depth draw before the canvas camera, so each of them is
                // rendered into the blur target; cameras of equal or higher depth are skipped.
                // Example: with the canvas camera at depth 1, cameras at depth 0 and -1 are
                // rendered and a depth 2 camera is not.
                for (int i = 0; i < cameraAll.Length; i++)
                {
                    if (canvasCamera.depth > cameraAll[i].depth)
                    {
                        //取画布摄像机之下的摄像机所绘制的内容进行模糊处理
                        blurBG.targetCameraObj = cameraAll[i].gameObject;
                        blurBG.Render();
                    }
                }
                // The canvas camera is rendered last so that UI on canvases below this one's
                // sorting order is included in the blurred image.
                RenderCanvasCamera();
                blurBG.Blur1();
                blurBG.isBlurred = true;
            }
            else
            {
                Debug.Log("***************Canvas.renderMode模式不对*****************");
            }
            // Reactivated on both branches, so the object does not stay hidden after a wrong-mode
            // call.
            this.gameObject.SetActive(true);
        }


        /// <summary>
        /// Also true for the current canvas itself, because the comparison uses &gt;= on equal
        /// sorting orders.
        /// </summary>
        private bool IsSameCameraAndAbove(Canvas currCanvas, Canvas canvas)
        {
            if (canvas.worldCamera == currCanvas.worldCamera
                && canvas.sortingOrder >= currCanvas.sortingOrder)
            {
                return true;
            }
            return false;
        }
        private void RenderCanvasCamera()
        {
            Canvas currCanvas = rawImage.canvas;
            Camera currCamera = currCanvas.worldCamera;
            canvasCache.Clear();
            var allCanvas = FindObjectsOfType<Canvas>();
            foreach (var canvas in allCanvas)
            {
                if (IsSameCameraAndAbove(currCanvas, canvas))
                {
                    canvasCache.Add(canvas);
                    // Disabled so the capture leaves out this canvas and everything sorted above
                    // it; the loop after Render re-enables each one.
                    canvas.enabled = false;
                }
            }
            blurBG.targetCameraObj = currCamera.gameObject;
            blurBG.Render();
            for (int i = 0, maxCount = canvasCache.Count; i < maxCount; i++)
            {
                canvasCache[i].enabled = true;
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (updateBlur)
            {
                BlurBG();
            }
        }

        /// <summary>
        /// Returns the element as a 0..1 viewport rectangle built from corner 0 (bottom-left) and
        /// corner 2 (top-right). A null canvas falls back to the nearest parent Canvas. On overlay
        /// canvases the world corners are screen pixels, so a corner at (480, 270) on a 1920x1080
        /// screen becomes (0.25, 0.25).
        /// </summary>
        public static Rect RectTransformToViewportSpace(RectTransform uiElement, Canvas canvas)
        {
            uiElement.GetWorldCorners(worldCornersCache);
            if (!canvas)
            {
                canvas = uiElement.GetComponentInParent<Canvas>();
            }
            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
            {
                for (int i = 0, maxCount = worldCornersCache.Length; i < maxCount; i++)
                {
                    worldCornersCache[i].x /= Screen.width;
                    worldCornersCache[i].y /= Screen.height;
                }
            }
            else
            {
                Camera camera = canvas.worldCamera;
                for (int i = 0, maxCount = worldCornersCache.Length; i < maxCount; i++)
                {
                    worldCornersCache[i] = camera.WorldToViewportPoint(worldCornersCache[i]);
                }
            }
            return new Rect(worldCornersCache[0].x, worldCornersCache[0].y, worldCornersCache[2].x - worldCornersCache[0].x, worldCornersCache[2].y - worldCornersCache[0].y);
        }
        /// <summary>
        /// Static buffer shared by every call, so the four corners are not reallocated each time.
        /// </summary>
        static Vector3[] worldCornersCache = new Vector3[4];

        private void SetUV()
        {
            // Matching uvRect to the element's viewport rectangle lines the full-screen blurred
            // texture up with the screen area the image covers.
            Rect unv = RectTransformToViewportSpace(transform as RectTransform, rawImage.canvas);
            rawImage.uvRect = unv;
        }

        /// <summary>
        /// Alternative UV calculation: the bottom-left point goes through Camera.main to screen
        /// pixels for the offset, and the size is taken as a fraction of the parent canvas rect.
        /// </summary>
        private void SetUV2()
        {
            Rect targetRtrans = gameObject.GetComponent<RectTransform>().rect;                    // 目标矩形
            Vector2 targetSize = new Vector2(targetRtrans.width, targetRtrans.height);            // 目标矩形大小
            Vector2 targetPivot = gameObject.GetComponent<RectTransform>().pivot;                 // 目标矩形轴心
            Vector3 localPos = new Vector3(gameObject.transform.localPosition.x - targetSize.x * targetPivot.x, gameObject.transform.localPosition.y - targetSize.y * targetPivot.y, 0); // 目标矩形轴心对齐位置
            Vector3 worldpos = gameObject.transform.parent.TransformPoint(localPos);              // 目标节点轴心世界坐标
            Vector3 vScreenPos = Camera.main.WorldToScreenPoint(worldpos);                        // 目标节点轴心屏幕坐标

            var canvas = gameObject.transform.GetComponentInParent<Canvas>();
            float Height = canvas.gameObject.GetComponent<RectTransform>().rect.height;                        // 父类canvas的高度
            float Width = canvas.gameObject.GetComponent<RectTransform>().rect.width;                        // 父类canvas的宽度
            // Example: a 400x300 element on a 1600x900 canvas gives a UV size of 0.25 by about
            // 0.333.
            Rect targetUV = new Rect(vScreenPos.x / Screen.width, vScreenPos.y / Screen.height, targetSize.x / Width, targetSize.y / Height);  // 换算成uv

            rawImage.uvRect = targetUV;
        }
    }
}
