namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum EN_OptParamType
	{
		EN_OptParamType_Char, EN_OptParamType_I16, EN_OptParamType_I32, EN_OptParamType_I64, EN_OptParamType_String,
	}
}
