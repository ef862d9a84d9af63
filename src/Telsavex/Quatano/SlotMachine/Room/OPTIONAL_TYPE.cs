namespace Telsavex.Quatano.FBCommon
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OPTIONAL_TYPE
	{
		ot1byte, ot2byte, ot4byte, ot8byte, otNByte,
	}
}
