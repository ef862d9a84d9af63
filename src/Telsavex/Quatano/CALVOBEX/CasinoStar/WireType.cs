namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public static class WireType
	{
		public const ushort VARINT = 0;
		public const ushort WORD = 1;
		public const ushort DWORD = 2;
		public const ushort QWORD = 3;
		public const ushort LENGTH_DELIMITED = 4;
	}
}
