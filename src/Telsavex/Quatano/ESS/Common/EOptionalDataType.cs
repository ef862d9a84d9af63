namespace Telsavex.Quatano.ESS.Common
{
	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, then an int32 length and that many bytes.
	/// </summary>
	public enum EOptionalDataType
	{
		OPTIONAL_DATA_1BYTE, OPTIONAL_DATA_2BYTE, OPTIONAL_DATA_4BYTE, OPTIONAL_DATA_8BYTE, OPTIONAL_DATA_STRING,
	}
}
