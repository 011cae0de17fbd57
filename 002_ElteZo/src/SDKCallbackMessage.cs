/*
 * Base component for objects that receive SDK callbacks. Unity's Awake and Start forward to the
 * protected virtual OnAwake and OnStart, so subclasses hook setup by overriding those rather than
 * declaring their own Unity messages.
 */
using UnityEngine;
using ElteZo;
using ElteZowork.Model;

public class SDKCallbackMessage : MonoBehaviour
{
    /// <summary>
    /// Message name strings kept for subclasses; this class itself never reads them.
    /// </summary>
    protected static string ON_SDK_LOGIN_SUCCESS = "OnSDKLoginSuccess";
    protected static string ON_SDK_LOGIN_ERROR = "OnSDKLoginError";
    protected static string ON_SDK_LOGOUT_SUCCESS_NORMAL_LOGOUT = "OnSDKLogoutSuccessNormalLogout";
    protected static string ON_SDK_LOGOUT_SUCCESS_SWITCH_ACCOUNT = "OnSDKLogoutSuccessSwitchAccount";
    protected static string ON_SDK_LOGOUT_SUCCESS_TOKEN_INVALID = "OnSDKLogoutSuccessTokenInvalid";
    protected static string ON_SDK_PAYMENT_SUCCESS = "OnSDKPaymentSuccess";
    protected static string ON_SDK_PAYMENT_ERROR = "OnSDKPaymentError";
    protected static string ON_SDK_SET_WAIT_SCREEN = "OnSDKSetWaitScreen";

    void Awake()
    {
        OnAwake();
    }

    // Use this for initialization
    void Start()
    {
        OnStart();
    }

    protected virtual void OnAwake()
    {

    }

    protected virtual void OnStart() { }
}
