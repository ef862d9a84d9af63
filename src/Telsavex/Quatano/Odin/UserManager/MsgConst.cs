namespace Telsavex.Quatano.Odin.UserManager
{
	/// <summary>
	/// Mask of the wire kind (eSERIAL_TYPE) in an optional field's tag: its low 3 bits.
	/// </summary>
	public static class MsgConst
	{
		public const ushort SERIAL_BITMASK_TYPE = 0x07;
	}
}
