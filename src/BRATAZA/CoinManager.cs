using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// The player's money as the lobby shows it. A reward the server has granted (named by its pay
	/// code) is collected by asking for the new balance; the lobby then counts up to it.
	/// </summary>
	public class CoinManager : Singleton<CoinManager>
	{
		/// <summary>
		/// The money the lobby label shows now; -1 before the first balance.
		/// </summary>
		private long shownMoney = -1;

		public string lastPayCode = string.Empty;

		private long CurrentMoney
		{
			get { return GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney; }
		}

		/// <summary>
		/// amount, when given, is counted up at once; otherwise the difference shows when the new
		/// balance arrives (PopCoinNoti).
		/// </summary>
		public void CollectCoin(string payCode, long amount = 0L)
		{
			lastPayCode = payCode;
			AnalyticsManager.Instance.FirebaseLogEvent("collect_" + payCode);

			if (0L < amount && null != GameManager.Instance._homeSceneController)
			{
				GameManager.Instance._homeSceneController.TweenPlusMoney(amount, 1f);
				shownMoney = (0L <= shownMoney ? shownMoney : CurrentMoney) + amount;
			}

			GameManager.Instance.GetGameUserAssetInfo(0);
		}

		/// <summary>
		/// Counts the lobby money up by what the balance gained since it was last shown.
		/// </summary>
		public void PopCoinNoti()
		{
			long money = CurrentMoney;
			long gained = 0L <= shownMoney ? money - shownMoney : 0L;
			shownMoney = money;
			if (0L < gained && null != GameManager.Instance._homeSceneController)
			{
				GameManager.Instance._homeSceneController.TweenPlusMoney(gained, 1f);
			}
		}

		/// <summary>
		/// The balance is shown as it is, with no count-up. money, when given, is shown instead.
		/// </summary>
		public void SetNoEffectMoney(long? money)
		{
			shownMoney = money.HasValue ? money.Value : CurrentMoney;
		}

		public void Clear()
		{
			shownMoney = -1;
			lastPayCode = string.Empty;
		}
	}
}
