namespace Telsavex.Quatano.Odin.Common
{
	public static class Util
	{
		/// <summary>
		/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
		/// </summary>
		public enum TYPE
		{
			TYPE_UINT8, TYPE_UINT16, TYPE_UINT32, TYPE_UINT64, TYPE_STRING,
		}
	}
}
