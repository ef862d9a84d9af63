using System.Globalization;

namespace BRATAZA
{
	/// <summary>
	/// Device facts the phone's system gives. Off the phone there is no network operator, so the
	/// country is the machine's region, and empty when it has none.
	/// </summary>
	public static class NativeExtensions
	{
		public static string GetISOCountryCodeByTelephony()
		{
			try
			{
				string strCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;
				if (string.IsNullOrEmpty(strCode) || strCode.Length != 2 || strCode == "IV")
				{
					return string.Empty;
				}
				return strCode.ToLowerInvariant();
			}
			catch
			{
				return string.Empty;
			}
		}
	}
}
