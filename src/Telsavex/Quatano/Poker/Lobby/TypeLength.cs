namespace Telsavex.Quatano.Poker.Lobby
{
	/// <summary>
	/// Byte sizes of the fixed-width optional field kinds.
	/// </summary>
	public static class TypeLength
	{
		public const int BYTE_LEN = 1;
		public const int SHORT_LEN = 2;
		public const int INT_LEN = 4;
		public const int LONG_LEN = 8;
	}
}
