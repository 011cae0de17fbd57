// Stand-in for the FenvaDex.Union light-game SDK entry points (LightGameSDK and LightGameSdkHelper.LightGameSDK)
// that ElteZo/SDKManager and FenvaDex/Union/* call. The SDK is not here: it keeps what it is given, reports
// no IDFA permission, loads no ad and triggers no crash. Answers come on the next engine frame, as an SDK's do.
namespace FenvaDex.Union
{
	public static class LightGameSDK
	{
		public static LightGameConfig Config { get; private set; }
		public static bool PersonalizedAdsBlocked { get; private set; }

		public static void Init(LightGameConfig config)
		{
			Config = config;
			UnityEngine.Debug.Log("LightGameSDK stand-in: init kept; the SDK is not available here");
		}

		public static void BlockPersonalizedAds(bool block)
		{
			PersonalizedAdsBlocked = block;
		}

		public static void TriggerCrash()
		{
			UnityEngine.Debug.Log("LightGameSDK stand-in: crash reporting is not available, nothing is triggered");
		}

		public static void ShowSdkVersion()
		{
			UnityEngine.Debug.Log("LightGameSDK stand-in: no SDK version (not available)");
		}

		public static void RequireIDFA(ILGIDFARequireCallback callback)
		{
			UnityEngine.Engine.Post(() => callback.OnResult(false));
		}
	}
}

namespace FenvaDex.Union.LightGameSdkHelper
{
	public static class LightGameSDK
	{
		public static ILGPrivacyPolicyCallback PrivacyPolicyCallback { get; private set; }
		public static readonly System.Collections.Generic.List<ILGSdkInitCallback> InitCallbacks = new System.Collections.Generic.List<ILGSdkInitCallback>();
		static readonly AbsMediationAdService _adService = new UnavailableAdService();

		public static void SetPrivacyPolicyCallback(ILGPrivacyPolicyCallback callback)
		{
			PrivacyPolicyCallback = callback;
		}

		// The SDK never finishes its init here, so the callbacks are only kept.
		public static void AddSdkInitCallback(ILGSdkInitCallback callback)
		{
			InitCallbacks.Add(callback);
		}

		public static AbsMediationAdService GetMediationAdService()
		{
			return _adService;
		}

		// Every load fails with "not available" on the next frame.
		sealed class UnavailableAdService : AbsMediationAdService
		{
			const int NotAvailable = -1;

			public override void LoadFullScreenVideoAd(LGMediationFullScreenVideoAdDTO dto)
			{
				UnityEngine.Engine.Post(() =>
				{
					if (Mediation_FullScreenVideoAd_OnError != null) Mediation_FullScreenVideoAd_OnError(NotAvailable, "ad not available");
				});
			}

			public override void LoadRewardVideoAd(LGMediationRewardVideoAdDTO dto)
			{
				UnityEngine.Engine.Post(() =>
				{
					if (Mediation_RewardVideoAd_OnError != null) Mediation_RewardVideoAd_OnError(NotAvailable, "ad not available");
				});
			}
		}
	}
}
