using System;
using System.Reflection;
using BRATAZA;
using UnityEngine;
using Xunit;

// The rules beside the table: pendant counts, money and time texts, the maintenance notice.
[Collection("client")]
public class InGameRulesTests
{
	/// <summary>
	/// Each pendant costs one more win than the one before, so the thresholds add up: 5, then 5 + 6
	/// = 11, then 11 + 7 = 18; one win short of a threshold stays at the lower count.
	/// </summary>
	[Fact]
	public void PendantCostsRiseByOneFromFive()
	{
		GameManager gm = GameManager.Instance;
		Assert.Equal(0, gm.GetPendantCount(4));
		Assert.Equal(1, gm.GetPendantCount(5));
		Assert.Equal(2, gm.GetPendantCount(11));    // 5 + 6
		Assert.Equal(3, gm.GetPendantCount(18));    // 5 + 6 + 7
	}

	[Fact]
	public void MoneyAndTimeTexts()
	{
		Assert.Equal("1,234,567", Utility.ConvertCommaNumber(1234567));
		Assert.Equal("999", Utility.ConvertResource(999));
		// 1239 shows as 1.23K, not 1.24K, so the value is cut rather than rounded.
		Assert.Equal("1.23K", Utility.ConvertResource(1239));
		Assert.Equal("1.5M", Utility.ConvertResource(1500000));
		Assert.Equal("2,600", CurrencyFormatter.GetInstance().FormatCurrency(2600, false, false));
		Assert.Equal("99+", Utility.ConvertOverflowExpress(120, 99));
		Assert.Equal("11th", Utility.ToOrdinal(11));
		Assert.Equal("22nd", Utility.ToOrdinal(22));
		Assert.Equal("01:02:03", Utility.ConvertRemainTime(new TimeSpan(1, 2, 3)));
		// A span of days shows as whole days only; the five hours are dropped.
		Assert.Equal("2 Days", Utility.ConvertRemainTime(new TimeSpan(2, 5, 0, 0)));

		DateTime now = new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Utc);
		// The two conversions give back the same UTC time when it has whole seconds.
		Assert.Equal(now, Utility.ToDateTime(Utility.ToUtcTime(now)));
		Assert.Equal(new DateTime(2020, 3, 5, 0, 0, 0, DateTimeKind.Utc), now.TomorrowMidnight());
	}

	[Fact]
	public void MaintenanceNoticeShowsTheWindowAndRejectsBrokenText()
	{
		// SetMaintenanceText is private, so it is reached by reflection; renaming it leaves set
		// null and the Invoke calls below throw.
		MethodInfo set = typeof(GameManager).GetMethod("SetMaintenanceText", BindingFlags.Instance | BindingFlags.NonPublic);
		GameManager gm = GameManager.Instance;

		// The notice shows the window in local time, so the expected start is converted the same
		// way.
		string from = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
		string text = (string)set.Invoke(gm, new object[] { "{\"default\":\"Server check{2020-01-02 03:04:05{2020-01-02 05:00:00\"}" });
		Assert.StartsWith("Server check", text);
		Assert.Contains(from + "\n~\n", text);

		// Text without a window and an empty string both give an empty notice rather than an
		// exception.
		Assert.Equal(string.Empty, (string)set.Invoke(gm, new object[] { "{\"default\":\"no window\"}" }));
		Assert.Equal(string.Empty, (string)set.Invoke(gm, new object[] { "" }));
	}
}
