/*
 * Loads and plays a rewarded video ad through the mediation service and reports the outcome to
 * SDKManager's success and failure callbacks. FunctionDispatch starts a load for one of four keys;
 * when the cached callback fires it registers the interaction listeners and plays the ad at once
 * by dispatching the show key itself. The reward is granted in two steps: onRewardVerify records a
 * verified reward in isReaded, and onRewardedAdClosed calls adSuccessCallBack only if that flag is
 * set. Failures at load or playback go to adFailCallBack, and most interaction callbacks clear the
 * held ad so another load can begin.
 */
using FenvaDex.Union;
using UnityEngine;
using ElteZo;

namespace FenvaDex.Union
{
    /// <summary>
    /// 激励视频广告页面
    /// </summary>
    public class Demo_RewardVideoAd : Singleton<Demo_RewardVideoAd>, IFunctionDispatcher
    {
        /// <summary>
        /// The ad returned by the load or cached callback; null means none is held and a load may
        /// start.
        /// </summary>
        AbsMediationRewardVideoAd _mediationRewardVideoAd;
        /// <summary>
        /// Guards against overlapping requests; cleared by whichever of the error, load or cached
        /// callbacks runs.
        /// </summary>
        bool isLoadingAd = false;
        /// <summary>
        /// Set true only when onRewardVerify reports a verified reward; read and reset by
        /// onRewardedAdClosed and reset before every load.
        /// </summary>
        bool isReaded = false;

