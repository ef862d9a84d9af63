namespace Telsavex.Quatano
{
	/// <summary>
	/// Byte order of a machine or of a packet's sender (PacketHeader flag bit 0x80).
	/// </summary>
	public enum EndianType
	{
		LittleEndian,
		BigEndian,
	}
}
