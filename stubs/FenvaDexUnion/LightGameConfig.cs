// Stand-in for the FenvaDex.Union SDK's LightGameConfig, its Builder, PrivacyTime and LGOneKeyLoginConfig as
// ElteZo/SDKManager builds them: plain holders of the settings.
namespace FenvaDex.Union
{
	public class LightGameConfig
	{
		public enum LoginMode { NORMAL }

		public string appID, appName, companyName, companyRegisterAddress, channel;
		public PrivacyTime privacyStart, privacyEnd;
		public bool debug, enableFloatBall, showDefaultLogo, requestNickSystem;
		public LightGameConfig.LoginMode loginMode;
		public LGOneKeyLoginConfig oneKeyLogin;

		public class Builder
		{
			readonly LightGameConfig _c = new LightGameConfig();

			public Builder AppID(string appID) { _c.appID = appID; return this; }
			public Builder AppName(string name) { _c.appName = name; return this; }
			public Builder AppCompanyName(string name) { _c.companyName = name; return this; }
			public Builder AppPrivacyTime(PrivacyTime start, PrivacyTime end) { _c.privacyStart = start; _c.privacyEnd = end; return this; }
			public Builder AppCompanyRegisterAddress(string address) { _c.companyRegisterAddress = address; return this; }
			public Builder Channel(string channel) { _c.channel = channel; return this; }
			public Builder Debug(bool debug) { _c.debug = debug; return this; }
			public Builder LoginMode(LightGameConfig.LoginMode mode) { _c.loginMode = mode; return this; }
			public Builder OneKeyLogin(LGOneKeyLoginConfig config) { _c.oneKeyLogin = config; return this; }
			public Builder EnableFloatBall(bool enable) { _c.enableFloatBall = enable; return this; }
			public Builder ShowDefaultLogo(bool show) { _c.showDefaultLogo = show; return this; }
			public Builder RequestNickSystem(bool request) { _c.requestNickSystem = request; return this; }
			public LightGameConfig Build() { return _c; }
		}
	}

	public class PrivacyTime
	{
		public int year, month, day;

		public PrivacyTime(int year, int month, int day)
		{
			this.year = year;
			this.month = month;
			this.day = day;
		}
	}

	public class LGOneKeyLoginConfig
	{
	}
}
