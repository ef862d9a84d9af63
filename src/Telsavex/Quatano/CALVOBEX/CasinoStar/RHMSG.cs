namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum RHMSG
	{
		MASK_PROTOCOLTYPE = 0x07,
		BYTE = 0,
		DWORD = 1,
		QUADWORD = 2,
		UQUADWORD = 3,
		STRING = 4,
	}
}
