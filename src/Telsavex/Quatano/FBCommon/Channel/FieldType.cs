namespace Telsavex.Quatano.FBCommon.Channel
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum FieldType
	{
		BYTE1, BYTE2, BYTE4, BYTE8, BYTE_ARRAY,
	}
}
