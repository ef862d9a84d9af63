// Stand-in for I2 Localization (I2.Loc): no language source is loaded, so a term reads as its own key.
namespace I2.Loc
{
	public static class LocalizationManager
	{
		public static string CurrentLanguageCode { get; set; } = "en";

		public static string GetTranslation(string Term)
		{
			return Term;
		}

		public static string GetTranslation(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreRTLnumbers)
		{
			return Term;
		}
	}
}
