namespace Telsavex.Quatano.SlotMachine.Room
{
	public static class OP
	{
		/// <summary>
		/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
		/// </summary>
		public enum TYPE
		{
			FIXED_1_LEN, FIXED_2_LEN, FIXED_4_LEN, FIXED_8_LEN, VAR_LEN,
		}
	}
}
