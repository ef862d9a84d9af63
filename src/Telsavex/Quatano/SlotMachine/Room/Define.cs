namespace Telsavex.Quatano.SlotMachine.Room
{
	public static class Define
	{
		/// <summary>
		/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
		/// </summary>
		public enum Type
		{
			T_UINT8, T_INT16, T_INT32, T_INT64, T_String,
		}
	}
}
