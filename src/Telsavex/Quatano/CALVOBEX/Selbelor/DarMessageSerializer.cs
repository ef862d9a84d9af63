/// <summary>
/// Holds the wire kinds of optional fields for the files that write `using static DarMessageSerializer;`.
/// The low 3 bits of an optional field's tag give its kind.
/// </summary>
public static class DarMessageSerializer
{
	public enum WireType : ushort
	{
		VARIATION = 0,			// 1 byte
		FIXED16 = 1,			// 2 bytes
		FIXED32 = 2,			// 4 bytes
		FIXED64 = 3,			// 8 bytes
		LENGTH_DELIMITED = 4,	// int32 length, then that many bytes
	}
}
