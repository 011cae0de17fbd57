/*
 * Routes settings-panel button identifiers to LightGameSDK calls, and shows a toast for some of
 * the results. FunctionDispatch switches on the identifier string and ignores any identifier it
 * does not list. The IDFA request hands the SDK a nested callback object, and that object shows
 * and logs the authorization result when the SDK calls OnResult.
 */
using LightGameSdkHelper;

namespace FenvaDex.Union
{
    /// <summary>
    /// 适用于setting面板按按钮实际测试
    /// 对头部bridge的sdk功能测试
    /// </summary>
    public class GameSettingsFunctionScript : ElteZo.Singleton<GameSettingsFunctionScript>
    {
        /// <summary>
        /// 各个功能的分发
        /// </summary>
        /// <param name="itemNameId">itemName + ID</param>
        public void FunctionDispatch(string itemNameId)
        {
            // Matching is exact and case-sensitive, so an identifier that differs in spelling or
            // case does nothing and gives no feedback.
            switch (itemNameId)
            {
                // Blocking and unblocking use the same SDK call with opposite flags, and each is
                // confirmed by its own toast.
                case "block_personalized_ads":
                    LightGameSDK.BlockPersonalizedAds(true);
                    ToastManager.Instance.ShowToast("屏蔽个性化广告推荐");
                    break;
                case "unblock_personalized_ads":
                    LightGameSDK.BlockPersonalizedAds(false);
                    ToastManager.Instance.ShowToast("不屏蔽个性化广告推荐");
                    break;
                case "trigger_crash":
                    LightGameSDK.TriggerCrash();
                    break;
                case "sdk_version":
                    LightGameSDK.ShowSdkVersion();
                    break;
                case "require_idfa":
                    // The outcome comes back through the callback's OnResult rather than as a
                    // return value.
                    LightGameSDK.RequireIDFA(new LGIDFARequireCallback(this));
                    break;
            }
        }

        private sealed class LGIDFARequireCallback: ILGIDFARequireCallback
        {
            private GameSettingsFunctionScript gameFunctionScript;
            public LGIDFARequireCallback(GameSettingsFunctionScript gameFunctionScript)
            {
                this.gameFunctionScript = gameFunctionScript;
            }
            public void OnResult(bool hasAuthorized)
            {
                // The message starts as the not-authorized text, and only a true result replaces
                // it.
                string msg = "没有权限";
                if (hasAuthorized)
                {
                    msg = "有权限";
                }
                // The same message goes to both the toast and the diagnostic log.
                ToastManager.Instance.ShowToast(msg);
                ElteZo.Diagnostic.Log("GameSettingsFunctionScript LGIDFARequireCallback:" + msg);   
            }
        }

    }
}
