/*
 * Static helpers that create, place and refresh one shared blurred backdrop behind a stack of
 * pop-up layouts owned by a PopManager. LoadBlurPrefab loads the backdrop prefab, parents it under
 * PopRoot behind every pop-up and stores it on the manager, inactive. CreateBlurMask and
 * RemoveBlurMask fake-hide the layouts that must stay out of the capture and fake-show those
 * beneath. They optionally show the current stage through the manager's delegates, regenerate the
 * blur and move the backdrop just below the target layout in sibling order and z, then restore
 * each touched layout's earlier fake-hide state. ComBornBg and the Generate methods capture a
 * blurred or unblurred image on demand.
 */
using FramePlugins;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ElteZo.Item;

namespace ElteZo.Item
{
    public class BlurBackGroundUtil
    {

        /// <summary>
        /// Runs right after Retain; when the count then exceeds 1, a single reference is released,
        /// undoing that Retain.
        /// </summary>
        static void HandBlurAssetRef(LoadedAsset asset)
        {
            //模糊背景的资源基础AssetRef为1，在此释放，避免其他界面创建模糊背景时基础AssetRef依旧为1造成不释放
            if (asset.RefCount > 1)
            {
                ExtendRefCounter.Release(asset);
            }
        }

        public static void LoadBlurPrefab(PopManager panelManeger)
        {

            // The callback does nothing if the loaded object or the manager is null. Sibling index
            // 0 puts the backdrop behind every pop-up under PopRoot, and it stays inactive until a
            // mask method shows it.
            var asset = Services.GetService<IAssetService>().LoadAsset<GameObject>("prefab/ui/common/blurbg", "blur_bg", (dialogGo, resPath) =>
           {
               if (dialogGo != null && panelManeger != null)
               {
                   panelManeger._blurBG = UnityEngine.Object.Instantiate(dialogGo);
                   panelManeger._blurBG.transform.SetParent(panelManeger.PopRoot, false);
                   RENTANIX.RENTANIXTool.SetLayer(panelManeger._blurBG, panelManeger.PopRoot);
                   panelManeger._blurBG.transform.SetSiblingIndex(0);

                   ValnoTor cameraManager = Services.GetService<ValnoTor>();

                   panelManeger.blur = panelManeger._blurBG.GetComponent<BlurBackground>();
                   if (panelManeger.blur == null)
                   {
                       panelManeger.blur = panelManeger._blurBG.AddComponent<BlurBackground>();
                   }
                   panelManeger.blur.Init();
                   panelManeger._blurBG.SetActive(false);

                   // The capture camera is only assigned when the camera service and its
                   // controller both exist; otherwise targetCameraObj is not set here.
                   if (cameraManager != null && cameraManager.CameraController != null)
                   {
                       panelManeger.blur.targetCameraObj = cameraManager.CameraController.Cam.gameObject;
                   }
               }
           }, false);
            if (asset != null)
            {
                ExtendRefCounter.Retain(asset);
                HandBlurAssetRef(asset);
            }
        }



