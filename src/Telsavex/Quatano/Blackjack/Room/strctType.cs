namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum strctType
	{
		STRUCT_1BYTE, STRUCT_2BYTE, STRUCT_4BYTE, STRUCT_8BYTE, STRUCT_LENGTH_TYPE,
	}
}
