namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum Protocol
	{
		WIRE_TYPE_VARIANT, WIRE_TYPE_DOUBLEWORD, WIRE_TYPE_FOURTEENBYTE, WIRE_TYPE_SIXTEENBYTE, WIRE_TYPE_VARIABLE,
	}
}
