/*
 * Renders the camera into an offscreen float texture, then composites it to a destination with
 * bloom, tone mapping, saturation and contrast in one shader material. Before each render, a
 * hidden copy of the camera draws only the "Distort" layer into a small temporary texture, which
 * the material reads as _DistortTex. PostProcess builds a quarter-size bloom chain with
 * ping-ponged temporary textures and ends with a full-screen blit through pass 0. The companion
 * PostProcessChainInternal component calls PostProcess with a null destination, so the result goes
 * to the screen. Owned textures, the material and the helper camera are destroyed in OnDisable and
 * rebuilt on demand.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class PostProcessChain : MonoBehaviour
{
    public Shader postProcessingShader;
    private Material postProcessingMaterial;

    private PostProcessChainInternal _cameraInternal;
    private Camera _cameraSelf;

    private RenderTexture _originRenderTexture;
    private int _height;
    private int _width;
    private GameObject distortCameraGameObject;
    private Camera distortCamera;
    private RenderTexture distortRT;

    public bool fastBloom = true;
    [Range(0.0f, 1.5f)]
    public float bloomThreshhold = 1.002f;
    [Range(0.0f, 2.5f)]
    public float bloomIntensity = 1.17f;
    [Range(0.25f, 5.5f)]
    public float bloomBlurSize = 3.18f;
    [Range(1, 4)]
    public int bloomBlurIterations = 3;
    private RenderTexture bloomRT0;
    /// <summary>
    /// Bloom works at 1/divider of the source size per axis. Example: 1920x1080 gives a 480x270
    /// bloom texture.
    /// </summary>
    private const int divider = 4;
    private const float widthMod = 0.5f;

    public bool toneMapping = true;
    [Range(0.1f, 10.0f)]
    public float toneMappingExposure = 1.32f;

    [Range(0.0f, 1.5f)]
    public float saturationAmount = 1.0f;

    [Range(0.0f, 1.0f)]
    public float satRed = 0.804f;
    [Range(0.0f, 1.0f)]
    public float satGreen = 0.804f;
    [Range(0.0f, 1.0f)]
    public float satBlue = 0.804f;

    [Range(0.0f, 1.5f)]
    public float contrastAmount = 1.0f;

    [Range(0.0f, 1.0f)]
    public float conRed = 0.929f;
    [Range(0.0f, 1.0f)]
    public float conGreen = 0.929f;
    [Range(0.0f, 1.0f)]
    public float conBlue = 0.929f;

    public Texture coverTex;

    void Start()
    {

        _cameraSelf = GetComponent<Camera>();
        if (postProcessingShader == null)
        {
            postProcessingShader = Shader.Find("Hidden/PostProcessChain");
            if (postProcessingShader == null)
            {
                LOGHelper.LogError("[CameraHelper] You should attach Hidden/CameraHelper.shader");
            }
        }
        // HideAndDontSave keeps the runtime material out of the scene and stops scene unloads from
        // destroying it, so OnDisable destroys it explicitly.
        this.postProcessingMaterial = new Material(postProcessingShader);
        postProcessingMaterial.hideFlags = HideFlags.HideAndDontSave;

        CreateRenderTexture();
    }

    void OnDisable()
    {
        // Everything created here is freed in this method. Update recreates the material and the
        // render texture if the component runs again.
        if (_originRenderTexture != null)
        {
            DestroyImmediate(_originRenderTexture);
            _originRenderTexture = null;
        }

        if (postProcessingMaterial != null)
        {
            DestroyImmediate(postProcessingMaterial);
            postProcessingMaterial = null;
        }
        if (this.bloomRT0 != null)
        {
            UnityEngine.Object.DestroyImmediate(this.bloomRT0);
            this.bloomRT0 = null;
        }
        if (distortCameraGameObject != null)
        {
            DestroyImmediate(distortCameraGameObject);
        }
    }

    void OnPreRender()
    {
        // Each frame releases the previous distort texture before taking a new temporary one, so
        // only one is held between frames.
        if (distortRT != null)
        {
            RenderTexture.ReleaseTemporary(distortRT);
            distortRT = null;
        }
        distortRT = UnityEngine.RenderTexture.GetTemporary(400, 236, 16);

        if (postProcessingMaterial != null)
        {
            postProcessingMaterial.SetTexture("_DistortTex", distortRT);
        }

        if (distortCameraGameObject == null)
        {
            distortCameraGameObject = new GameObject("ShaderCamera", new System.Type[]{
                typeof(Camera)
            });
            // The helper camera stays disabled and renders only through the explicit Render call
            // below.
            distortCameraGameObject.GetComponent<Camera>().enabled = false;
            distortCameraGameObject.hideFlags = HideFlags.HideAndDontSave;

            distortCamera = distortCameraGameObject.GetComponent<Camera>();
        }

        if (distortCamera != null)
        {
            // CopyFrom matches the main camera's view. The settings that follow override its clear
            // and culling so that only Distort-layer objects are drawn over transparent black.
            distortCamera.CopyFrom(_cameraSelf);
            distortCamera.allowHDR = false;
            distortCamera.backgroundColor = new Color(0f, 0f, 0f, 0.0f);
            distortCamera.clearFlags = CameraClearFlags.SolidColor;
            distortCamera.cullingMask = 1 << LayerMask.NameToLayer("Distort");
            distortCamera.targetTexture = distortRT;
            distortCamera.Render();
        }
    }

    void Update()
    {
        if (postProcessingMaterial == null)
        {
            postProcessingMaterial = new Material(postProcessingShader);
            postProcessingMaterial.hideFlags = HideFlags.HideAndDontSave;
        }

        // Once the texture exists, getTargetWidth and getTargetHeight report its own size, so in
        // practice this rebuilds only when _originRenderTexture is null, as after OnDisable.
        if (_originRenderTexture == null || _width != getTargetWidth() || _height != getTargetHeight())
        {
            CreateRenderTexture();
        }
    }

    private void CreateRenderTexture()
    {

        RenderTextureFormat format = RenderTextureFormat.ARGBFloat;

        this._width = getTargetWidth();
        this._height = getTargetHeight();

        // Create the buffer we will render into; exclude the GUI.
        if (_originRenderTexture == null)
        {
            // Uses 24-bit depth and an ARGBFloat format, so values above 1 survive for bloom
            // thresholding and tone mapping. A stale bloomRT0 is dropped so PostProcess recreates
            // it against this texture.
            _originRenderTexture = new RenderTexture(this._width, this._height, 24, format);
            _originRenderTexture.useMipMap = false;
            _originRenderTexture.filterMode = FilterMode.Bilinear;
            _originRenderTexture.anisoLevel = 1;
            _originRenderTexture.hideFlags = HideFlags.HideAndDontSave;
            _originRenderTexture.Create();

            // bloom rt
            if (bloomRT0)
            {
                UnityEngine.Object.DestroyImmediate(bloomRT0);
                bloomRT0 = null;
            }
        }

        // Outside play mode the texture is prepared but never assigned as the camera target.
        if (!UnityEngine.Application.isPlaying)
        {
            return;
        }

        _cameraSelf.targetTexture = _originRenderTexture;
    }

    /// <summary>
    /// Falls back to the screen size only before the offscreen texture exists.
    /// </summary>
    private int getTargetWidth()
    {
        if (_originRenderTexture == null)
        {
            return UnityEngine.Screen.width;
        }
        return _originRenderTexture.width;
    }

    private int getTargetHeight()
    {
        if (_originRenderTexture == null)
        {
            return UnityEngine.Screen.height;
        }
        return _originRenderTexture.height;
    }

    public void PostProcess(RenderTexture dest)
    {
        RenderTexture bloomBuffer = null;

        if (_originRenderTexture == null)
        {
            LOGHelper.LogError("renderTexture == null");
            return;
        }

        // Each vector packs the per-channel weights in xyz and the overall amount in w.
        postProcessingMaterial.SetVector("_saturationAmount", new Vector4(satRed, satGreen, satBlue, saturationAmount));
        postProcessingMaterial.SetVector("_contrastAmount", new Vector4(conRed, conGreen, conBlue, contrastAmount));

        if (fastBloom)
        {
            int rtW = _originRenderTexture.width / divider;
            int rtH = _originRenderTexture.height / divider;

            postProcessingMaterial.SetTexture("_MainTex", _originRenderTexture);
            postProcessingMaterial.SetTexture("_CoverTex", coverTex);
            postProcessingMaterial.SetVector("_MainTex_TexelSize", new Vector4(1.0f / _originRenderTexture.width, 1.0f / _originRenderTexture.height, 0f, 0f));
            // _bloomParameter holds the blur offset in x, the threshold in z and the intensity in
            // w.
            postProcessingMaterial.SetVector("_bloomParameter", new Vector4(bloomBlurSize * widthMod, 0.0f, bloomThreshhold, bloomIntensity));

            // Example: resizing the source from 1920x1080 to 1280x720 changes the bloom size to
            // 320x180, so the old bloomRT0 is destroyed and rebuilt.
            if (bloomRT0 != null)
            {
                if (bloomRT0.width != rtW || bloomRT0.height != rtH)
                {
                    UnityEngine.Object.DestroyImmediate(bloomRT0);
                    bloomRT0 = null;
                }
            }

            if (bloomRT0 == null)
            {
                bloomRT0 = new RenderTexture(rtW, rtH, 0, _originRenderTexture.format);
                bloomRT0.useMipMap = false;
                bloomRT0.filterMode = FilterMode.Bilinear;
                bloomRT0.anisoLevel = 1;
                bloomRT0.hideFlags = HideFlags.HideAndDontSave;

                LOGHelper.Log("[PostProcessChain] bloomRT0 created @" + bloomRT0.width + "x" + bloomRT0.height);
            }

            bloomRT0.DiscardContents();
            // Pass 1 downsamples the source into the quarter-size bloomRT0.
            Graphics.Blit(_originRenderTexture, bloomRT0, postProcessingMaterial, 1);

            // Runs twice per iteration, alternating passes 2 and 3, and the offset grows by
            // widthMod each step. Example: size 3.18 gives offsets 1.59, 2.09, 2.59 and so on.
            // Each step blits into a fresh temporary texture and releases the previous one, so
            // exactly one temporary remains at the end.
            for (int i = 0; i < bloomBlurIterations * 2; i++)
            {
                postProcessingMaterial.SetVector("_bloomParameter", new Vector4(bloomBlurSize * widthMod + i * widthMod * 1.0f, 0.0f, bloomThreshhold, bloomIntensity));

                if (bloomBuffer == null)
                {
                    bloomBuffer = RenderTexture.GetTemporary(rtW, rtH, 0, _originRenderTexture.format);
                    Graphics.Blit(bloomRT0, bloomBuffer, postProcessingMaterial, (i % 2 == 0) ? 2 : 3);
                }
                else
                {
                    RenderTexture tempRT = RenderTexture.GetTemporary(rtW, rtH, 0, _originRenderTexture.format);
                    Graphics.Blit(bloomBuffer, tempRT, postProcessingMaterial, (i % 2 == 0) ? 2 : 3);
                    RenderTexture.ReleaseTemporary(bloomBuffer);
                    bloomBuffer = tempRT;
                }
            }

            // The last blurred temporary stays bound until after the final blit, then is released
            // below.
            postProcessingMaterial.SetTexture("_BloomTex", bloomBuffer);
            // Each keyword pair is switched together, so one shader variant per feature is
            // selected.
            postProcessingMaterial.DisableKeyword("BLOOM_OFF");
            postProcessingMaterial.EnableKeyword("BLOOM_ON");
        }
        else
        {
            postProcessingMaterial.EnableKeyword("BLOOM_OFF");
            postProcessingMaterial.DisableKeyword("BLOOM_ON");
        }
        if (toneMapping == true)
        {
            postProcessingMaterial.SetFloat("_ExposureAdjustment", toneMappingExposure);
            postProcessingMaterial.DisableKeyword("TONEMAPPING_OFF");
            postProcessingMaterial.EnableKeyword("TONEMAPPING_PHOTOGRAPHIC");
        }
        else
        {
            postProcessingMaterial.EnableKeyword("TONEMAPPING_OFF");
            postProcessingMaterial.DisableKeyword("TONEMAPPING_PHOTOGRAPHIC");
        }
        // Fog is always forced off here.
        postProcessingMaterial.EnableKeyword("FOG_OFF");
        postProcessingMaterial.DisableKeyword("FOG_ON");
        // Pass 0 combines the source, bloom, distort and cover textures. A null dest makes
        // Graphics.Blit draw to the screen.
        Graphics.Blit(_originRenderTexture, dest, postProcessingMaterial, 0);

        if (fastBloom)
        {
            RenderTexture.ReleaseTemporary(bloomBuffer);
        }
    }
}

/// <summary>
/// Attached to a camera, so OnPreRender fires before that camera renders and the composited image
/// is drawn to the screen first.
/// </summary>
public class PostProcessChainInternal : MonoBehaviour
{
    private PostProcessChain ppc;

    void Start()
    {
        // Prefers the main camera's PostProcessChain and otherwise looks up the object named
        // "Camera_Battle_main".
        Camera camera = UnityEngine.Camera.main;

        if (camera)
        {
            ppc = camera.GetComponent<PostProcessChain>();
        }
        else
        {
            ppc = GameObject.Find("Camera_Battle_main").GetComponent<PostProcessChain>();
        }
    }

    void OnPreRender()
    {
        if (ppc != null)
        {
            ppc.PostProcess(null);
        }
    }

}
