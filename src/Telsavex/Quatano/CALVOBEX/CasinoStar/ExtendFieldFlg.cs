namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum ExtendFieldFlg
	{
		FIELD_SIZE_MASK = 0x07,
		FIELD_SIZE_8BIT = 0,
		FIELD_SIZE_16BIT = 1,
		FIELD_SIZE_32BIT = 2,
		FIELD_SIZE_64BIT = 3,
		FIELD_CUSTOM = 4,
	}
}
