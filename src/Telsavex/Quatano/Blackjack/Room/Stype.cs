namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum Stype
	{
		eST_bit8, eST_bit16, eST_bit32, eST_bit64, eST_VS_bit32,
	}
}
