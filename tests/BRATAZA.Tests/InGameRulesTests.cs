using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BRATAZA;
using DG.Tweening;
using UnityEngine;
using Xunit;

// The rules beside the table: pendant counts, money and time texts, the maintenance notice, the Spin & Go reel's sounds.
[Collection("client")]
public class InGameRulesTests
{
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
		Assert.Equal("1.23K", Utility.ConvertResource(1239));
		Assert.Equal("1.5M", Utility.ConvertResource(1500000));
		Assert.Equal("2,600", CurrencyFormatter.GetInstance().FormatCurrency(2600, false, false));
		Assert.Equal("99+", Utility.ConvertOverflowExpress(120, 99));
		Assert.Equal("11th", Utility.ToOrdinal(11));
		Assert.Equal("22nd", Utility.ToOrdinal(22));
		Assert.Equal("01:02:03", Utility.ConvertRemainTime(new TimeSpan(1, 2, 3)));
		Assert.Equal("2 Days", Utility.ConvertRemainTime(new TimeSpan(2, 5, 0, 0)));

		DateTime now = new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Utc);
		Assert.Equal(now, Utility.ToDateTime(Utility.ToUtcTime(now)));
		Assert.Equal(new DateTime(2020, 3, 5, 0, 0, 0, DateTimeKind.Utc), now.TomorrowMidnight());
	}

	[Fact]
	public void MaintenanceNoticeShowsTheWindowAndRejectsBrokenText()
	{
		MethodInfo set = typeof(GameManager).GetMethod("SetMaintenanceText", BindingFlags.Instance | BindingFlags.NonPublic);
		GameManager gm = GameManager.Instance;

		string from = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
		string text = (string)set.Invoke(gm, new object[] { "{\"default\":\"Server check{2020-01-02 03:04:05{2020-01-02 05:00:00\"}" });
		Assert.StartsWith("Server check", text);
		Assert.Contains(from + "\n~\n", text);

		Assert.Equal(string.Empty, (string)set.Invoke(gm, new object[] { "{\"default\":\"no window\"}" }));
		Assert.Equal(string.Empty, (string)set.Invoke(gm, new object[] { "" }));
	}

	[Fact]
	public void SpinAndGoReelSwapsItsLoopForTheCompletionSoundOnlyWhenItComesBack()
	{
		// The reel rests at 0, scrolls out to -1000 and settles back.
		GameObject slot = new GameObject("slot");
		slot.SetActive(false);
		SpinAndGo reel = slot.AddComponent<SpinAndGo>();
		BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(SpinAndGo).GetField("contents", all).SetValue(reel, new GameObject("contents").transform);
		typeof(SpinAndGo).GetField("duration", all).SetValue(reel, new[] { 1f, 0.2f });
		typeof(SpinAndGo).GetField("ease", all).SetValue(reel, new[] { Ease.InOutExpo, Ease.OutBack });
		typeof(SpinAndGo).GetField("targetPosY", all).SetValue(reel, -1000f);
		slot.SetActive(true);

		TextWriter console = Console.Out;
		StringWriter screen = new StringWriter();
		Console.SetOut(screen);
		bool done = false;
		try
		{
			reel.StartSpin(() => done = true);
			InGameTableTests.RunUntil(() => done, 5);
		}
		finally
		{
			Console.SetOut(console);
		}
		string[] sounds = screen.ToString().Split('\n').Where(l => l.Contains("In_Play_Slot")).Select(l => l.Trim()).ToArray();
		Assert.True(done);
		Assert.Equal(new[] { "[Sound loop] In_Play_SlotProgress", "[Sound stop] In_Play_SlotProgress", "[Sound] In_Play_SlotComplete" }, sounds);
		UnityEngine.Object.Destroy(slot);
	}
}
