namespace BRATAZA
{
	/// <summary>
	/// The player's league: its grade, the division inside it, its name and prize pool.
	/// </summary>
	public class LeagueInfo
	{
		public enum EGrade
		{
			ROOKIE = 0,
			GAMBLER,
			MASTER,
			CHAMP,
			STAR,
			LEGEND,
			INFINITY,
		}

		public EGrade Grade = EGrade.ROOKIE;
		public int Division = 0;
		public string _name = string.Empty;
		public long _prizePool = 0;
	}
}
