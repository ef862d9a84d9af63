// Stand-in for Optimized ScrollView Adapter's list parameters (Com.TheFallenGames.OSA.CustomParams): the list's data items.
using System.Collections.Generic;

namespace Com.TheFallenGames.OSA.CustomParams
{
	public class BaseParamsWithPrefabAndData<TData>
	{
		public List<TData> Data { get; } = new List<TData>();
	}
}
