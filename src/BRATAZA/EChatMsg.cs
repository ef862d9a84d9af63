namespace BRATAZA
{
	/// <summary>
	/// Chat phrases; indexes up to 10 are emoticons, so the phrases start at 11.
	/// </summary>
	public enum EChatMsg : int
	{
		START = 11,
		CHAT_12_BYE,
		CHAT_13_THX,
		CHAT_14_SORRY,
		CHAT_15_GRATZ,
		CHAT_16_LUCKY,
		CHAT_17_GOODGAME,
		CHAT_18_OOPS,
		CHAT_19_NO_PROBLEM,
		CHAT_20_ROFL,
	}
}
