namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum E_TYPE
	{
		SERIALIZE_TYPE_BYTE, SERIALIZE_TYPE_SHORT, SERIALIZE_TYPE_INT, SERIALIZE_TYPE_LONG, SERIALIZE_TYPE_STRING,
	}
}
