namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum DAR_MSG_OPTIONAL_TYPE
	{
		QUATANO_MSG_OPTIONAL_8BIT_TYPE, QUATANO_MSG_OPTIONAL_16BIT_TYPE, QUATANO_MSG_OPTIONAL_32BIT_TYPE, QUATANO_MSG_OPTIONAL_64BIT_TYPE, QUATANO_MSG_OPTIONAL_VARIABLE_TYPE,
	}
}
