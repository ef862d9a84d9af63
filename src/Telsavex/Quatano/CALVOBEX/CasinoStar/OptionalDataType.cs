namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OptionalDataType
	{
		OPTIONAL_DATA_TYPE_INT8 = 0,
		OPTIONAL_DATA_TYPE_INT16 = 1,
		OPTIONAL_DATA_TYPE_INT32 = 2,
		OPTIONAL_DATA_TYPE_INT64 = 3,
		OPTIONAL_DATA_TYPE_ARRAY = 4,
		Byte = 0,
		Short = 1,
		Int = 2,
		Long = 3,
		String = 4,
	}
}
