/*
 * Drives a full-screen video ad through the mediation service from named menu items.
 * FunctionDispatch maps each load key to an orientation, a pair of platform ad ids and an express
 * flag, and maps both show keys to playing the held ad. Two fields carry state across calls:
 * isLoadingAd blocks loads and shows while a request is out, and _mediationFullScreenVideoAd holds
 * the ad handed back by the load or cached callback. A show works only after a load finishes, and
 * a new load is refused until an interaction callback or ReleaseAdObject clears the held ad.
 */
using FenvaDex.Union;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 全屏视频广告页面
    /// </summary>
    public class Demo_FullScreenVideoAd : ElteZo.Singleton<Demo_FullScreenVideoAd>, IFunctionDispatcher
    {
        /// <summary>
        /// Null means no ad is held; set by the load or cached callback and cleared by
        /// ReleaseAdObject.
        /// </summary>
        AbsMediationFullScreenVideoAd _mediationFullScreenVideoAd;
        /// <summary>
        /// True from when a load request is sent until the error, load or cached callback runs.
        /// </summary>
        bool isLoadingAd = false;

        /// <summary>
        /// Keys matched by no case do nothing. Keys ending in _h pass orientation 2 and those
        /// ending in _v pass 1; the express keys differ only in passing true for isExpressAd.
        /// </summary>
        public void FunctionDispatch(string itemNameId)
        {
            switch (itemNameId)
            {
                case "load_full_screen_ad_h":
                    LoadMediationFullScreenVideoAd(2, "ANDROID_FULLSCREEN_H_CODE_ID", "IOS_FULLSCREEN_H_CODE_ID", false);
                    break;
                case "load_full_screen_ad_v":
                    LoadMediationFullScreenVideoAd(1, "ANDROID_FULLSCREEN_V_CODE_ID", "IOS_FULLSCREEN_V_CODE_ID", false);
                    break;
                case "load_express_full_screen_ad_h":
                    LoadMediationFullScreenVideoAd(2, "ANDROID_EXPRESS_FULLSCREEN_H_CODE_ID", "IOS_EXPRESS_FULLSCREEN_H_CODE_ID", true);
                    break;
                case "load_express_full_screen_ad_v":
                    LoadMediationFullScreenVideoAd(1, "ANDROID_EXPRESS_FULLSCREEN_V_CODE_ID", "IOS_EXPRESS_FULLSCREEN_V_CODE_ID", true);
                    break;
                case "show_full_screen_ad":
                case "show_express_full_screen_ad":
                    // Both show keys take this path. A show during loading only toasts, and a show
                    // with no held ad logs, toasts and leaves through the break, so
                    // showFullScreenVideoAd is reached only with a stored ad.
                    if (isLoadingAd)
                    {
                        ToastManager.Instance.ShowToast("广告正在加载中...");
                    }
                    else
                    {
                        if (_mediationFullScreenVideoAd == null)
                        {
                            Log.E("请先加载广告");
                            MonoSingletonBase<ToastManager>.Instance.ShowToast("请先加载广告");
                            break;
                        }
                        _mediationFullScreenVideoAd.showFullScreenVideoAd();
                    }
                    break;
            }
        }

        /// <summary>
        /// Refuses to start while a request is out or an ad is still held, so at most one ad is
        /// requested or held at a time. Otherwise it installs the three load handlers, builds the
        /// request and sends it.
        /// </summary>
        private void LoadMediationFullScreenVideoAd(int orientation, string androidAdId, string iosAdId, bool isExpressAd = false)
        {
            if (isLoadingAd)
            {
                ToastManager.Instance.ShowToast("广告正在加载中...");
                return;
            }
            if (_mediationFullScreenVideoAd != null)
            {
                Log.E("广告已经加载");
                MonoSingletonBase<ToastManager>.Instance.ShowToast("广告已经加载");
                return;
            }
            // Each of the three handlers clears isLoadingAd, so any outcome of the request allows
            // the next load or show.
            AbsMediationAdService.Mediation_FullScreenVideoAd_OnError = delegate (int code, string message)
            {
                isLoadingAd = false;
                string toast = "OnFullScreenError-- code : " + code + "--message : " + message;
                PrintD(toast);
                MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            };
            AbsMediationAdService.Mediation_FullScreenVideoAd_OnFullScreenVideoAdLoad = delegate (AbsMediationFullScreenVideoAd fullscreenVideoAd)
            {
                isLoadingAd = false;
                PrintD("OnFullScreenAdLoad");
                MonoSingletonBase<ToastManager>.Instance.ShowToast("OnFullScreenAdLoad");
                _mediationFullScreenVideoAd = fullscreenVideoAd;
            };
            // Only this path registers the interaction listeners; an ad delivered solely through
            // the load callback is stored but gets no listeners from this class.
            AbsMediationAdService.Mediation_FullScreenVideoAd_OnFullScreenVideoAdCached = delegate (AbsMediationFullScreenVideoAd fullscreenVideoAd)
            {
                isLoadingAd = false;
                PrintD("OnFullScreenAdCached");
                MonoSingletonBase<ToastManager>.Instance.ShowToast("OnFullScreenAdLoad");
                _mediationFullScreenVideoAd = fullscreenVideoAd;
                RegisterFullScreenVideoAdInteractionListener();
            };
            var dto = new LGMediationFullScreenVideoAdDTO();
            dto.android_AdId = androidAdId;
            dto.ios_AdId = iosAdId;
            dto.videoPlayOrientation = orientation;
            dto.isExpressAd = isExpressAd;
            LightGameSdkHelper.LightGameSDK.GetMediationAdService().LoadFullScreenVideoAd(dto);
            // Set after the request is handed to the service; the guard at the top of this method
            // reads it on the next call.
            isLoadingAd = true;
        }

        /// <summary>
        /// Points each static interaction slot at a method of this instance; assignment replaces
        /// any earlier handler, and the Android- and iOS-prefixed slots are set on every platform.
        /// </summary>
        private void RegisterFullScreenVideoAdInteractionListener()
        {
            AbsMediationFullScreenVideoAd.MediationFullScreenVideoAd_OnFullVideoAdShow_Interaction = onFullVideoAdShow;
            AbsMediationFullScreenVideoAd.MediationFullScreenVideoAd_OnFullVideoAdClick_Interaction = onFullVideoAdClick;
            AbsMediationFullScreenVideoAd.MediationFullScreenVideoAd_OnFullVideoAdClosed_Interaction = onFullVideoAdClosed;
            AbsMediationFullScreenVideoAd.MediationFullScreenVideoAd_OnVideoError_Interaction = onVideoError;
            AbsMediationFullScreenVideoAd.Android_MediationFullScreenVideoAd_OnSkippedVideo_Interaction = Android_onSkippedVideo;
            AbsMediationFullScreenVideoAd.Android_MediationFullScreenVideoAd_OnVideoComplete_Interaction = Android_onVideoComplete;
            AbsMediationFullScreenVideoAd.iOS_MediationFullScreenVideoAd_OnVideoWillPresentFullScreenModal_Interaction = iOS_OnVideoWillPresentFullScreenModal;
        }

        private void onFullVideoAdShow()
        {
            string toast = "onFullVideoAdShow";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
        }

        private void onFullVideoAdClick()
        {
            string toast = "onFullVideoAdClick";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }

        private void onFullVideoAdClosed()
        {
            string toast = "onFullVideoAdClosed";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }

        private void Android_onVideoComplete()
        {
            string toast = "onVideoComplete";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }

        private void onVideoError()
        {
            string toast = "onVideoError";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }

        private void Android_onSkippedVideo()
        {
            string toast = "onSkippedVideo";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }
        /// <summary>
        /// Like the click, close, complete, error and skip handlers, this clears the held ad, so a
        /// new load is allowed once it fires.
        /// </summary>
        private void iOS_OnVideoWillPresentFullScreenModal()
        {
            string toast = "OnVideoWillPresentFullScreenModal";
            PrintD(toast);
            MonoSingletonBase<ToastManager>.Instance.ShowToast(toast);
            ReleaseAdObject();
        }

        /// <summary>
        /// Public so outside code can drop the held ad and let the next load pass its second guard;
        /// isLoadingAd is left unchanged.
        /// </summary>
        public void ReleaseAdObject()
        {
            _mediationFullScreenVideoAd = null;
        }

        private void PrintD(string msg)
        {
            Log.D("LG_Mediation_Ad : " + msg);
        }

        private void PrintE(string msg)
        {
            Log.E("LG_Mediation_Ad : " + msg);
        }
    }
}
