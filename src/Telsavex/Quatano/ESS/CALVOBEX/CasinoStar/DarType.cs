namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum DarType
	{
		D_TYPE_BYTE, D_TYPE_SHORT, D_TYPE_INT, D_TYPE_LONG, D_TYPE_BINARY,
	}
}
