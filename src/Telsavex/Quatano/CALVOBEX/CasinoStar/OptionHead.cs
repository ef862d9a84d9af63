namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum OptionHead
	{
		OPTION_BIT_1, OPTION_BIT_2, OPTION_BIT_4, OPTION_BIT_8, OPTION_BIT_VAR,
	}
}
