using System.Reflection;
using BRATAZA;
using Xunit;

// The title's rules: where the privacy consent is asked.
[Collection("client")]
public class TitleRulesTests
{
	[Fact]
	public void ConsentIsAskedInListedOrUnknownCountriesOnly()
	{
		GameManager gm = GameManager.Instance;
		PropertyInfo country = typeof(GameManager).GetProperty("CountryCode");
		try
		{
			// An empty code counts as unknown and still asks for consent.
			foreach (string code in new[] { "DE", "GB", "KR", "VG", "" })
			{
				country.SetValue(gm, code, null);
				Assert.True(gm.CheckGDPRCountries(), code);
			}
			// Lowercase "de" is not matched, so codes compare case-sensitively.
			foreach (string code in new[] { "US", "TR", "CH", "de" })
			{
				country.SetValue(gm, code, null);
				Assert.False(gm.CheckGDPRCountries(), code);
			}
		}
		finally
		{
			country.SetValue(gm, string.Empty, null);
		}
	}
}
