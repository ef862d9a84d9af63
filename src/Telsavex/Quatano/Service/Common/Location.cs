namespace Telsavex.Quatano.Service.Common
{
	public static class Location
	{
		/// <summary>
		/// Where a player is connected, sent as an int32.
		/// </summary>
		public enum Type
		{
			None,
		}
	}
}
