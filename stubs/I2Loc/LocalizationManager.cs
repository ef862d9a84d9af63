// Stand-in for I2 Localization (I2.Loc): the language source is the project's I2Languages.csv beside the program (a
// "Key,English" header, then a term and its text a line); a term it does not hold reads as its own key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static Dictionary<string, string> source;

		public static string CurrentLanguageCode { get; set; } = "en";

		public static string GetTranslation(string Term)
		{
			string text;
			return Source().TryGetValue(Term, out text) ? text : Term;
		}

		public static string GetTranslation(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreRTLnumbers)
		{
			return GetTranslation(Term);
		}

		static Dictionary<string, string> Source()
		{
			if (source == null)
				source = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "I2Languages.csv")).Skip(1)
					.Select(line => line.Split(new[] { ',' }, 2)).ToDictionary(term => term[0], term => term[1]);
			return source;
		}
	}
}
