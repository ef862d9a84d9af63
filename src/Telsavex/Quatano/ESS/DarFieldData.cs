namespace Telsavex.Quatano.ESS
{
	public static class DarFieldData
	{
		/// <summary>
		/// Wire kind in the low 3 bits of an optional field's tag, in this order: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
		/// </summary>
		public enum eENCODING
		{
			TYPE_FLAG, TYPE_SHORT, TYPE_2BYTE, TYPE_4BYTE, TYPE_STRING,
		}
	}
}
