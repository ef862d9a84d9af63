namespace Telsavex.Quatano.ESS.HostManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum e_Optional_Type
	{
		opt_Byte, opt_UShort, opt_UInt, opt_ULong, opt_VarType,
	}
}
