namespace BRATAZA
{
	/// <summary>
	/// Touch actions; sent through the same SendBettingInfo as MESSAGEID, so they carry the same
	/// codes.
	/// </summary>
	public enum EN_REQUEST_TYPE : int
	{
		HIT = (int)Define.EBetType.BET_HIT,
		STAND = (int)Define.EBetType.BET_STAND,
	}
}
