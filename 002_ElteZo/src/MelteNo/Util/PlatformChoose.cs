/*
 * Maps Unity's runtime platform to four labels (Editor, Android, IOS, Win32), reading
 * Application.platform again on every call.
 */
using UnityEngine;

namespace MelteNo.Util
{
	public class PlatformChoose
	{
		private static Platform OnChooseWhichPlatfrom()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.OSXEditor:
				case RuntimePlatform.WindowsEditor:
					return Platform.Editor;
				
				case RuntimePlatform.Android:
					return Platform.Android;
				
				// The macOS player is counted as IOS.
				case RuntimePlatform.OSXPlayer:
				case RuntimePlatform.IPhonePlayer:
					return Platform.IOS;
				// Every unlisted platform, including Linux and WebGL players and the Linux editor,
				// reports Win32.
				default :
					return Platform.Win32;
			}
		}
	
		public static bool IsAndroidPlatform()
		{		
			if(Platform.Android == OnChooseWhichPlatfrom())
			{
				return true;
			}
			return false;
		}
	
		public static bool IsIOSPlatform()
		{
			if(Platform.IOS == OnChooseWhichPlatfrom())			
			{
				return true;
			}
			return false;
		}
	
		public static bool IsWinPlatform()
		{		
			if(Platform.Win32 == OnChooseWhichPlatfrom())
			{
				return true;
			}
			return false;
		}

		public static bool IsEditorPlatform()
		{
			if (Platform.Editor == OnChooseWhichPlatfrom())
			{
				return true;
			}
			return false;
		}

		public static string WhichPlatform()
		{
			// Editor is checked first, so the Windows and macOS editors report "Editor" whatever
			// the build target.
			if(IsEditorPlatform())
			{
				return "Editor";
			}
			if(IsAndroidPlatform())
			{
				return "Android";
			}
			else if(IsIOSPlatform())
			{
				return "IOS";
			}
			return "Win32";
		}
	}	
}
