using System;
using System.Collections.Generic;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Events;
using Telsavex.Quatano.Odin.UserManager;
using CasinoStar = Telsavex.Quatano.CALVOBEX.CasinoStar;
using ESS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

namespace BRATAZA
{
	/// <summary>
	/// The server's promotions (daily wheel, mega wheel, bonuses, banners), keyed by their
	/// promotion key; the prize of a shared link; the level-up reward; lobby unlocks; rate us.
	/// </summary>
	public class ContentsManager : Singleton<ContentsManager>
	{
		/// <summary>
		/// One promotion as the server lists it (key, val1, val2, bonusMoney, strVal).
		/// </summary>
		public class PromotionInfo : CasinoStar.PromotionInfo
		{
			public PromotionInfo()
			{
			}

			public PromotionInfo(CasinoStar.PromotionInfo info)
			{
				key = info.key;
				val1 = info.val1;
				val2 = info.val2;
				bonusMoney = info.bonusMoney;
				strVal = info.strVal;
			}
		}

		public const string RATE_US_KEY = "RATE_US_DONE";

		/// <summary>
		/// The level at which each tournament city opens.
		/// </summary>
		public static readonly Dictionary<ETournamentLobbyIndex, int> LOBBY_UNLOCK_LEVEL = new Dictionary<ETournamentLobbyIndex, int>()
		{
			{ ETournamentLobbyIndex.LASVEGAS, 5 },
			{ ETournamentLobbyIndex.SYDNEY, 10 },
			{ ETournamentLobbyIndex.MACAU, 20 },
			{ ETournamentLobbyIndex.TOKYO, 30 },
		};

		/// <summary>
		/// Banner promotions of the shop and the promotion key that offers each.
		/// </summary>
		private static readonly Dictionary<string, string> BANNER_KEYS = new Dictionary<string, string>()
		{
			{ "GREETING_PACKAGE", "IS_FIRST_BUY_BUTTON" },
			{ "SPECIAL_OFFER", "IS_SPECIAL_OFFER_BUTTON" },
			{ "MEGA_WHEEL", "MEGA_WHEEL" },
		};

		public event Action SpinMegaWheelEvent;
		public event Action<string> UpdatePromotionInfoEvent;

		public Dictionary<string, PromotionInfo> promotionInfoList = new Dictionary<string, PromotionInfo>();

		public ESS.AcceptPromotionPrizeInfo_Res acceptPromotionPrizeInfo_Res = new ESS.AcceptPromotionPrizeInfo_Res();

		/// <summary>
		/// The answer to the shared link's prize; null until it arrives.
		/// </summary>
		public ESS.AcquireLinkPrize_Res acquireLinkPrize_Res = null;

		/// <summary>
		/// The parameters of the link the app was opened with.
		/// </summary>
		public Dictionary<string, string> acquireLinkPrizeParameter = new Dictionary<string, string>();

		public CasinoStar.payLevelUpReward_ntf payLevelUpReward_ntf = null;

		private List<string> pendingPrizeInfo = new List<string>();

		private UserKey MyKey()
		{
			return new UserKey() { uid = GameManager.Instance.Auth_Res.uid };
		}

		public bool GetPromotionInfo(string key, out PromotionInfo info)
		{
			return promotionInfoList.TryGetValue(key, out info);
		}

		public void RemovePromotionInfo(string key)
		{
			promotionInfoList.Remove(key);
		}

