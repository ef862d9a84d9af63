using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// Whether the player allows notifications. The device's own permission is not reachable here,
	/// so the player's choice is kept in PlayerPrefs ("Setting_Push_On_Off", on by default).
	/// </summary>
	public static class UniLocalNotification
	{
		private const string KEY = "Setting_Push_On_Off";

		public static bool IsLocalNotificationPermitted()
		{
			return PlayerPrefs.GetInt(KEY, 1) == 1;
		}

		public static void EnableNotification(bool enable)
		{
			PlayerPrefs.SetInt(KEY, enable ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
}
