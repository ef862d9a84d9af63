namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public static class EType
	{
		public const ushort mask_option_type = 0x07;
		public const ushort type_bool = 0;
		public const ushort type_byte_16bit = 1;
		public const ushort type_byte_32bit = 2;
		public const ushort type_byte_64bit = 3;
		public const ushort type_string = 4;
	}
}
