namespace BRATAZA
{
	/// <summary>
	/// Request codes of the betting messages; they are the Define.EBetType values the server
	/// compares.
	/// </summary>
	public enum MESSAGEID : int
	{
		MSGID_REQ_INIT_BETTING = (int)Define.EBetType.BET_BET,
		MSGID_REQ_SURRENDER = (int)Define.EBetType.BET_SURRENDER,
		MSGID_REQ_HIT = (int)Define.EBetType.BET_HIT,
		MSGID_REQ_STAND = (int)Define.EBetType.BET_STAND,
		MSGID_REQ_DOUBLEDOWN = (int)Define.EBetType.BET_DOUBLEDOWN,
		MSGID_REQ_SPLIT = (int)Define.EBetType.BET_SPLIT,
	}
}
