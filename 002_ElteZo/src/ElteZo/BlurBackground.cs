/*
 * Captures the scene behind a UI RawImage into a texture and can blur it, so a panel can show a
 * frosted copy of what was on screen. Blur() picks the active cameras at or below the canvas
 * camera's depth and renders them in depth order into a temporary RenderTexture. It then runs
 * Blur(ref) over that texture with the shader loaded by Init, copies the result into a reusable
 * Texture2D and puts it on this object's RawImage. CaptureBg does the same capture without
 * blurring, while Blur1 renders only targetCameraObj and shows the RenderTexture directly. The
 * callback and argument stored by Blur(callback, param) are invoked again by later captures, and
 * Show and Hide swap visibility between this object and targetCameraObj.
 */
using UnityEngine.UI;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace ElteZo
{
    public class BlurBackground : MonoBehaviour
    {
        /// <summary>
        /// Used as a right shift on the screen size: 1 halves each side (1920x1080 becomes 960x540)
        /// and 5 divides each side by 32. The same value scales the blur offsets in Blur(ref).
        /// </summary>
        [Range(0, 5)]
        public int downsample = 1;

        /// <summary>
        /// Each iteration runs two shader passes. Init overwrites this with 4 unless customParam is
        /// set.
        /// </summary>
        [Range(1, 4)]
        public int blurIterations = 2;
        /// <summary>
        /// Callback run after a capture finishes; it receives the object that was passed to
        /// Blur(callback, param).
        /// </summary>
        public delegate void BlurComplete(System.Object obj);

        /// <summary>
        /// Camera object that Blur1 and Render draw from; Show deactivates it and Hide reactivates
        /// it.
        /// </summary>
        public GameObject targetCameraObj;
        //模糊完成回调
        private BlurComplete m_delegateBlurComplete;
        /// <summary>
        /// Argument handed back to m_delegateBlurComplete; it is kept with the callback until the
        /// next Blur(callback, param) call.
        /// </summary>
        System.Object m_param;
        //目标cameraRenderTexture
        private RenderTexture m_renderTexture;
        //用户自行控制采样和迭代参数
        public bool customParam;
        //采样模糊控制 [0,50]
        [Range(0f, 50f)] public float blurSize;
        //模糊シェーダー
        public Shader blurShader;
        //模糊マテリアル
        private Material m_blurMaterial;

        /// <summary>
        /// Texture the RawImage held before Blur1 replaced it; UnBlur puts it back.
        /// </summary>
        Texture backupTexture;

        /// <summary>
        /// Reused list of the cameras chosen for the current capture, cleared at the start of each
        /// capture.
        /// </summary>
        List<Camera> cameras = new List<Camera>();

        public bool isBlurred;

        /// <summary>
        /// CPU-side copy of the capture. It is created by the first Blur, CaptureBg or Blur1 call
        /// and reused afterwards, so whichever runs first fixes its size and format. OnDestroy
        /// destroys it.
        /// </summary>
        private Texture2D m_rawTexture;

        /// <summary>
        /// This is the component's own transform, so the RawImage that receives the result is the
        /// one on this object.
        /// </summary>
        private Transform m_tfTextureBlur
        {
            get { return transform; }
        }

        /// <summary>
        /// Built lazily from blurShader on first use and then cached, so assigning a different
        /// shader after the first blur does not change this material. While blurShader is null it
        /// returns null, and Blur(ref) skips its passes.
        /// </summary>
        protected Material blurMaterial
        {
            get
            {
                if (m_blurMaterial == null)
                {
                    if (blurShader == null)
                    {
                        //対象cameraにblurShaderはnullのケースがある。
                        Diagnostic.Log("blurShader == null");
                        return null;
                    }
                    m_blurMaterial = new Material(blurShader);
                    if (m_blurMaterial != null)
                    {
                        // HideAndDontSave keeps the runtime material out of the hierarchy and out
                        // of saved scenes.
                        m_blurMaterial.hideFlags = HideFlags.HideAndDontSave;
                    }
                    else
                    {
                        Diagnostic.Log("BlurBackground blurMaterial is null");
                    }
                }
                return m_blurMaterial;
            }
        }


        void Awake()
        {

        }

        public void GetCurRenderTexture()
        {
        }
        /// <summary>
        /// Must run before blurring unless blurShader was assigned in the inspector, because
        /// blurMaterial is built from it. Without customParam, blurSize 2 and 4 iterations replace
        /// the inspector values.
        /// </summary>
        public void Init()
        {
            if (customParam == false)
            {
                blurSize = 2;
                blurIterations = 4;
            }

            // Loads the YMMobileBlur shader synchronously from the shaders/based_shaders bundle
            // through the asset service. A null result is logged and still stored.
            var shader = Services.GetService<IAssetService>().LoadAssetSync<Shader>("shaders/based_shaders", "YMMobileBlur").GetAsset<Shader>();
            if (shader == null)
            {
                Diagnostic.Log("Init blurShader == null");
            }
            blurShader = shader;

        }

        /// <summary>
        /// Stores the callback and argument for this capture and later ones. It deactivates this
        /// object before rendering, so the RawImage showing the previous result is not drawn into
        /// the new capture. The object stays inactive until Show is called.
        /// </summary>
        public void Blur(BlurComplete blurCompleteCallBack, System.Object param)
        {
            m_delegateBlurComplete = blurCompleteCallBack;
            m_param = param;
            m_tfTextureBlur.gameObject.SetActive(false);
            Blur();
        }

        /// <summary>
        /// Restores the texture that Blur1 saved.
        /// </summary>
        void UnBlur()
        {
            RawImage tex = m_tfTextureBlur.gameObject.GetComponent<RawImage>();
            Texture t = tex.texture;
            tex.texture = backupTexture;
        }

        public void Blur()
        {
            // Sized from the screen shifted by downsample; for example, 1280x720 with downsample 1
            // gives 640x360.
            if (m_rawTexture == null)
            {
                m_rawTexture = new Texture2D(Screen.width >> downsample, Screen.height >> downsample, TextureFormat.ARGB32, false);
            }

            cameras.Clear();
            // Cameras are only collected when this object has a RawImage on a Screen Space -
            // Camera canvas that has a world camera. Otherwise the list stays empty and the
            // temporary texture is blurred without anything being rendered into it.
            RawImage img = gameObject.GetComponent<RawImage>();
            if (img != null)
            {
                Canvas canvas = img.canvas;
                if (canvas != null && canvas.renderMode == RenderMode.ScreenSpaceCamera)
                {
                    Camera canvasCamera = canvas.worldCamera;
                    if (canvasCamera != null)
                    {
                        for (int i = 0; i < Camera.allCamerasCount; i++)
                        {
                            // A camera qualifies when its GameObject is active, its depth is not
                            // above the canvas camera's, and it renders to the screen rather than
                            // to its own target texture. The canvas camera passes the depth test
                            // itself, so the UI is part of the capture.
                            if (Camera.allCameras[i].gameObject.activeSelf &&
                                canvasCamera.depth >= Camera.allCameras[i].depth &&
                                Camera.allCameras[i].targetTexture == null)
                            {
                                cameras.Add(Camera.allCameras[i]);
                            }
                        }
                    }
                }
            }
            // Ascending depth reproduces the on-screen draw order, so later cameras draw over
            // earlier ones in the shared texture.
            cameras.Sort((Camera a, Camera b) =>
            {
                return a.depth.CompareTo(b.depth);
            });
            // The 24-bit depth buffer lets each camera depth-test while rendering into the
            // texture.
            m_renderTexture = RenderTexture.GetTemporary(m_rawTexture.width, m_rawTexture.height, 24);

            if (m_renderTexture != null)
            {
                for (int i = 0; i < cameras.Count; i++)
                {
                    if (m_renderTexture != null)
                    {
                        Rect rect = cameras[i].rect;
                        // Forces a full viewport so a camera with a partial rect still fills the
                        // whole texture. The original rect is restored right after rendering.
                        cameras[i].rect = new Rect(0, 0, 1, 1);
                        cameras[i].targetTexture = m_renderTexture;
                        cameras[i].Render();
                        // Clearing targetTexture right away sends the camera back to on-screen
                        // rendering.
                        cameras[i].targetTexture = null;
                        cameras[i].rect = rect;
                    }
                }
                // Blur(ref) releases the texture passed in and leaves m_renderTexture pointing at
                // the final blurred temporary.
                Blur(ref m_renderTexture);

                RawImage textureblur = m_tfTextureBlur.gameObject.GetComponent<RawImage>();
                // The callback runs before the pixels are read back, but still inside this call,
                // so the RawImage holds the new texture by the time Blur() returns.
                if (m_delegateBlurComplete != null)
                {
                    m_delegateBlurComplete(m_param);
                }
                // ReadPixels copies from the active RenderTexture into m_rawTexture starting at
                // (0,0). Apply then uploads the change so the RawImage can display it.
                RenderTexture.active = m_renderTexture;
                m_rawTexture.ReadPixels(new Rect(0, 0, m_rawTexture.width, m_rawTexture.height), 0, 0);
                m_rawTexture.Apply();
                textureblur.texture = m_rawTexture;

                RenderTexture.active = null;
                // Releasing the temporary and nulling the field means Render and OnDestroy never
                // touch a texture that was already returned.
                RenderTexture.ReleaseTemporary(m_renderTexture);
                m_renderTexture = null;
            }
            else
            {
                Diagnostic.Error("null m_renderTexture");
            }

        }
        //截图不做blur
        public void CaptureBg()
        {
            // Full screen resolution and RGB24 are used only when no texture exists yet. After a
            // Blur call, the existing downsampled ARGB32 texture is reused instead.
            if (m_rawTexture == null)
            {
                m_rawTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            }

            cameras.Clear();
            RawImage img = gameObject.GetComponent<RawImage>();
            if (img != null)
            {
                Canvas canvas = img.canvas;
                if (canvas != null && canvas.renderMode == RenderMode.ScreenSpaceCamera)
                {
                    Camera canvasCamera = canvas.worldCamera;
                    if (canvasCamera != null)
                    {
                        for (int i = 0; i < Camera.allCamerasCount; i++)
                        {
                            if (Camera.allCameras[i].gameObject.activeSelf &&
                                canvasCamera.depth >= Camera.allCameras[i].depth &&
                                Camera.allCameras[i].targetTexture == null)
                            {
                                cameras.Add(Camera.allCameras[i]);
                            }
                        }
                    }
                }
            }
            cameras.Sort((Camera a, Camera b) =>
            {
                return a.depth.CompareTo(b.depth);
            });
            // Same camera selection and render as Blur(), but without the blur step, so the pixels
            // read back are the plain frame.
            m_renderTexture = RenderTexture.GetTemporary(m_rawTexture.width, m_rawTexture.height, 24);

            if (m_renderTexture != null)
            {
                for (int i = 0; i < cameras.Count; i++)
                {
                    if (m_renderTexture != null)
                    {
                        Rect rect = cameras[i].rect;
                        cameras[i].rect = new Rect(0, 0, 1, 1);
                        cameras[i].targetTexture = m_renderTexture;
                        cameras[i].Render();
                        cameras[i].targetTexture = null;
                        cameras[i].rect = rect;
                    }
                }

                RawImage textureblur = m_tfTextureBlur.gameObject.GetComponent<RawImage>();
                if (m_delegateBlurComplete != null)
                {
                    m_delegateBlurComplete(m_param);
                }
                RenderTexture.active = m_renderTexture;
                m_rawTexture.ReadPixels(new Rect(0, 0, m_rawTexture.width, m_rawTexture.height), 0, 0);
                m_rawTexture.Apply();
                textureblur.texture = m_rawTexture;

                RenderTexture.active = null;
                RenderTexture.ReleaseTemporary(m_renderTexture);
                m_renderTexture = null;
            }

        }

        /// <summary>
        /// Renders only the camera on targetCameraObj, blurs the result and shows the RenderTexture
        /// itself on the RawImage, skipping the copy into m_rawTexture. The final temporary stays
        /// in m_renderTexture, so Render can draw into it again and OnDestroy releases it.
        /// </summary>
        public void Blur1()
        {
            if (m_rawTexture == null)
            {
                m_rawTexture = new Texture2D(Screen.width >> downsample, Screen.height >> downsample, TextureFormat.ARGB32, false);
            }
            // Reuses the texture left by an earlier Blur1 call; Blur() and CaptureBg null the
            // field after releasing their own.
            if (m_renderTexture == null)
            {
                m_renderTexture = RenderTexture.GetTemporary(m_rawTexture.width, m_rawTexture.height, 24);
            }
            // Requires targetCameraObj to be assigned; only its Camera component is checked for
            // null.
            Camera camera = targetCameraObj.GetComponent<Camera>();
            if (camera != null && m_renderTexture != null)
            {
                RenderTexture.active = m_renderTexture;

                camera.targetTexture = m_renderTexture;
                camera.Render();
                camera.targetTexture = null;
            }
            RenderTexture.active = null;

            if (m_renderTexture != null)
            {
                Blur(ref m_renderTexture);

                RawImage textureblur = m_tfTextureBlur.gameObject.GetComponent<RawImage>();
                // Saved so UnBlur can restore the original texture.
                backupTexture = textureblur.texture;
                textureblur.texture = m_renderTexture;
                if (m_delegateBlurComplete != null)
                {
                    m_delegateBlurComplete(m_param);
                }
            }

        }

        /// <summary>
        /// Re-renders targetCameraObj into the current m_renderTexture without blurring. It only
        /// does anything while a texture is held, which after Blur1 is the blurred result on
        /// display.
        /// </summary>
        public void Render()
        {
            if (targetCameraObj != null)
            {
                Camera camera = targetCameraObj.GetComponent<Camera>();
                if (camera != null && m_renderTexture != null)
                {
                    camera.targetTexture = m_renderTexture;
                    camera.Render();
                    camera.targetTexture = null;
                }
            }
        }


        /// <summary>
        /// Ping-pong blur: each iteration blits through shader pass 1 and then pass 2, each time
        /// into a fresh temporary, and releases the previous texture. Because the texture passed in
        /// gets released and replaced, it is taken by ref so the caller's variable ends up pointing
        /// at the final texture.
        /// </summary>
        public void Blur(ref RenderTexture cameraRenderTexture)
        {
            // widthMod is 1 / 2^downsample, for example 0.5 for downsample 1, so the offsets
            // shrink along with the downsampled resolution.
            float widthMod = 1.0f / (1.0f * (1 << downsample));
            if (blurMaterial != null)
            {
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * widthMod, -blurSize * widthMod, 0.0f, 0.0f));

                for (int i = 0; i < blurIterations; i++)
                {
                    float iterationOffs = (i * 1.0f);
                    // The spread grows by one per iteration. With blurSize 2 and downsample 1, the
                    // x value of _Parameter runs 1, 2, 3, 4 over four iterations, and y takes
                    // their negatives.
                    blurMaterial.SetVector("_Parameter", new Vector4(blurSize * widthMod + iterationOffs, -blurSize * widthMod - iterationOffs, 0.0f, 0.0f));

                    RenderTexture rt = null;
                    // A failed GetTemporary is logged instead of being thrown to the caller.
                    try
                    {
                        rt = RenderTexture.GetTemporary(cameraRenderTexture.width, cameraRenderTexture.height);
                    }
                    catch (Exception ex)
                    {
                        Diagnostic.Error(ex.Message);
                    }

                    if (rt != null)
                    {
                        Graphics.Blit(cameraRenderTexture, rt, blurMaterial, 1);
                        RenderTexture.ReleaseTemporary(cameraRenderTexture);

                        cameraRenderTexture = rt;
                    }

                    try
                    {
                        rt = RenderTexture.GetTemporary(cameraRenderTexture.width, cameraRenderTexture.height);
                    }
                    catch (Exception ex)
                    {
                        Diagnostic.Error(ex.Message);
                    }
                    if (rt != null)
                    {
                        Graphics.Blit(cameraRenderTexture, rt, blurMaterial, 2);
                        RenderTexture.ReleaseTemporary(cameraRenderTexture);

                        cameraRenderTexture = rt;
                    }
                }
            }
            else
            {
                Diagnostic.Log("BlurBackground blur(cameraRenderTexture) blurMaterial is null ");
            }

            // Bilinear filtering smooths the texture when it is stretched; it is set whether or
            // not any pass ran.
            cameraRenderTexture.filterMode = FilterMode.Bilinear;
        }

        /// <summary>
        /// Reactivates this object, which Blur(callback, param) deactivated, to display the result.
        /// It also hides the target camera object so that camera stops rendering while the blurred
        /// image covers the screen.
        /// </summary>
        public void Show()
        {
            m_tfTextureBlur.gameObject.SetActive(true);
            GameObject targetCameraRoot = targetCameraObj;
            if (targetCameraRoot != null)
                targetCameraRoot.SetActive(false);
        }

        /// <summary>
        /// Reverses Show: hides this object and reactivates the target camera object.
        /// </summary>
        public void Hide()
        {
            gameObject.SetActive(false);
            GameObject targetCameraRoot = targetCameraObj;
            if (targetCameraRoot != null)
                targetCameraRoot.SetActive(true);
        }

        /// <summary>
        /// Frees the temporary render texture still held after Blur1 and destroys the CPU-side
        /// texture.
        /// </summary>
        void OnDestroy()
        {
            if (m_renderTexture != null)
            {
                try
                {
                    RenderTexture.ReleaseTemporary(m_renderTexture);
                    m_renderTexture = null;
                }
                catch (Exception e)
                {
                    Debug.Log("Eror RenderTexture.ReleaseTemporary(m_renderTexture) " + e.ToString());
                }
            }
            if (m_rawTexture != null)
            {
                UnityEngine.Object.Destroy(m_rawTexture);
            }
        }
    }
}
