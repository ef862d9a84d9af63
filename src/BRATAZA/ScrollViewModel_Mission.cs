namespace BRATAZA
{
	/// <summary>
	/// One step of the retention mission list.
	/// </summary>
	public class ScrollViewModel_Mission
	{
		public int order;
		public long missionId;
		public long roundCount;
		public long missionCount;
		public bool isReward;
		public string rewardItemId;
		public long rewardItemCount;
	}
}
