namespace Telsavex.Quatano.ESS.HostManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum DataInfoType
	{
		DATAINFO_BYTE, DATAINFO_SHORT, DATAINFO_INT, DATAINFO_LONG, DATAINFO_STRING,
	}
}