        /// <summary>
        /// Unmatched keys do nothing. The _h keys pass orientation 2 and the _v keys pass 1; the
        /// express keys also pass true for isExpressAd.
        /// </summary>
        public void FunctionDispatch(string itemNameId)
        {
            switch (itemNameId)
            {
                case "load_reward_ad_h":
                    LoadMediationRewardVideoAd(2, "ANDROID_REWARD_H_CODE_ID", "IOS_REWARD_H_CODE_ID", false);
                    break;
                case "load_reward_ad_v":
                    LoadMediationRewardVideoAd(1, "ANDROID_REWARD_V_CODE_ID", "IOS_REWARD_V_CODE_ID", false);
                    break;
                case "load_express_reward_ad_h":
                    LoadMediationRewardVideoAd(2, "ANDROID_EXPRESS_REWARD_H_CODE_ID", "IOS_EXPRESS_REWARD_H_CODE_ID", true);
                    break;
                case "load_express_reward_ad_v":
                    LoadMediationRewardVideoAd(1, "ANDROID_EXPRESS_REWARD_V_CODE_ID", "IOS_EXPRESS_REWARD_V_CODE_ID", true);
                    break;
                case "show_reward_ad":
                case "show_express_reward_ad":
                    // The cached callback re-enters here with show_reward_ad after clearing
                    // isLoadingAd and storing the ad, so both checks pass and the ad plays without
                    // a separate show request.
                    if (isLoadingAd)
                    {
                        Diagnostic.Log($"Demo_RewardVideoAd:广告正在加载中===");
                        ToastManager.Instance.ShowToast("广告正在加载中...");
                    }
                    else
                    {
                        if (_mediationRewardVideoAd == null)
                        {
                            Diagnostic.Log($"Demo_RewardVideoAd:请先加载广告");
                            MonoSingletonBase<ToastManager>.Instance.ShowToast("请先加载广告");
                            break;
                        }
                        _mediationRewardVideoAd.showRewardVideoAd();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns early while a request is out or an ad is held. Otherwise it installs the load
        /// handlers, clears isReaded so a reward from an earlier ad cannot carry over, and sends
        /// the request.
        /// </summary>
        private void LoadMediationRewardVideoAd(int orientation, string androidAdID, string iosAdId, bool isExpressAd = false)
        {
            if (isLoadingAd)
            {
                Diagnostic.Log($"Demo_RewardVideoAd:广告正在加载中...");
                ToastManager.Instance.ShowToast("广告正在加载中...");
                return;
            }
            if (_mediationRewardVideoAd != null)
            {
                Diagnostic.Log($"Demo_RewardVideoAd:广告已经加载");
                MonoSingletonBase<ToastManager>.Instance.ShowToast("广告已经加载");
                return;
            }
            // A load error logs and calls adFailCallBack, as onVideoError does.
            AbsMediationAdService.Mediation_RewardVideoAd_OnError = delegate (int code, string message)
            {
                isLoadingAd = false;
                string toast = "OnRewardVideoAdError-- code : " + code + "--message : " + message;
                Diagnostic.Log($"Demo_RewardVideoAd:{toast}");
                if (SDKManager.Instance.adFailCallBack != null)
                    SDKManager.Instance.adFailCallBack();
            };
            // Stores the ad without registering listeners or playing it; only the cached callback
            // does those.
            AbsMediationAdService.Mediation_RewardVideoAd_OnRewardVideoAdLoad = delegate (AbsMediationRewardVideoAd rewardVideoAd)
            {
                isLoadingAd = false;
                PrintD("OnRewardVideoAdLoad");
                Diagnostic.Log($"Demo_RewardVideoAd:AdLoadSuccess");
                _mediationRewardVideoAd = rewardVideoAd;
            };
            AbsMediationAdService.Mediation_RewardVideoAd_OnRewardVideoAdCached = delegate (AbsMediationRewardVideoAd rewardVideoAd)
            {
                isLoadingAd = false;
                PrintD("OnRewardVideoAdCached");
                Diagnostic.Log($"Demo_RewardVideoAd:AdCachedSuccess");
                _mediationRewardVideoAd = rewardVideoAd;
                RegisterRewardVideoAdInteractionListener();
                // Listeners are registered just before this call, so the show, close and reward
                // callbacks of this playback reach this instance.
                FunctionDispatch("show_reward_ad");
            };

            isReaded = false;
            LGMediationRewardVideoAdDTO dto = new LGMediationRewardVideoAdDTO();
            dto.android_AdId = androidAdID;
            dto.ios_AdId = iosAdId;
            dto.videoPlayOrientation = orientation;
            dto.isExpressAd = isExpressAd;
            // These reward fields are the same for every request, whatever the key.
            dto.userID = "user123";
            dto.rewardName = "金币";
            dto.rewardAmount = 5;
            dto.mediaExtra = "media_extra";
            Diagnostic.Log($"Demo_RewardVideoAd.OnRewardVideoAdLoad:======");
            LightGameSdkHelper.LightGameSDK.GetMediationAdService().LoadRewardVideoAd(dto);
            isLoadingAd = true;
            Diagnostic.Log($"Demo_RewardVideoAd.OnRewardVideoAdLoad:******");
        }

        /// <summary>
        /// Each assignment replaces the static slot's previous handler rather than adding to it.
        /// </summary>
        private void RegisterRewardVideoAdInteractionListener()
        {
            AbsMediationRewardVideoAd.MediationRewardAd_OnRewardedAdShow_Interaction = onRewardedAdShow;
            AbsMediationRewardVideoAd.MediationRewardAd_OnRewardedAdClosed_Interaction = onRewardedAdClosed;
            AbsMediationRewardVideoAd.MediationRewardAd_OnVideoError_Interaction = onVideoError;
            AbsMediationRewardVideoAd.MediationRewardAd_OnRewardVerify_Interaction = onRewardVerify;
            AbsMediationRewardVideoAd.Android_MediationRewardAd_onSkippedVideo_Interaction = Android_onSkippedVideo;
            AbsMediationRewardVideoAd.MediationRewardAd_OnRewardClick_Interaction = Android_onRewardClick;
            AbsMediationRewardVideoAd.Android_MediationRewardAd_OnVideoComplete_Interaction = Android_onVideoComplete;
        }

        private void onRewardedAdShow()
        {
            string toast = "onRewardedAdShow";
            PrintD(toast);
        }

        private void Android_onRewardClick()
        {
            string toast = "onRewardClick";
            PrintD(toast);
        }

        private void onRewardedAdClosed()
        {
            string toast = "onRewardedAdClosed";
            PrintD(toast);
            Diagnostic.Log($"Demo_RewardVideoAd onRewardedAdClosed*****");
            // Example: verify arrives with true, then close fires, so adSuccessCallBack runs once
            // and isReaded goes back to false; a close with no verified reward calls nothing.
            if (isReaded)
            {
                Diagnostic.Log($"Demo_RewardVideoAd 发送领取奖励协议");
                if (SDKManager.Instance.adSuccessCallBack != null)
                    SDKManager.Instance.adSuccessCallBack();
            }
            isReaded = false;
            ReleaseAdObject();
        }

        private void Android_onVideoComplete()
        {
            string toast = "onVideoComplete";
            PrintD(toast);
            Diagnostic.Log($"Demo_RewardVideoAd onVideoComplete*****");
            ReleaseAdObject();
        }

        /// <summary>
        /// Calls adFailCallBack when playback fails; a load error does the same.
        /// </summary>
        private void onVideoError()
        {
            Diagnostic.Log($"Demo_RewardVideoAd onVideoError*****");
            if (SDKManager.Instance.adFailCallBack != null)
                SDKManager.Instance.adFailCallBack();
            ReleaseAdObject();
        }

        /// <summary>
        /// Releases the ad as soon as verification arrives, but isReaded is a separate field, so a
        /// true result survives until the close handler reads it. A false result leaves isReaded as
        /// it was.
        /// </summary>
        private void onRewardVerify(bool rewardVerify, float rewardAmount, string rewardName)
        {
            string toast = "onFullVideoAdShow : rewardVerify = " + rewardVerify + "--rewardAmount = " +
                           rewardAmount + "--rewardName = " + rewardName;
            Diagnostic.Log($"Demo_RewardVideoAd onRewardVerify:{toast}");
            ReleaseAdObject();
            if (rewardVerify)
                isReaded = true;
        }

        private void Android_onSkippedVideo()
        {
            Diagnostic.Log($"Demo_RewardVideoAd onSkippedVideo*****");
            ReleaseAdObject();
        }
        /// <summary>
        /// Public so outside code can drop the held ad; isLoadingAd and isReaded are left
        /// unchanged.
        /// </summary>
        public void ReleaseAdObject()
        {
            Diagnostic.Log($"Demo_RewardVideoAd ReleaseAdObject*****");
            _mediationRewardVideoAd = null;
            Diagnostic.Log($"Demo_RewardVideoAd ReleaseAdObject=====");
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
