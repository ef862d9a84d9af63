using Com.TheFallenGames.OSA.CustomParams;

namespace BRATAZA
{
	/// <summary>
	/// The list parameters of the retention mission list; its Data holds the steps.
	/// </summary>
	public class ScrollViewParams_Mission : BaseParamsWithPrefabAndData<ScrollViewModel_Mission>
	{
	}
}
