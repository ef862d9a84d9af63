namespace CommonData
{
	/// <summary>
	/// 한 플레이어의 테이블 전적(판 수, 승 수).
	/// </summary>
	public class ScoreData
	{
		public int gs_iGameCount;
		public int gs_iWinCount;
	}
}
