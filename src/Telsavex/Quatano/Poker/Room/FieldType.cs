namespace Telsavex.Quatano.Poker.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum FieldType
	{
		FIELD_TYPE_BYTE, FIELD_TYPE_WORD, FIELD_TYPE_DWORD, FIELD_TYPE_QWORD, FIELD_TYPE_STRING,
	}
}
