namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum DarMsg_FieldType
	{
		UINT8, UINT16, UINT32, UINT64, BIN,
	}
}
