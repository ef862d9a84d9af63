namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Byte sizes of fixed-size fields.
	/// </summary>
	public static class Sizeof
	{
		public const int Byte = 1;
		public const int UInt16 = 2;
		public const int Int32 = 4;
		public const int Int64 = 8;
	}
}
