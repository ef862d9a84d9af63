using LitJson;

namespace BRATAZA
{
	/// <summary>
	/// Reads a JSON value as text or number whatever its JSON type; a missing (null) value reads as
	/// an empty text or 0.
	/// </summary>
	public static class LitJsonHelper
	{
		public static string to_string(this JsonData _oData)
		{
			if (null == _oData)
			{
				return string.Empty;
			}
			if (_oData.IsString)
			{
				return (string)_oData;
			}
			if (_oData.IsObject || _oData.IsArray)
			{
				return _oData.ToJson();
			}
			return _oData.ToString();
		}

		public static int to_int(this JsonData _oData)
		{
			if (null == _oData)
			{
				return 0;
			}
			if (_oData.IsInt)
			{
				return (int)_oData;
			}
			if (_oData.IsLong)
			{
				return (int)(long)_oData;
			}
			if (_oData.IsDouble)
			{
				return (int)(double)_oData;
			}
			if (_oData.IsBoolean)
			{
				return (bool)_oData ? 1 : 0;
			}

			int iValue;
			int.TryParse(_oData.to_string(), out iValue);
			return iValue;
		}
	}
}
