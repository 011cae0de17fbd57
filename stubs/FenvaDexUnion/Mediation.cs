// Stand-in for the FenvaDex.Union SDK's mediation ad types (AbsMediationAdService, AbsMediationFullScreenVideoAd,
// AbsMediationRewardVideoAd, the LGMediation*DTO requests) that FenvaDex/Union/Demo_*VideoAd use. The result and
// interaction handlers are the public static fields the game sets; no ad is ever loaded, shown or rewarded here.
using System;

namespace FenvaDex.Union
{
	public abstract class AbsMediationAdService
	{
		public static Action<int, string> Mediation_FullScreenVideoAd_OnError;
		public static Action<AbsMediationFullScreenVideoAd> Mediation_FullScreenVideoAd_OnFullScreenVideoAdLoad;
		public static Action<AbsMediationFullScreenVideoAd> Mediation_FullScreenVideoAd_OnFullScreenVideoAdCached;
		public static Action<int, string> Mediation_RewardVideoAd_OnError;
		public static Action<AbsMediationRewardVideoAd> Mediation_RewardVideoAd_OnRewardVideoAdLoad;
		public static Action<AbsMediationRewardVideoAd> Mediation_RewardVideoAd_OnRewardVideoAdCached;

		public abstract void LoadFullScreenVideoAd(LGMediationFullScreenVideoAdDTO dto);
		public abstract void LoadRewardVideoAd(LGMediationRewardVideoAdDTO dto);
	}

	public abstract class AbsMediationFullScreenVideoAd
	{
		public static Action MediationFullScreenVideoAd_OnFullVideoAdShow_Interaction;
		public static Action MediationFullScreenVideoAd_OnFullVideoAdClick_Interaction;
		public static Action MediationFullScreenVideoAd_OnFullVideoAdClosed_Interaction;
		public static Action MediationFullScreenVideoAd_OnVideoError_Interaction;
		public static Action Android_MediationFullScreenVideoAd_OnSkippedVideo_Interaction;
		public static Action Android_MediationFullScreenVideoAd_OnVideoComplete_Interaction;
		public static Action iOS_MediationFullScreenVideoAd_OnVideoWillPresentFullScreenModal_Interaction;

		public abstract void showFullScreenVideoAd();
	}

	public abstract class AbsMediationRewardVideoAd
	{
		public static Action MediationRewardAd_OnRewardedAdShow_Interaction;
		public static Action MediationRewardAd_OnRewardedAdClosed_Interaction;
		public static Action MediationRewardAd_OnVideoError_Interaction;
		public static Action<bool, float, string> MediationRewardAd_OnRewardVerify_Interaction;
		public static Action Android_MediationRewardAd_onSkippedVideo_Interaction;
		public static Action MediationRewardAd_OnRewardClick_Interaction;
		public static Action Android_MediationRewardAd_OnVideoComplete_Interaction;

		public abstract void showRewardVideoAd();
	}

	public class LGMediationFullScreenVideoAdDTO
	{
		public string android_AdId, ios_AdId;
		public int videoPlayOrientation;
		public bool isExpressAd;
	}

	public class LGMediationRewardVideoAdDTO
	{
		public string android_AdId, ios_AdId;
		public int videoPlayOrientation;
		public bool isExpressAd;
		public string userID, rewardName, mediaExtra;
		public int rewardAmount;
	}
}
