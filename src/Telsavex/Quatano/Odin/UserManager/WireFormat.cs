namespace Telsavex.Quatano.Odin.UserManager
{
	public static class WireFormat
	{
		/// <summary>
		/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
		/// </summary>
		public enum WireType
		{
			WIRETYPE_VARINT, WIRETYPE_FIXED16, WIRETYPE_FIXED32, WIRETYPE_FIXED64, WIRETYPE_LENGTH_DELIMITED,
		}
	}
}
