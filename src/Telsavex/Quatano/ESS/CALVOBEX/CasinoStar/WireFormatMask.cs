namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Mask of the wire kind in an optional field's tag: its low 3 bits.
	/// </summary>
	public enum WireFormatMask
	{
		TagTypeMask = 0x07,
	}
}
