/*
 * Receives plugin results on the callback GameObject. Each handler is a public method taking one
 * string, so it can be invoked by name with that string. Most handlers only log. Login success
 * stores the raw string, hands it to YSDK for parsing and caches it; login failure clears the
 * cached-login flag; payment results go to the YSDK parsers.
 */
using ElteZowork.UI;
using UnityEngine;
using ElteZo;

public class YSDKCallbackMessage : SDKCallbackMessage
{
    public static YSDKCallbackMessage mInstance = null;

    protected override void OnAwake()
    {
        base.OnAwake();

        Diagnostic.Log("初始化 java 监听类, YSDKCallbackMessage");
        // Points at the latest instance to wake; another instance would replace it.
        mInstance = this;
    }
    protected override void OnStart()
    {
        base.OnStart();
    }

	public void OnYSDKInitSuccess(string javaStr)
    {
        Diagnostic.Log("OnYSDKInitSuccess(), SDK 初始化成功, javaStr: " + javaStr);
    }

    public void OnYSDKInitError(string javaStr)
    {
        Diagnostic.Log("OnYSDKInitError(), SDK 初始化失败, javaStr: " + javaStr);
    }

	public  void OnYSDKLoginSuccess(string javaStr)
	{
        Diagnostic.Log("OnYSDKLoginSuccess(), 登录成功");
        YSDKConfig.sid = javaStr;
        // YSDK.OnLoginSuc runs first and replaces YSDK.YSDK_USER_ID, so the caching call below
        // stores under the new id.
        YSDK.OnLoginSuc(javaStr);
        YSDKManager.Instance.SaveCacheYSDKLoginInfo(javaStr);
    }

    public void OnYSDKLoginError(string javaStr)
    {
        Diagnostic.Log("OnYSDKLoginError(), 登录失败, javaStr: " + javaStr);
        // Resets only the first-login flag, so a later quick login will not replay an older cached
        // string.
        YSDKManager.Instance.ClearCacheYSDKLoginInfo();
    }

    public void OnYSDKLogoutSuccessNormalLogout(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutSuccessNormalLogout(), 正常退出成功, javaStr: " + javaStr);
    }

    public void OnYSDKLogoutSuccessSwitchAccount(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutSuccessSwitchAccount(), 切换账号退出成功, javaStr: " + javaStr);
    }

    public void OnYSDKLogoutSuccessTokenInvalid(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutSuccessTokenInvalid(), 登陆过期退出成功, javaStr: " + javaStr);
    }

    public void OnYSDKLogoutErrorNormalLogout(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutErrorNormalLogout(), 正常退出失败, javaStr: " + javaStr);
    }

    public void OnYSDKLogoutErrorSwitchAccount(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutErrorSwitchAccount(), 切换账号退出失败, javaStr: " + javaStr);
    }

    public void OnYSDKLogoutErrorTokenInvalid(string javaStr)
    {
        Diagnostic.Log("OnYSDKLogoutErrorTokenInvalid(), 登陆过期退出失败, javaStr: " + javaStr);
    }

    public void OnYSDKPaymentSuccess(string javaStr)
    {
        Diagnostic.Log("OnYSDKPaymentSuccess(), 支付成功");
        YSDK.OnPaySuccess(javaStr);
    }
    public void OnYSDKPaymentError(string javaStr)
    {
        Diagnostic.Log("OnYSDKPaymentError(), 支付失败");
        YSDK.OnPayFailed(javaStr); 
    }

    public void OnShowUnityLog(string javaStr)
    {
        Diagnostic.Log("Unity YSDK log, " + javaStr);
    }

}
