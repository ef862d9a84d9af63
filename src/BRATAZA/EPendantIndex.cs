namespace BRATAZA
{
	/// <summary>
	/// One past ETournamentLobbyIndex: LobbyPendant passes (EPendantIndex)(lobby index + 1).
	/// </summary>
	public enum EPendantIndex : int
	{
		RIO = 1,
		LASVEGAS,
		SYDNEY,
		MACAU,
		TOKYO,
	}
}