		/// <summary>
		/// Asks for the promotions again; UpdatePromotionInfoEvent tells the waiting popup when
		/// they arrive.
		/// </summary>
		public void GetPromotionPrizeInfo(string key)
		{
			if (false == pendingPrizeInfo.Contains(key))
			{
				pendingPrizeInfo.Add(key);
			}
			ESS.GetPromotionInfoList_Req req = new ESS.GetPromotionInfoList_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// The promotions the server lists (GetPromotionInfoList_Res): they replace those kept, and
		/// the timed ones go to PromotionManager.
		/// </summary>
		public void OnGetPromotionInfoList_Res(CasinoStar.GetPromotionInfoList_Res res)
		{
			promotionInfoList.Clear();
			foreach (CasinoStar.PromotionInfo info in res.promotionInfoList.infoList)
			{
				if (false == string.IsNullOrEmpty(info.key))
				{
					promotionInfoList[info.key] = new PromotionInfo(info);
				}
			}
			PromotionManager.Instance.SetPromotions(promotionInfoList.Values);

			List<string> keys = new List<string>(pendingPrizeInfo);
			pendingPrizeInfo.Clear();
			foreach (string key in keys)
			{
				if (null != UpdatePromotionInfoEvent)
				{
					UpdatePromotionInfoEvent(key);
				}
			}
		}

		public void SendAcceptPromotionPrizeInfoRequest(string key)
		{
			ESS.AcceptPromotionPrizeInfo_Req req = new ESS.AcceptPromotionPrizeInfo_Req();
			req.userKey = MyKey();
			req.promotionKey = key;
			req.extraInfo = string.Empty;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// The prize of a promotion was granted: the promotion is updated, and a mega wheel prize
		/// spins the wheel.
		/// </summary>
		public void OnAcceptPromotionPrizeInfo_Res()
		{
			LoadingManager.Instance.HideLoading();
			if (0 != acceptPromotionPrizeInfo_Res.errorCode)
			{
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, I2.Loc.LocalizationManager.GetTranslation("158"), (UnityAction)null);
				return;
			}

			string key = acceptPromotionPrizeInfo_Res.promotionKey;
			promotionInfoList[key] = new PromotionInfo(acceptPromotionPrizeInfo_Res.promotionInfo);

			if ("MEGA_WHEEL" == key && null != SpinMegaWheelEvent)
			{
				SpinMegaWheelEvent();
			}
		}

		/// <summary>
		/// Claims the prize of the link the app was opened with ("linktoken"); the answer is kept
		/// in acquireLinkPrize_Res.
		/// </summary>
		public void SendAcquireLinkPrize()
		{
			string linkToken;
			if (false == acquireLinkPrizeParameter.TryGetValue("linktoken", out linkToken))
			{
				return;
			}
			acquireLinkPrize_Res = null;
			ESS.AcquireLinkPrize_Req req = new ESS.AcquireLinkPrize_Req();
			req.linktoken = linkToken;
			req.userId = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// The banner promotions the shop can show now, by banner name.
		/// </summary>
		public List<string> GetPromotionListForBannerShop()
		{
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, string> banner in BANNER_KEYS)
			{
				if (promotionInfoList.ContainsKey(banner.Value))
				{
					names.Add(banner.Key);
				}
			}
			return names;
		}

		/// <summary>
		/// Shows the unlock popup for each city whose level was reached by this level-up.
		/// </summary>
		public void CheckLobbyUnlock(int prevLevel, int level)
		{
			foreach (KeyValuePair<ETournamentLobbyIndex, int> unlock in LOBBY_UNLOCK_LEVEL)
			{
				if (prevLevel < unlock.Value && unlock.Value <= level)
				{
					UIManager.ShowNotification("PopTournamentUnlock", -1f, true, unlock.Key.ToString(), string.Empty, (UnityAction)null);
				}
			}
		}

		/// <summary>
		/// Whatever the player chose, rate us is not offered again.
		/// </summary>
		public void SendRateUs()
		{
			PlayerPrefs.SetInt(RATE_US_KEY, 1);
			PlayerPrefs.Save();
			AnalyticsManager.Instance.FirebaseLogEvent("rate_us");
		}

		public void Clear()
		{
			promotionInfoList.Clear();
			pendingPrizeInfo.Clear();
			acceptPromotionPrizeInfo_Res = new ESS.AcceptPromotionPrizeInfo_Res();
			acquireLinkPrize_Res = null;
			payLevelUpReward_ntf = null;
		}
	}
}
