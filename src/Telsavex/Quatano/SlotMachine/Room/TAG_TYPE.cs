namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Mask of the wire kind (VARY_TYPE) in an optional field's tag: its low 3 bits.
	/// </summary>
	public enum TAG_TYPE
	{
		MASK_VARY_TYPE = 0x07,
	}
}
