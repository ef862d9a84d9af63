namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OptionalTypes
	{
		Type_Bool, Type_Decimal, Type_Integer, Type_BigInteger, Type_CharSequence,
	}
}
