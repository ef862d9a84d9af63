namespace QuickEngine.Network
{
	/// <summary>
	/// What a loading overlay is shown for (LoadingManager.ShowLoading).
	/// </summary>
	public class LoadingInfo
	{
		public enum EType
		{
			COLLECT,
		}
	}
}
