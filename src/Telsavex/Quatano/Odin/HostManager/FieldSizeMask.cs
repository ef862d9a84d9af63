namespace Telsavex.Quatano.Odin.HostManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum FieldSizeMask
	{
		Mask = 0x07,
		ONE_BYTE = 0,
		TWO_BYTE = 1,
		FOUR_BYTE = 2,
		EIGHT_BYTE = 3,
		MANY_BYTE = 4,
	}
}
