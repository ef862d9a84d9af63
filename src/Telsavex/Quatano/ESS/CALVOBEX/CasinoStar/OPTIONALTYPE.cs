namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OPTIONALTYPE
	{
		TYPE_MASK = 0x07,
		TYPE_1BYTE = 0,
		TYPE_2BYTE = 1,
		TYPE_4BYTE = 2,
		TYPE_8BYTE = 3,
		TYPE_VAR = 4,
	}
}
