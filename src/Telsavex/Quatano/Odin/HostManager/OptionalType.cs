namespace Telsavex.Quatano.Odin.HostManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OptionalType
	{
		OT_BYTE, OT_WORD, OT_DWORD, OT_DOUBLE, OT_VAR,
	}
}
