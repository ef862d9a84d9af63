namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Byte sizes of the fixed-size optional fields.
	/// </summary>
	public static class DarConfig
	{
		public const int SIZEOF_UBYTE = 1;
		public const int SIZEOF_UWORD = 2;
		public const int SIZEOF_UDWORD = 4;
		public const int SIZEOF_UQWORD = 8;
	}
}
