/*
 * Static bridge between the game and an Android Java plugin class. Calls go out as static Java
 * methods named by string through AndroidJavaClass; result strings coming back through the
 * callback receiver are split into fields and passed on to Lua. CacheLoginInfo keeps login state
 * in PlayerPrefs under keys built from "ysdk:", a user id and a name. YSDK_USER_ID is the shared
 * id that every cache call keys on, and OnLoginSuc replaces it with the login's openkey field.
 */
using UnityEngine;
using ElteZo;
using ElteZowork.Model;
using LuaFramework;

public class CacheLoginInfo
{
    /// <summary>
    /// Only the first-login flag is reset. The cached login string stays, but
    /// QuickLoginIfCacheExist checks the flag first and so skips it.
    /// </summary>
    public void ClearLoginInfo(string userId)
    {
        Debug.Log("ClearLoginInfo(), 清空玩家的登录数据, userId: " + userId);
        ResetHasFirstLogin(userId);
    }

    public bool IsFirstLogin(string userId)
    {
        // An absent key and an empty value both count as first login, which is why the reset
        // writes an empty string instead of deleting the key; e.g. user u1 reads key
        // ysdk:u1:firstLogin.
        return PlayerPrefs.GetString("ysdk:" + userId + ":firstLogin", "") == "";
    }

    public void SetHasFirstLogin(string userId)
    {
        PlayerPrefs.SetString("ysdk:" + userId + ":firstLogin", "1");
    }

    public void ResetHasFirstLogin(string userId)
    {
        PlayerPrefs.SetString("ysdk:" + userId + ":firstLogin", "");
    }

    // --------- Cache value
    public string GetCacheValue(string userId, string key)
    {
        // Same key scheme as the flag; e.g. user u1 with key javaStr reads ysdk:u1:javaStr, and a
        // missing entry comes back empty.
        return PlayerPrefs.GetString("ysdk:" + userId + ":" + key, "");
    }

    public void SetCacheValue(string userId, string key, string value)
    {
        PlayerPrefs.SetString("ysdk:" + userId + ":" + key, value);
    }

}

public class YSDKConfig
{
    public static string qqAppId = "YOUR_QQ_APP_ID";
    public static string qqAppKey = "YOUR_QQ_APP_KEY";

    public static string wxAppId = "YOUR_WX_APP_ID";
    public static string wxAppKey = "YOUR_WX_APP_KEY";

    /// <summary>
    /// Holds the raw login result string set by the callback receiver.
    /// </summary>
    public static string sid = "";

}
public class YSDK : MonoBehaviour {
    public const string GO_NAME = "YSDK_GO";
    const string SDK_JAVA_CLASS = "com.tencent.tmgp.gufengx.YSDKPluginUtil";

    public const string CACHE_INFO_KEY = "javaStr";

    public static string YSDK_USER_ID = "ysdk_userid_01";
    public static CacheLoginInfo ms_cacheLoginInfo = new CacheLoginInfo();

    public static string sdkCallBackGameObjectName = "";

    void Start () {
    }

    public static void InitSDK()
    {
        Diagnostic.Log("YSDK.InitSDK(), START");
        // Passes the callback GameObject name, which YSDKManager sets in sdkCallBackGameObjectName
        // before calling this.
        CallSdkApi("YSDKInit", sdkCallBackGameObjectName);
        Diagnostic.Log("YSDKSDK.InitSDK(), END");
    }

    public static void Login(int platformNum)
    {
        Diagnostic.Log("YSDKSDK.Login(), START");
        CallSdkApi("YSDKLogin", platformNum);
        Diagnostic.Log("YSDKSDK.Login(), END");
    }

    public static void SwitchAccount()
    {
    }

    public static void Logout()
    {
        Diagnostic.Log("YSDKSDK.Logout(), START");
        // Clearing the flag stops QuickLoginIfCacheExist from replaying the cached login after
        // logout.
        ms_cacheLoginInfo.ResetHasFirstLogin(YSDK_USER_ID);
        CallSdkApi("YSDKLogout");
        Diagnostic.Log("YSDKSDK.Logout(), END");
    }

