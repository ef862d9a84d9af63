namespace BRATAZA
{
	/// <summary>
	/// Analytics event names sent through AnalyticsManager.SendEvent.
	/// </summary>
	public static class AnalyticsEvent
	{
		public const string TITLE_CONNECT_START = "title_connect_start";
		public const string TITLE_CONNECT_END = "title_connect_end";
		/// <summary>
		/// These strings are sent as Adjust event tokens through SendEvent, so renaming one changes
		/// the token that is tracked.
		/// </summary>
		public const string USER_OLDUSER001_REGISTRATE1DAY = "user_olduser001_registrate1day";
		public const string USER_OLDUSER001_REGISTRATE3DAY = "user_olduser001_registrate3day";
		public const string USER_OLDUSER001_REGISTRATE7DAY = "user_olduser001_registrate7day";
		public const string USER_OLDUSER001_REGISTRATE14DAY = "user_olduser001_registrate14day";
		public const string USER_OLDUSER001_REGISTRATE30DAY = "user_olduser001_registrate30day";
		public const string USER_OLDUSER001_REGISTRATE60DAY = "user_olduser001_registrate60day";
	}
}
