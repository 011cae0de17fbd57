/*
 * SDKBase adapter that routes the generic SDK calls to YSDK. On awake it registers itself as the
 * static instance, names and creates the callback GameObject, and attaches the receiver component.
 * Only then does it initialize the SDK, because InitSDK sends that name to the Java side. Login,
 * logout, payment and the cache helpers are thin forwards, and QuickLoginIfCacheExist replays a
 * cached login string without contacting the plugin.
 */
using UnityEngine;
using ElteZo;

public class YSDKManager : SDKBase
{
    public static YSDKManager Instance;

    public override void HandleAwake()
    {
        Instance = this;
        YSDK.sdkCallBackGameObjectName = "YSDKCallBackGo";
        // SDKManager.Instance must already exist here, since it creates the GameObject.
        GameObject callbackGo = SDKManager.Instance.CreateSdkGo(YSDK.sdkCallBackGameObjectName);
        Diagnostic.Log("Awake(), 生成 YSDKCallbackMessage 组件");
        callbackGo.AddComponent<YSDKCallbackMessage>();
        CallInitSdk();
    }

    public override void HandleOnGUI()
    {
    }

    public void CallInitSdk()
    {
        YSDK.InitSDK();
    }

    public override void SdkLogin(int platformNum = 1)
    {
        base.SdkLogin();
        CallLogin(platformNum);
    }
    public void CallLogin(int platformNum = 1)
    {
        YSDK.Login(platformNum);
    }

    public void CallSelectPlatformToLogin(int platformNum)
    {
        YSDK.Login(platformNum);
    }

    public void CallSwitchAccount()
    {
        YSDK.SwitchAccount();
    }
    public void CallLogout()
    {
        ClearCacheYSDKLoginInfo();
        YSDK.Logout();
    }

    public override void SdkPay(string amount, string itemName, string count, string chargePointName, string customParams, string callbackUrl)
    {
        base.SdkPay(amount, itemName, count, chargePointName, customParams, callbackUrl);
        // Generic arguments are remapped: itemName becomes zoneId, chargePointName becomes
        // orderPrice, customParams becomes cpOrderId and callbackUrl becomes product_id; amount
        // and count are not sent.
        CallPaySDK(itemName, chargePointName, customParams, callbackUrl);
    }

    public void CallPaySDK(string zoneId, string orderPrice, string cpOrderId, string product_id)
    {
        YSDK.CallPaySDK(zoneId, orderPrice, cpOrderId, product_id);
    }

    internal static void OnRequestOrder(string sdkParameter)
    {
    }

    public void SaveCacheYSDKLoginInfo(string javaStr)
    {
        YSDK.SaveCacheYSDKLoginInfo(javaStr);
    }

    public void ClearCacheYSDKLoginInfo()
    {
        YSDK.ClearCacheYSDKLoginInfo();
    }

    public override void QuickLoginIfCacheExist()
    {
        Diagnostic.Log("[YSDKManager] QuickLoginIfCacheExist Start");
        // Needs both the flag set and a non-empty cached string. The string is then parsed as if
        // it were a fresh login result, which sends the Lua login request.
        if (YSDK.IsFirstLogin(YSDK.YSDK_USER_ID) == false)
        { // Has already login
            Diagnostic.Log("[YSDKManager] QuickLoginIfCacheExist got cache");
            string cacheLoginInfo = YSDK.GetCacheValue(YSDK.YSDK_USER_ID, YSDK.CACHE_INFO_KEY);
            // direct go to msdk login

            if (cacheLoginInfo != "")
            {
                Diagnostic.Log("[YSDKManager] QuickLoginIfCacheExist cacheStr not empty");
                YSDK.OnLoginSuc(cacheLoginInfo);
            }

        }
        Diagnostic.Log("[YSDKManager] QuickLoginIfCacheExist End");
    }
}
