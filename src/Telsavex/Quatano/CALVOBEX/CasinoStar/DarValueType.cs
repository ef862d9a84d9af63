namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum DarValueType
	{
		VALTYPE_INT8, VALTYPE_INT16, VALTYPE_INT32, VALTYPE_INT64, VALTYPE_STR,
	}
}
