namespace Telsavex.Quatano.Service.Common
{
	public static class Player
	{
		/// <summary>
		/// The client kind a player logs in with, sent as an int32.
		/// </summary>
		public enum Type
		{
			None,
			Flash,
		}
	}
}
