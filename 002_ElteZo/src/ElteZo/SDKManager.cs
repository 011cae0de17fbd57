/*
 * Acts as the single entry point for platform SDK calls. On Awake it records the distribution
 * channel, creates a channel-specific SDK component as a child GameObject where the channel calls
 * for one, and stores it in a static SDKBase field. Unity lifecycle events and the public login,
 * logout, pay, report, exit and quick-login calls are forwarded to that object only when it
 * exists; otherwise they do nothing. Channel checks compare the static PackageChannel, and the
 * QQ/WeChat split also reads a sub-channel set from outside. Separate methods set up the light
 * game SDK with a fluent builder and callbacks, read the device id, and start a reward-ad load
 * after storing result callbacks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

#region SDK 平台管理器
namespace ElteZo
{
    [Serializable]
    public class SDKManager : MonoBehaviour
    {
        /// <summary>
        /// Static so other code can read the channel without an instance; Awake overwrites it from
        /// mPackageChannelSelect, so this initializer only holds until the manager wakes.
        /// </summary>
        public static ChannelEnum PackageChannel = ChannelEnum.Default;
        #region Fields
        /// <summary>
        /// Set in Awake to the latest instance; it is null before any SDKManager wakes, and a
        /// second instance replaces the first.
        /// </summary>
        public static SDKManager Instance;
        /// <summary>
        /// Sub-channel code from SetSubChannel: 1 makes IsQQPlatform true and 2 makes IsWxPlatform
        /// true, both only on the Yingyongbao channel; the default 0 makes both false.
        /// </summary>
        private int mSubChannel;
        /// <summary>
        /// Static and shared by all instances; every forwarding method null-checks it, so when no
        /// channel SDK object was created those calls are silent no-ops.
        /// </summary>
        private static SDKBase mSDKObj;

        //字节跳动的游戏ID
        public const int fenvaDexGameID = 3215;
        #endregion

        #region 基础信息
        /// <summary>
        /// Returns Default in every case, so Awake sets PackageChannel to Default and InitSdk takes
        /// its default branch, leaving mSDKObj null.
        /// </summary>
        public ChannelEnum mPackageChannelSelect
        {
            get
            {
                return ChannelEnum.Default;
            }
        }
        #endregion

        #region MonoBehaviour
        // Use this for initialization
        void Awake()
        {
            // Instance and PackageChannel are assigned before InitSdk, so both are in place before
            // any SDK object is created.
            Instance = this;
            PackageChannel = mPackageChannelSelect;
            InitSdk();
        }

        /// <summary>
        /// Parenting to this transform puts the SDK object under the manager in the hierarchy, so
        /// it is destroyed along with the manager's GameObject.
        /// </summary>
        public GameObject CreateSdkGo(string name)
        {
            var sdkGo = new GameObject(name);
            sdkGo.transform.SetParent(this.transform);
            return sdkGo;
        }

        private void InitSdk()
        {
            switch (mPackageChannelSelect)
            {
                case ChannelEnum.Yingyongbao:
                    // HandleAwake is called by hand right after AddComponent, and only then is
                    // YSDKManager.Instance read and kept as the shared SDK object.
                    CreateSdkGo("YSDK_GO").AddComponent<YSDKManager>().HandleAwake();
                    mSDKObj = YSDKManager.Instance;
                    break;
                default:
                    break;
            }
        }

        void Start()
        {
            if (mSDKObj != null)
            {
                mSDKObj.HandleStart();
            }
        }

        /// <summary>
        /// Unity runs Awake before OnEnable, so mSDKObj from InitSdk is already set when this
        /// forwards.
        /// </summary>
        void OnEnable()
        {
            if (mSDKObj != null)
            {
                mSDKObj.HandleOnEnable();
            }
        }

        void Update()
        {
        }

        void OnGUI()
        {
            if (mSDKObj != null)
            {
                mSDKObj.HandleOnGUI();
            }

        }

        void OnDestroy()
        {
            if (mSDKObj != null)
            {
                mSDKObj.HandleOnDestroy();
            }
        }
        #endregion



        /// <summary>
        /// 外部调用的用户登陆接口
        /// </summary>
        /// <param name="platformNum"></param>
        public void SdkLogin(int platformNum = 1)
        {
            // platformNum defaults to 1 and is passed through unchanged.
            if (mSDKObj != null)
            {
                mSDKObj.SdkLogin(platformNum);
            }
        }

        public void SdkLogout()
        {
            if (mSDKObj != null)
            {
                mSDKObj.SdkLogout();
            }
        }

        public void ReportUserGameInfoData(string roleId, string roleName, int roleLevel, string realmId, string realmName, string chapter, int ext)
        {
            // Logs every argument before the null check, so the log appears even when no SDK
            // object exists.
            Diagnostic.Log("SDKManager.ReportUserGameInfoData:,roleId:" + roleId + ",roleName:" + roleName + ",roleLevel:" + roleLevel + ",realmId:" + realmId + ",realmName:" + realmName + ",chapter:" + chapter
                + "ext" + ext);
            if (mSDKObj != null)
            {
                mSDKObj.ReportUserGameInfoData(roleId, roleName, roleLevel, realmId, realmName, chapter, ext);
            }
        }

        public void SdkPay(string amount, string itemName, string count, string chargePointName, string customParams, string callbackUrl)
        {
            // Logs the full payment request before forwarding, including custom parameters and
            // callback URL, whether or not an SDK object exists.
            Diagnostic.Log("SDKManager.SdkPay:,amount:" + amount + ",itemName:" + itemName + ",count:" + count + ",chargePointName:" + chargePointName + ",customParams:" + customParams + ",callbackUrl:" + callbackUrl);
            if (mSDKObj != null)
            {
                mSDKObj.SdkPay(amount, itemName, count, chargePointName, customParams, callbackUrl);
            }
        }

        public void SdkExit()
        {
            if (mSDKObj != null)
            {
                mSDKObj.SdkExit();
            }
        }

        public void QuickLoginIfCacheExist()
        {
            if (mSDKObj != null)
            {
                mSDKObj.QuickLoginIfCacheExist();
            }
        }

        public bool IsDefaultSdk()
        {
            return (PackageChannel == ChannelEnum.Default);
        }

        /// <summary>
        /// Exact opposite of IsDefaultSdk for every channel value.
        /// </summary>
        public bool IsChannelSelected()
        {
            return (PackageChannel != ChannelEnum.Default);
        }

        public bool IsLengjingSdk()
        {
            return (PackageChannel == ChannelEnum.Lengjing);
        }

        public bool IsYingyongbaoSdk()
        {
            return (PackageChannel == ChannelEnum.Yingyongbao);
        }

        public bool IsOppoSdk()
        {
            return (PackageChannel == ChannelEnum.Oppo);
        }

        public bool IsVivoSdk()
        {
            return (PackageChannel == ChannelEnum.Vivo);
        }
        public bool IsFenvaDexSdk()
        {
            return (PackageChannel == ChannelEnum.FenvaDex);
        }

        /// <summary>
        /// Returns the fixed value 5 whatever the channel.
        /// </summary>
        public int GetInitPlatType()
        {
            int nPlat = 5;

            return nPlat;
        }

        public void SetSubChannel(int nValue)
        {
            mSubChannel = nValue;
        }

        public bool IsQQPlatform()
        {
            // Example: with the Yingyongbao channel and SetSubChannel(1) this is true; sub-channel
            // 1 on any other channel gives false.
            if (IsYingyongbaoSdk() && mSubChannel == 1)
                return true;

            return false;
        }

        public bool IsWxPlatform()
        {
            if (IsYingyongbaoSdk() && mSubChannel == 2)
                return true;

            return false;
        }

        /// <summary>
        /// Builds the configuration with a fluent builder and passes it to Init, then registers the
        /// privacy and init callbacks and starts performance monitoring, in that order.
        /// </summary>
        public void OhayooPackageSdkInit()
        {
            Debug.Log("Init Light Game SDK");

            //应用的APPID
            string appID = "FleAV2s3qx8pNcE+PU/RVVRG1wAWevkOEC6CdG8zpEFXV9MBA2HuWEJdwWVvCqknT0/DAAVk41xYQtY8J0jZV1lBwx8WN6sfDBS8dHMblAUCB4xsVSarMAkVwT49SsJPTxGORk0/tTAQHYJweRWSDjIUkUNrP79NWlPTJjNYhAwYDIhdayW+DBIUlyYlWINQWUTYClZu6AtYQdBgJhzRAA8Q11dRZegOBhLVYS8Zwk9PEZhsVSarJiRT2SZ+DYUIBgOXQwc+7l4IGtd0PQcBHIZbQAmECA==";
            // Channel and debug flag are fixed local values fed into the builder below.
            string channel = "jrtt";
            bool isDebug = false;

            FenvaDex.Union.LightGameSDK.Init(new FenvaDex.Union.LightGameConfig.Builder()
                .AppID(appID)
                .AppName("codebarbershop_android")
                .AppCompanyName("ExampleStudio")
                .AppPrivacyTime(new FenvaDex.Union.PrivacyTime(2021, 5, 12), new FenvaDex.Union.PrivacyTime(2021, 5, 13))
                .AppCompanyRegisterAddress("示例市示例区")
                .Channel(channel)
                .Debug(isDebug)
                .LoginMode(FenvaDex.Union.LightGameConfig.LoginMode.NORMAL)
                .OneKeyLogin(new FenvaDex.Union.LGOneKeyLoginConfig())
                .EnableFloatBall(true)
                .ShowDefaultLogo(false)
                .RequestNickSystem(true)
                .Build()
                );

            //添加隐私协议回调
            FenvaDex.Union.LightGameSdkHelper.LightGameSDK.SetPrivacyPolicyCallback(new LGPrivacyPolicyCallback());

            //添加SDK初始化回调监听
            FenvaDex.Union.LightGameSdkHelper.LightGameSDK.AddSdkInitCallback(new SdkInitCallback());

            //开启性能监控
            ApmAgent.Init();
        }

        /// <summary>
        /// Handed to AddSdkInitCallback: Android success logs the device id, iOS success logs the
        /// four ids it receives and then dispatches the "require_idfa" function.
        /// </summary>
        public sealed class SdkInitCallback : FenvaDex.Union.ILGSdkInitCallback
        {
            public void OnInitSuccess()
            {
                Diagnostic.Log("LightGameSdk init success");

                String did = FenvaDex.Union.LGLogManager.GetDid();
                Diagnostic.Log("SDKManager.OnInitSuccess:" + did);
            }

            public void OniOSSdkInitSuccess(String deviceID, string installID, string ssID, string userUniqueID)
            {
                Diagnostic.Log("iOS LightGameSdk init success");
                Diagnostic.Log("deviceID : " + deviceID +
                    " installID : " + installID +
                    " ssID : " + ssID +
                    " userUniqueID : " + userUniqueID
                    );

                Singleton<FenvaDex.Union.GameSettingsFunctionScript>.Instance.FunctionDispatch("require_idfa");
            }
        }

        //隐私协议回调
        private sealed class LGPrivacyPolicyCallback : FenvaDex.Union.ILGPrivacyPolicyCallback
        {
            /// <summary>
            /// Returns the Android permission names to request once the user agrees to the privacy
            /// policy; the list is rebuilt on each call and copied to an array.
            /// </summary>
            public String[] onUserAgree()
            {

                //用户点击同意后调用，返回需要请求的权限

                Diagnostic.Log("onUserAgree");
                List<string> permissions = new List<string>() {"android.permission.READ_PHONE_STATE",
                    "android.permission.WRITE_EXTERNAL_STORAGE",
                    "android.permission.READ_EXTERNAL_STORAGE",
                    "android.permission.ACCESS_COARSE_LOCATION",
                    "android.permission.ACCESS_FINE_LOCATION"};

                return permissions.ToArray();
            }
        }

        //TT Login CallBack Function
        private void LoginSuccessCallback(FenvaDex.Union.LGUser user, FenvaDex.Union.LGApiLoginType apiLoginType)
        {
            // Logs the user's profile, login and verification fields together with the login type.
            Diagnostic.Log("demo_login onSuc:" +
                 user.NickName + "," +
                 user.OpenID + "," +
                 user.Avatar + "," +
                 user.Mobile + "," +
                 user.LoginType + "," +
                 user.IsLogin + "," +
                 user.isRealNameVerified + "," +
                 user.isAdult + ",apiLoginType = " + apiLoginType);
        }

        private void LoginFailCallback(FenvaDex.Union.LGSDKBaseResult baseResult, FenvaDex.Union.LGApiLoginType apiLoginType)
        {
            // Logs the error number and message together with the login type.
            Diagnostic.Log("demo_login OnFail:{" + baseResult.Errno + "} | errorMsg:{" + baseResult.ErrMsg + "-- apiLoginType = " + apiLoginType + "}");
        }

        public string SDKGetDeviced()
        {
            // Reads the device id, logs it and returns it as is.
            String did = FenvaDex.Union.LGLogManager.GetDid(); //获取设备标识did
            Diagnostic.Log("SDKManager.SDKGetDeviced" + did);
            return did;
        }

        public void SDKWathAD(System.Action successCallBack,System.Action failCallBack)
        {
            Diagnostic.Log("SDKManager.SDKWathAD*****");
            // Each call overwrites both stored callbacks, so only the latest pair is kept; they
            // are stored before the load request is dispatched by name.
            adSuccessCallBack = successCallBack;
            adFailCallBack = failCallBack;
            Singleton<FenvaDex.Union.Demo_RewardVideoAd>.Instance.FunctionDispatch("load_reward_ad_v"); // Load ad

            Diagnostic.Log("SDKManager.SDKWathAD====");
        }


        /// <summary>
        /// Public fields set by SDKWathAD; any code holding the manager can read or invoke them.
        /// </summary>
        public System.Action adSuccessCallBack;
        public System.Action adFailCallBack;
        public void SetCrashCallBack(System.Action crashCallBack)
        {

        }

    }
}
#endregion
