// Stand-in for UnityEngine.Application, RuntimePlatform, SystemLanguage, SystemInfo and GUIUtility: this machine's values; Quit ends the frame loop.
using System;
using System.Globalization;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXPlayer = 1,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public enum SystemLanguage
	{
		Arabic = 1,
		English = 10,
		Korean = 23,
		Turkish = 37,
		Unknown = 42,
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static string version { get { return "1.0.0"; } }

		// Unity's identifier for a project whose player settings were never changed.
		public static string identifier { get { return "com.Company.ProductName"; } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "ar": return SystemLanguage.Arabic;
					case "ko": return SystemLanguage.Korean;
					case "tr": return SystemLanguage.Turkish;
					case "en": return SystemLanguage.English;
					case "iv": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quitRequested = true;
		}

		// No browser here: the address is printed.
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return Environment.OSVersion.Platform.ToString(); } }

		public static string deviceName { get { return Environment.MachineName; } }
	}

	// No real screen: a nominal 1920 x 1080 landscape one.
	public static class Screen
	{
		public static int width { get { return 1920; } }

		public static int height { get { return 1080; } }
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = string.Empty;
	}
}
