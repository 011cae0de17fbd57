// Stand-in for the FenvaDex.Union SDK's user, result, log and callback types that ElteZo/SDKManager and
// FenvaDex/Union/* name. No user is logged in and there is no device id.
namespace FenvaDex.Union
{
	public enum LGApiLoginType { NONE }

	public class LGUser
	{
		public string NickName = "", OpenID = "", Avatar = "", Mobile = "";
		public int LoginType;
		public bool IsLogin, isRealNameVerified, isAdult;
	}

	public class LGSDKBaseResult
	{
		public int Errno;
		public string ErrMsg = "";
	}

	public static class LGLogManager
	{
		public static string GetDid() { return ""; }
	}

	public interface ILGSdkInitCallback
	{
		void OnInitSuccess();
		void OniOSSdkInitSuccess(string deviceID, string installID, string ssID, string userUniqueID);
	}

	public interface ILGPrivacyPolicyCallback
	{
		string[] onUserAgree();
	}

	public interface ILGIDFARequireCallback
	{
		void OnResult(bool hasAuthorized);
	}
}
