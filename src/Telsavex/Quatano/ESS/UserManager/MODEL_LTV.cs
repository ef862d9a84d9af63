namespace Telsavex.Quatano.ESS.UserManager
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum MODEL_LTV
	{
		FIXED1_TYPE, FIXED2_TYPE, FIXED4_TYPE, FIXED8_TYPE, ARRAY_TYPE,
	}
}
