namespace Telsavex.Quatano.Odin.UserManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum eSERIAL_TYPE
	{
		SERIAL_TYPE_ONE_BYTE, SERIAL_TYPE_TWO_BYTE, SERIAL_TYPE_FOUR_BYTE, SERIAL_TYPE_EIGHT_BYTE, SERIAL_TYPE_VARIABLE_LENGTH,
	}
}
