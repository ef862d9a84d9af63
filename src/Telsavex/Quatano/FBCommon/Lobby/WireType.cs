namespace Telsavex.Quatano.FBCommon.Lobby
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum WireType
	{
		WT_VARINT, WT_FIXED16, WT_FIXED32, WT_FIXED64, WT_LENGTH_DELIMITED,
	}
}