        /// <summary>
        /// Shows the backdrop under popLayout. Nothing happens unless the backdrop sits at or below
        /// that layout in sibling order, or is inactive, so a backdrop already placed above it is
        /// left alone. With a BlurBackground the image is rebuilt from a fresh capture with a 0.6
        /// grey tint; without one the RawImage becomes a black mask whose alpha is the layout's
        /// AlphaMask.
        /// </summary>
        public static void CreateBlurMask(GameObject blurBG, List<PopLayout> popPanelList, PopLayout popLayout, PopManager panelManeger)
        {


            if (blurBG != null)
            {
                if (popLayout != null && popLayout.layout_GameObject != null)
                {
                    int curpopLayoutIndex = popLayout.layout_GameObject.transform.GetSiblingIndex();
                    if (blurBG.transform.GetSiblingIndex() <= curpopLayoutIndex || !blurBG.activeSelf)
                    {
                        RawImage tmpImg = blurBG.GetComponent<RawImage>();
                        BlurBackground blur = blurBG.GetComponent<BlurBackground>();

                        if (tmpImg != null)
                        {
                            // The grey tint darkens the blurred capture; the black mask colour
                            // below replaces it when there is no BlurBackground.
                            tmpImg.color = new Color(0.6f, 0.6f, 0.6f, 1);
                        }

                        if (blur != null)
                        {
                            // Hidden during the capture so the backdrop does not appear in its own
                            // blurred image.
                            blurBG.SetActive(false);
                            // Holds each touched layout's isFakeHide value before it is changed,
                            // so the loop after the capture can put it back; a layout is recorded
                            // only once.
                            Dictionary<PopLayout, bool> state = new Dictionary<PopLayout, bool>();
                            if (popPanelList != null && popPanelList.Contains(popLayout))
                            {
                                var curIndex = popPanelList.IndexOf(popLayout);
                                // From the top of the list down to popLayout itself, layouts are
                                // fake-hidden so they are left out of the capture; those below
                                // popLayout are fake-shown so they appear blurred. Example: with 4
                                // layouts and popLayout at index 2, indices 3 and 2 are hidden and
                                // 1 and 0 are shown.
                                for (int i = popPanelList.Count - 1; i >= curIndex; i--)
                                {
                                    if (popPanelList[i] != null && popPanelList[i].layout_GameObject != null)
                                    {
                                        state.Add(popPanelList[i], popPanelList[i].isFakeHide);
                                        popPanelList[i].OnFakeHide();
                                    }
                                }
                                for (int i = curIndex - 1; i >= 0; i--)
                                {
                                    if (popPanelList[i] != null && popPanelList[i].layout_GameObject != null)
                                    {
                                        if (!state.ContainsKey(popPanelList[i]))
                                        {
                                            state.Add(popPanelList[i], popPanelList[i].isFakeHide);
                                        }
                                        popPanelList[i].OnFakeShow();
                                    }
                                }
                            }

                            // The current stage is shown for the capture only while it is hidden;
                            // the matching hide call after the restore loop puts it back.
                            if (panelManeger.ShowCurStageDelegate != null && !panelManeger._curStageShowState)
                            {
                                panelManeger.ShowCurStageDelegate();
                            }

                            GenerateBlurBG(blur);

                            if (popPanelList.Count() > 0)
                            {

                                // Puts the backdrop directly below popLayout. If the backdrop is
                                // above, taking the layout's index pushes the layout up by one:
                                // backdrop 5 and layout 2 become 2 and 3. If it is below, removing
                                // it shifts the layout down, so index minus one is the slot just
                                // before it: backdrop 0 and layout 3 become 2 and 3.
                                int bgLayoutIndex = popLayout.layout_GameObject.transform.GetSiblingIndex();
                                {
                                    if (blurBG.transform.GetSiblingIndex() > bgLayoutIndex)
                                    {
                                        blurBG.transform.SetSiblingIndex(popLayout.layout_GameObject.transform.GetSiblingIndex());
                                    }
                                    else
                                    {
                                        //如果blurbg的index小于当前popLayout，需进行一步操作，否则后续撞到delete的主界面时，bg会显示在主界面上级，导致被推出屏幕的界面没有被模糊
                                        blurBG.transform.SetSiblingIndex(popLayout.layout_GameObject.transform.GetSiblingIndex() - 1);
                                    }
                                    // The backdrop's z becomes the layout's z plus 0.1; with
                                    // DepthLayout's negative spacing per sibling index, a larger z
                                    // places it behind the layout.
                                    float Zvalue = popLayout.layout_GameObject.GetComponent<RectTransform>().anchoredPosition3D.z + 0.1f;
                                    Vector3 v3Pos = blurBG.GetComponent<RectTransform>().anchoredPosition3D;
                                    blurBG.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(v3Pos.x, v3Pos.y, Zvalue);
                                }
                            }

                            // Puts every recorded layout back to the fake-hide state it had before
                            // the capture.
                            foreach (KeyValuePair<PopLayout, bool> item in state)
                            {
                                if (item.Key != null && item.Key.layout_GameObject != null)
                                {
                                    if (!item.Value)
                                    {
                                        item.Key.OnFakeShow();
                                    }
                                    else
                                    {
                                        item.Key.OnFakeHide();
                                    }
                                }
                            }

                            if (panelManeger.HideCurStageDelegate != null && !panelManeger._curStageShowState)
                            {
                                panelManeger.HideCurStageDelegate();
                            }

                        }
                        else if (tmpImg != null)
                        {
                            tmpImg.color = new Color(0, 0, 0, popLayout.AlphaMask);
                        }


                        // Activated on both the blur and the mask branch.
                        blurBG.SetActive(true);
                    }
                }
                else
                {
                    Diagnostic.Log("BlurBackGroundUtil:CreateBlurMask  popLayout is null");
                }
            }
            else
            {
                Diagnostic.Log("BlurBackGroundUtil:CreateBlurMask  blurBG is null");
            }
        }