    static void CallSdkApi(string apiName, params object[] args)
    {
        Diagnostic.Log("YSDKSDK.CallSdkApi(), apiName: " + apiName);
        // A new Java class handle is made for each call and released by the using block. The
        // params array becomes the Java method's arguments, so their count and types must match
        // that method.
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            Diagnostic.Log("YSDKSDK.CallSdkApi(), apiName: " + apiName + ", SDK_JAVA_CLASS: " + SDK_JAVA_CLASS);
            jc.CallStatic(apiName, args);
        }
    }

    public static int GetPlatform()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS))
        {
            Diagnostic.Log("YSDKSDK.GetPlatform()");
            return jc.CallStatic<int>("GetPlatform");
        }
    }

    internal static void CallPaySDK(string zoneId, string orderPrice, string cpOrderId, string product_id)
    {
        Diagnostic.Log("YSDKSDK.CallPaySDK(), zoneId: " + zoneId + ", orderPrice: " + orderPrice + ", cpOrderId: " + cpOrderId + ", product_id: " + product_id);
        CallSdkApi("YSDKPay", zoneId, orderPrice, cpOrderId, product_id);
    }

    public static void SaveCacheYSDKLoginInfo(string javaStr)
    {
        Diagnostic.Log("SaveCacheYSDKLoginInfo()");
        ms_cacheLoginInfo.SetHasFirstLogin(YSDK_USER_ID);
        ms_cacheLoginInfo.SetCacheValue(YSDK_USER_ID, CACHE_INFO_KEY, javaStr);
    }

    public static void ClearCacheYSDKLoginInfo()
    {
        Diagnostic.Log("ClearCacheYSDKLoginInfo()");
        ms_cacheLoginInfo.ClearLoginInfo(YSDK_USER_ID);
    }

    public static bool IsFirstLogin(string userId)
    {
        return ms_cacheLoginInfo.IsFirstLogin(userId);
    }

    public static string GetCacheValue(string userId, string key)
    {
        return ms_cacheLoginInfo.GetCacheValue(userId, key);
    }

    public static void OnLoginSuc(string javaStr) {
		// Split takes the whole separator string, so the fields are cut only where it occurs;
		// the fixed indexes throw if fewer parts come
		// back.
		var param_array = javaStr.Split (new string[] { "TencentCut:" }, System.StringSplitOptions.None);
		string open_id = param_array [0];
		string openkey = param_array [1];
		string pf = param_array [2];
		string pf_token = param_array [3];
		string qq_nick = param_array [4];
		string qq_head_url = param_array [5];

		// The openkey field becomes the id that all later cache reads and writes use.
		YSDK_USER_ID=openkey;
		// Forwards to a Lua function, with empty strings filling the argument slots this result
		// does not supply.
		LuaUtil.CallFunc("LoginYingyongbao", "sendYingyongbaoTLoginReq", "", openkey,
			open_id, "", pf, "", "", pf_token, qq_nick, qq_head_url, "");
    }

    public static void OnPaySuccess(string javaStr)
    {
        // Fields are read by fixed index, so fewer than eight pieces throw
        // IndexOutOfRangeException before Lua is called.
        var param_array = javaStr.Split("TencentCut:".ToCharArray());
        string value = param_array[0];
        string openKey = param_array[1];
        string payToken = param_array[2];
        string pfKey = param_array[3];
        string result = param_array[4];
        string pf = param_array[5];
        string type = param_array[6];
        string orderID = param_array[7];

        Diagnostic.Log("YSDK.OnPaySuccess()");
        ULuaManager.instance.CallFunction("RechargeManager.GetInstance():OnPaySuccess", value, openKey, payToken, pfKey, result, pf, type, orderID);
    }

    public static void OnPayFailed(string javaStr)
    {
        // Same pattern with five fields, forwarded to the Lua recharge manager's failure handler.
        var param_array = javaStr.Split("TencentCut:".ToCharArray());
        string value = param_array[0];
        string openKey = param_array[1];
        string payToken = param_array[2];
        string pfKey = param_array[3];
        string orderID = param_array[4];

        Diagnostic.Log("YSDK.OnPayFailed()");
        ULuaManager.instance.CallFunction("RechargeManager.GetInstance():OnPayFailed", value, openKey, payToken, pfKey, orderID);
    }
}
