namespace Telsavex.Quatano.Holdem.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum _DarOptionalType
	{
		Option_Byte, Option_Word, Option_DWord, Option_QWord, Option_String,
	}
}