        /// <summary>
        /// Rebuilds or clears the backdrop after the stack changes. An empty list only clears the
        /// texture. Otherwise the list is scanned from the top for the highest layout with
        /// isBlurBackGround; if none is found the backdrop stays hidden. For the found index, that
        /// layout and all above it are fake-hidden and all below are fake-shown. Then the blur is
        /// regenerated, the backdrop is moved below that layout, and the recorded states are
        /// restored.
        /// </summary>
        public static void RemoveBlurMask(GameObject blurBG, List<PopLayout> popPanelList, PopManager panelManeger)
        {
            if (blurBG != null)
            {
                BlurBackground blur = blurBG.GetComponent<BlurBackground>();
                // Hidden first; it is reactivated only when a layout that wants a blur is found.
                blurBG.SetActive(false);

                if (popPanelList != null && popPanelList.Count == 0)
                {
                    RawImage tmpImg = blurBG.GetComponent<RawImage>();
                    if (tmpImg != null)
                    {
                        tmpImg.texture = null;
                    }
                }

                if (popPanelList != null && popPanelList.Count > 0 && blur != null)
                {
                    Dictionary<PopLayout, bool> state = new Dictionary<PopLayout, bool>();
                    // The break after the first match means only the topmost blurring layout
                    // decides what is captured and where the backdrop goes.
                    for (int i = popPanelList.Count - 1; i >= 0; i--)
                    {


                        if (popPanelList[i] != null && popPanelList[i].layout_GameObject != null && popPanelList[i].isBlurBackGround)
                        {
                            // Hides layout i and everything above it, so only lower layouts reach
                            // the capture.
                            for (int j = popPanelList.Count - 1; j >= i; j--)
                            {
                                if (!state.ContainsKey(popPanelList[j]))
                                {
                                    state.Add(popPanelList[j], popPanelList[j].isFakeHide);
                                }
                                popPanelList[j].OnFakeHide();
                            }




                            // Drops the old texture before the new capture.
                            RawImage tmpImg = blurBG.GetComponent<RawImage>();
                            if (tmpImg != null)
                            {
                                tmpImg.texture = null;
                            }

                            if (panelManeger.ShowCurStageDelegate != null && !panelManeger._curStageShowState)
                            {
                                panelManeger.ShowCurStageDelegate();
                            }


                            // Layouts below the found index are fake-shown so they appear in the
                            // blurred image.
                            int showpanelListCount = i - 1;

                            while (showpanelListCount >= 0)
                            {
                                if (popPanelList[showpanelListCount] != null && popPanelList[showpanelListCount].layout_GameObject != null)
                                {
                                    state.Add(popPanelList[showpanelListCount], popPanelList[showpanelListCount].isFakeHide);
                                    popPanelList[showpanelListCount].OnFakeShow();
                                }
                                showpanelListCount--;
                            }

                            GenerateBlurBG(blur);
                            blurBG.SetActive(true);

                            int bgLayoutIndex = popPanelList[i].layout_GameObject.transform.GetSiblingIndex();
                            {

                                // Unlike CreateBlurMask, the backdrop is only moved when it sits
                                // above the layout; a backdrop already lower keeps its index.
                                if (blurBG.transform.GetSiblingIndex() > bgLayoutIndex)
                                {
                                    blurBG.transform.SetSiblingIndex(popPanelList[i].layout_GameObject.transform.GetSiblingIndex());
                                }

                                float Zvalue = popPanelList[i].layout_GameObject.GetComponent<RectTransform>().anchoredPosition3D.z + 0.1f;
                                Vector3 v3Pos = blurBG.GetComponent<RectTransform>().anchoredPosition3D;
                                blurBG.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(v3Pos.x, v3Pos.y, Zvalue);
                            }


                            if (panelManeger.HideCurStageDelegate != null && !panelManeger._curStageShowState)
                            {
                                panelManeger.HideCurStageDelegate();
                            }
                            break;
                        }
                    }
                    foreach (KeyValuePair<PopLayout, bool> item in state)
                    {
                        if (item.Key != null && item.Key.layout_GameObject != null)
                        {
                            if (!item.Value)
                            {
                                item.Key.OnFakeShow();
                            }
                            else
                            {
                                item.Key.OnFakeHide();
                            }
                        }
                    }
                }
            }
        }

