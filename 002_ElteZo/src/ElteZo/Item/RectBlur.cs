/*
 * Captures what is drawn behind a RawImage on a screen-space-camera canvas into a downsampled
 * render texture, blurs it, and shows the part under the image. Start launches a coroutine that
 * raises _updateFlag. LateUpdate then renders the cameras beneath the canvas camera and, unless
 * ignoreCurrentCamera is set, the canvas camera itself, with this canvas and those above it moved
 * to a disabled helper camera. It then blurs the texture by ping-pong blits and sets uvRect.
 * Textures are pooled temporaries, reallocated when the screen width changes and released on
 * destroy.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

namespace ElteZo.Item
{
[RequireComponent(typeof(RawImage), typeof(RectTransform))]
public class RectBlur : MonoBehaviour
{
    /// <summary>
    /// Needed to build blurMaterial; without it no blur passes run and Blur only logs.
    /// </summary>
    public Shader blurShader;
    /// <summary>
    /// Right shift applied to the screen size: 0 keeps full size and 1 halves it, so 1920x1080 with
    /// 1 gives a 960x540 texture.
    /// </summary>
    [Range(0, 5)]
    public int downsample = 1;
    /// <summary>
    /// Each iteration runs one vertical and one horizontal pass.
    /// </summary>
    [Range(1, 4)]
    public int blurIterations = 2;
    /// <summary>
    /// Offset in full-resolution pixels, scaled by the downsample factor inside Blur.
    /// </summary>
    [Range(0, 50)]
    public float blurSize;
    /// <summary>
    /// When true the canvas camera is not rendered, so only cameras with a lower depth appear in
    /// the blur.
    /// </summary>
    public bool ignoreCurrentCamera;
    /// <summary>
    /// Handle of the running UpdateBlurThread coroutine, kept so StartUpdateBlur can stop it.
    /// </summary>
    UnityEngine.Coroutine _updateBlurThread;
    /// <summary>
    /// Set by UpdateBlurLate and cleared by LateUpdate after one full render and blur, so several
    /// requests within a frame lead to one update.
    /// </summary>
    bool _updateFlag = false;
    RawImage _rawImage;
    Material _blurMaterial;
    RenderTexture _texture;
    /// <summary>
    /// 构造函数中赋值该变量 ，以清除GC
    /// </summary>
    List<Canvas> canvasCache = new List<Canvas>();

    /// <summary>
    /// 临时拷贝一份相机
    /// </summary>
    Camera _copyedCamera;
    /// <summary>
    /// RawImage
    /// </summary>
    public RawImage rawImage
    {
        get
        {
            if (_rawImage == null)
            {
                _rawImage = GetComponent<RawImage>();
            }
            return _rawImage;
        }
    }
    /// <summary>
    /// 模糊材质
    /// 材质使用的着色器使用模糊的shader
    /// </summary>
    public Material blurMaterial
    {
        get
        {
            // The object truth test also rebuilds a destroyed material; the result stays null
            // while blurShader is unassigned.
            if (!_blurMaterial)
            {
                if (blurShader != null)
                    _blurMaterial = new Material(blurShader);
            }

            return _blurMaterial;
        }
    }
    /// <summary>
    /// 这个texture 得到 模糊 Blur 处理 
    /// Blur方法需要另外一个 RenderTexture （ swapTexture ）
    /// 
    /// swapTexture RenderTexture 理解为 缓冲Texture数据
    /// </summary>
    public RenderTexture texture
    {
        get
        {
            if (_texture != null)
            {
                // Only the width is compared with the downsampled screen width; a mismatched
                // texture is released together with the swap texture before a new one is made.
                if (_texture.width == (Screen.width >> downsample))
                {
                    return _texture;
                }
                else
                    ReleaseTexture();
            }

            if (_texture == null)
            {
                // Gets a pooled temporary texture of the downsampled screen size with a 24-bit
                // depth buffer and hands it to the RawImage.
                _texture = RenderTexture.GetTemporary((Screen.width) >> downsample, Screen.height >> downsample, 24, RenderTextureFormat.Default);
                _texture.wrapMode = TextureWrapMode.Clamp;
                _texture.antiAliasing = 8;
                rawImage.texture = _texture;
            }
            return _texture;
        }
    }

    
    RenderTexture _swapTexture;
    /// <summary>
    /// 这个texture 得到 模糊 Blur 处理 
    /// Blur方法需要另外一个 RenderTexture swapTexture
    /// swapTexture RenderTexture 理解为 缓冲Texture数据
    /// </summary>
    public RenderTexture swapTexture
    {
        get
        {
            if (_swapTexture != null)
            {
                // Reading texture here may itself reallocate the main texture, so the swap texture
                // follows the current main texture's size, depth and format.
                if (_swapTexture.width == texture.width)
                {
                    return _swapTexture;
                }
                else
                    ReleaseSwapTexture();
            }
            if (_swapTexture == null)
            {
                _swapTexture = RenderTexture.GetTemporary(texture.width, texture.height, texture.depth, texture.format);
                _swapTexture.wrapMode = TextureWrapMode.Clamp;
            }
            return _swapTexture;
        }
    }

    /// <summary>
    /// Releases both temporary textures and destroys the material created from blurShader.
    /// </summary>
    protected void OnDestroy()
    {
        ReleaseTexture();
        if (_blurMaterial != null) Destroy(_blurMaterial);
        _blurMaterial = null;
    }

    /// <summary>
    /// Request a blur update in the next LateUpdate
    /// </summary>
    [ContextMenu("UpdateBlurLate")]
    public void UpdateBlurLate()
    {
        _updateFlag = true;
    }

    /// <summary>
    /// 释放渲染纹理
    /// 可解决弹窗关闭后场景点击事件不响应
    /// </summary>
    protected void ReleaseTexture()
    {
        if (_texture)
        {
            // The RawImage drops its reference before the texture goes back to the pool.
            rawImage.texture = null;
            RenderTexture.ReleaseTemporary(_texture);
            _texture = null;
        }
        ReleaseSwapTexture();
    }

    protected void ReleaseSwapTexture()
    {
        if (_swapTexture)
        {
            RenderTexture.ReleaseTemporary(_swapTexture);
            _swapTexture = null;
        }
    }

    void Start()
    {
        if (_updateBlurThread == null)
        {
            // Default run: a 0.001 second duration with no interval normally gives a single blur
            // on the next LateUpdate, after which the coroutine ends and frees the swap texture.
            StartUpdateBlur(0.001f, 0.0f);
        }
    }

    void RenderCameraToTexture(Camera camera)
    {
        // The camera's own target is put back afterwards, so it keeps drawing where it did before.
        var old = camera.targetTexture;
        camera.targetTexture = texture;
        camera.Render();
        camera.targetTexture = old;
    }

    void RenderCameras()  //Render the behind scene to texture
    {
        // Camera.allCameras lists only enabled cameras; each one that draws to the screen, is not
        // the canvas camera, and has a lower depth is rendered into the shared texture in list
        // order.
        var cameras = Camera.allCameras;
        Canvas mcanvas = rawImage.canvas;
        if (mcanvas.renderMode == RenderMode.ScreenSpaceCamera)
        {
            Camera camera = mcanvas.worldCamera;
            for (int i = 0; i < cameras.Length; i++)
            {
                var cam = cameras[i];
                if (cam != camera && cam.targetTexture == null)
                {
                    if (camera.depth > cam.depth)
                    {
                        RenderCameraToTexture(cam);
                    }
                }
            }
            if (!ignoreCurrentCamera)
            {
                RenderCanvasCamera();
            }
        }
        else
        {
            // Other render modes only log; the blur and UV steps in LateUpdate still run on
            // whatever the texture holds.
            Debug.Log("***************Canvas.renderMode模式不对*****************"); ;
        }
    }

    void BlurBG()
    {
        Blur(texture);
    }

    /// <summary>
    /// 模糊处理 在 RenderTexture 对象
    /// 用uv 替皮 屏幕空间
    /// </summary>
    /// <param name="cameraRenderTexture">模糊 RenderTexture 对象</param>
    public void Blur(RenderTexture cameraRenderTexture)
    {
        // texelSize is 1 / 2^downsample: downsample 1 with blurSize 4 gives 2, so iteration 0 uses
        // offsets (2, -2) and iteration 1 uses (3, -3).
        float texelSize = 1.0f / (1.0f * (1 << downsample));
        var renderTexture = swapTexture;
        if (blurMaterial != null)
        {
            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0, 0));
            for (int i = 0; i < blurIterations; i++)
            {
                float iterationOffs = (i * 1.0f);
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffs, -blurSize * texelSize - iterationOffs, 0, 0));  // 降采样
                // Each iteration blits source to swap and back, so the finished result sits in
                // cameraRenderTexture, the texture the RawImage shows.
                Graphics.Blit(cameraRenderTexture, renderTexture, blurMaterial, 1);     // 垂直高斯
                Graphics.Blit(renderTexture, cameraRenderTexture, blurMaterial, 2);     // 水平高斯
            }
        }
        else
        {
            Debug.Log("BlurBackground blur(cameraRenderTexture) blurMaterial is null ");
        }
        cameraRenderTexture.filterMode = FilterMode.Bilinear;
    }

    bool IsSameCameraAndAbove(Canvas currCanvas, Canvas canvas)
    {
        // Also true when canvas is currCanvas itself, so this image's own canvas is included.
        return canvas.worldCamera == currCanvas.worldCamera && canvas.sortingOrder >= currCanvas.sortingOrder;
    }

    Camera GetTempCamera()
    {
        // Created once as a child of this object and kept disabled, so canvases pointed at it drop
        // out of the canvas camera's render.
        if (_copyedCamera == null)
        {
            GameObject cameraObject = new GameObject();
            _copyedCamera = cameraObject.AddComponent<Camera>();
            _copyedCamera.transform.SetParent(this.transform);
            _copyedCamera.enabled = false;
        }
        return _copyedCamera;
    }
    /// <summary>
    /// 渲染相机
    /// </summary>
    void RenderCanvasCamera()
    {
        UnityEngine.Canvas canvas = rawImage.canvas;
        Camera camera = canvas.worldCamera;
        canvasCache.Clear();
        Camera tempCamera = GetTempCamera();
        tempCamera.enabled = false;
        // All active canvases are searched on each call; those using the same camera with a
        // sorting order at or above this canvas are redirected, so the snapshot holds only what
        // lies beneath this image.
        Canvas[] canvass = UnityEngine.GameObject.FindObjectsOfType<Canvas>();
        foreach (UnityEngine.Canvas c in canvass)
        {
            if (IsSameCameraAndAbove(canvas, c))
            {
                canvasCache.Add(c);
                c.worldCamera = tempCamera;
            }
        }
        RenderCameraToTexture(camera);
        for (int i = 0, count = canvasCache.Count; i < count; i++)
        {
            // Every redirected canvas gets the original camera back.
            canvasCache[i].worldCamera = camera;
        }
    }
    /// <summary>
    /// Start update the blur texture
    /// </summary>
    /// <param name="duration">Update duration time</param>
    /// <param name="interval">Update per interval time</param>
    public void StartUpdateBlur(float duration, float interval)
    {
        // Any running update coroutine is stopped first so only one drives the flag.
        if (_updateBlurThread != null)
        {
            StopCoroutine(_updateBlurThread);
            _updateBlurThread = null;
        }

        _updateBlurThread = StartCoroutine(UpdateBlurThread(duration, interval));
    }

    protected void LateUpdate()
    {
        if (_updateFlag)
        {
            // Order matters: render the background, blur it in place, then map uvRect onto the
            // blurred texture.
            RenderCameras();
            Blur(texture);
            SetUV();
            _updateFlag = false;
        }
    }

    IEnumerator UpdateBlurThread(float duration, float interval)
    {
        float start = Time.realtimeSinceStartup;
        var waitEOF = new WaitForEndOfFrame();
        WaitForSeconds intervalDelay = null;
        // With no interval the delay stays null, and yielding null waits one frame.
        if (interval > 0f) intervalDelay = new WaitForSeconds(interval);

        // A duration of 0 or less loops until stopped; otherwise requests repeat until duration
        // seconds of real time have passed, with at least one request made.
        do
        {
            UpdateBlurLate();
            yield return intervalDelay;

        } while ((duration <= 0f) || ((start + duration) > Time.realtimeSinceStartup));

        // Only the swap buffer is freed; the main texture stays because the RawImage still
        // displays it.
        ReleaseSwapTexture();
    }

    void SetUV()
    {
        var uvRect = RectTransformToViewportSpace(transform as RectTransform, rawImage.canvas);
        rawImage.uvRect = uvRect;
        // Turns the RawImage on after a blurred frame exists if it was off.
        if (!rawImage.enabled) rawImage.enabled = true;
    }

    /// <summary>
    /// Shared static buffer, overwritten by every call of RectTransformToViewportSpace.
    /// </summary>
    static Vector3[] worldCornersCache = new Vector3[4];
    /// <summary>
    /// UI点转ViewPortPoint点
    /// </summary>
    /// <param name="uiElement"></param>
    /// <param name="canvas"></param>
    /// <returns></returns>
    public static Rect RectTransformToViewportSpace(RectTransform uiElement, Canvas canvas)
    {
        uiElement.GetWorldCorners(worldCornersCache);

        // With no canvas passed, the nearest parent canvas is used.
        if (!canvas) canvas = uiElement.GetComponentInParent<Canvas>();

        // Scale screenspace coord to viewport coord.
        if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
        {
            // On overlay canvases, world corners are screen pixels, so dividing by the screen size
            // yields viewport coordinates.
            for (int i = 0, count = worldCornersCache.Length; i < count; i++)
            {
                worldCornersCache[i].x /= Screen.width;
                worldCornersCache[i].y /= Screen.height;
            }
        }
        else
        {
            Camera camera = canvas.worldCamera;
            for (int i = 0, count = worldCornersCache.Length; i < count; i++)
            {
                //快速转换，由于我们不需要处理Z轴，可直接使用WorldToViewportPoint 函数
                worldCornersCache[i] = camera.WorldToViewportPoint(worldCornersCache[i]);
            }
        }

        // GetWorldCorners puts bottom-left at 0 and top-right at 2, so the rect spans those two; a
        // rect from (480, 270) to (1440, 810) on a 1920x1080 overlay screen becomes Rect(0.25,
        // 0.25, 0.5, 0.5).
        return new Rect(worldCornersCache[0].x, worldCornersCache[0].y, worldCornersCache[2].x - worldCornersCache[0].x, worldCornersCache[2].y - worldCornersCache[0].y);
    }
}
}