        #region BlurBg

        /// <summary>
        /// Null is ignored. Used by both mask methods and by ComBornBg; the same
        /// GetCurRenderTexture step feeds CaptureBg in GenerateNormalBG, but only this path sets
        /// isBlurred.
        /// </summary>
        public static void GenerateBlurBG(BlurBackground blur)
        {
            if (blur != null)
            {
                blur.GetCurRenderTexture();
                blur.Blur();
                blur.isBlurred = true;
            }
        }
        public static void GenerateNormalBG(BlurBackground blur)
        {
            if (blur != null)
            {
                blur.GetCurRenderTexture();
                blur.CaptureBg();
            }
        }

        public static void BornBlurBg(GameObject _blurBG)
        {
            ComBornBg(_blurBG, true);
        }
        public static void BornNormalBg(GameObject _blurBG)
        {
            ComBornBg(_blurBG, false);
        }

        /// <summary>
        /// Alpha is zeroed during the capture and set to 1 afterwards, keeping the RGB tint. A
        /// missing BlurBackground is added, initialised and pointed at the camera service's camera
        /// when one is available. The object must have a RawImage.
        /// </summary>
        public static void ComBornBg(GameObject _blurBG, bool isBlur)
        {
            Color tmpFilter = _blurBG.GetComponent<RawImage>().color;

            tmpFilter.a = 0;
            _blurBG.GetComponent<RawImage>().color = tmpFilter;

            BlurBackground blur = _blurBG.GetComponent<BlurBackground>();
            if (blur == null)
            {

                ValnoTor cameraManager = Services.GetService<ValnoTor>();

                blur = _blurBG.AddComponent<BlurBackground>();
                blur.Init();
                if (cameraManager != null && cameraManager.CameraController != null)
                {
                    blur.targetCameraObj = cameraManager.CameraController.Cam.gameObject;
                }
            }

            if (isBlur)
            {
                GenerateBlurBG(blur);
            }
            else
            {
                GenerateNormalBG(blur);
            }

            tmpFilter.a = 1;
            _blurBG.GetComponent<RawImage>().color = tmpFilter;
        }

        #endregion

        static List<Camera> m_replaceblurCameraList;
        /// <summary>
        /// Stores the given list reference as is, replacing any previous one.
        /// </summary>
        public static void ReplaceCameraList(List<Camera> cameraList)
        {
            m_replaceblurCameraList = cameraList;
        }
    }
}
