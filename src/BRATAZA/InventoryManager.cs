using System;
using System.Collections.Generic;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine.Events;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using ESS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using Telsavex.Quatano.ESS.UserManager;

namespace BRATAZA
{
	/// <summary>
	/// The player's items (keys, round tickets) and gifts inbox: the server's answers are kept
	/// here, counted, and the popups told when they change.
	/// </summary>
	public class InventoryManager : Singleton<InventoryManager>
	{
		public const string KEY_ITEM_ID = "i_case_key_1";
		public const string TICKET_ITEM_TYPE = "ticket";

		/// <summary>
		/// The constructor sets this, so IsActive is true once an instance exists. Nothing here
		/// clears it.
		/// </summary>
		private static InventoryManager s_self = null;

		public static bool IsActive
		{
			get { return null != s_self; }
		}

		public event Action InventoryUpdatedEvent;

		public ECollectType collectType = ECollectType.NONE;

		public List<ItemInfo> itemInfoList = new List<ItemInfo>();
		public List<SendCoinInfo> friendGifts = new List<SendCoinInfo>();
		public List<UserInboxMessageInfo> inboxMessages = new List<UserInboxMessageInfo>();

		public long keyCnt = 0;
		public long lasTicketCnt = 0;
		public long sydTicketCnt = 0;
		public long macTicketCnt = 0;
		public long tokTicketCnt = 0;
		public long giftCnt = 0;
		public long itemCnt = 0;

		public GetItemInfoList_Res GetItemInfoList_Res = new GetItemInfoList_Res();
		public ESS.GetCoinMessageList_Res GetCoinMessageList_Res = new ESS.GetCoinMessageList_Res();
		public ESS.AcceptUserInboxMessage_Res AcceptUserInboxMessage_Res = new ESS.AcceptUserInboxMessage_Res();
		public ESS.AcceptCoin_Res AcceptCoin_Res = new ESS.AcceptCoin_Res();
		public ESS.AcceptGiftList_Res AcceptGiftList_Res = new ESS.AcceptGiftList_Res();
		public ESS.AcceptSlotTournamentPrize_Res AcceptSlotTournamentPrize_Res = new ESS.AcceptSlotTournamentPrize_Res();

		/// <summary>
		/// Accepts sent by ReceiveAllGifts that have no answer yet. The collect popup waits until
		/// this is back to 0.
		/// </summary>
		private int pendingAccepts = 0;

		public InventoryManager()
		{
			s_self = this;
		}

		private UserKey MyKey()
		{
			return new UserKey() { uid = GameManager.Instance.Auth_Res.uid };
		}

		public void GetItemInfoList()
		{
			GetItemInfoList_Req req = new GetItemInfoList_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void GetCoinMessageList()
		{
			ESS.GetCoinMessageList_Req req = new ESS.GetCoinMessageList_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);
		}

		/// <summary>
		/// Asks for the items and the gifts inbox again.
		/// </summary>
		public void SyncInventoryInfo(ESyncInventoryActionStats stats)
		{
			GetItemInfoList();
			GetCoinMessageList();
		}

		/// <summary>
		/// Accepts every gift and inbox message; the collect popup opens when the last is answered.
		/// </summary>
		public void ReceiveAllGifts()
		{
			// Every gift and every message gets its own accept request. Their answers come back
			// one by one through OnAccepted.
			pendingAccepts = 0;
			foreach (SendCoinInfo gift in friendGifts)
			{
				ESS.AcceptCoin_Req req = new ESS.AcceptCoin_Req();
				req.userKey = MyKey();
				req.sendCoinRequestKey = gift.sendCoinRequestKey;
				NetworkManager.Instance.ESSClient.Send(req);
				pendingAccepts++;
			}
			foreach (UserInboxMessageInfo message in inboxMessages)
			{
				ESS.AcceptUserInboxMessage_Req req = new ESS.AcceptUserInboxMessage_Req();
				req.userKey = MyKey();
				req.messageUid = message.messageUid;
				NetworkManager.Instance.ESSClient.Send(req);
				pendingAccepts++;
			}
			// With nothing to accept, no answer will come, so the loading overlay is closed here
			// instead.
			if (0 == pendingAccepts)
			{
				LoadingManager.Instance.HideLoading();
			}
		}

		public void ShowPopup_Collect(bool syncInventory)
		{
			UIManager.ShowNotification("PopCollect", -1f, false, "inventory", string.Empty, (UnityAction)null);
			if (syncInventory)
			{
				SyncInventoryInfo(ESyncInventoryActionStats.NONE);
			}
		}

		public void ClearFriendGift()
		{
			friendGifts.Clear();
			inboxMessages.Clear();
			Count();
		}

		/// <summary>
		/// Keys and tickets are counted from the items (tickets by the city in their id), gifts from
		/// the inbox.
		/// </summary>
		private void Count()
		{
			// giftCnt is not part of this reset because it is set afresh below.
			keyCnt = lasTicketCnt = sydTicketCnt = macTicketCnt = tokTicketCnt = itemCnt = 0;
			foreach (ItemInfo item in itemInfoList)
			{
				if (item.itemId == KEY_ITEM_ID)
				{
					keyCnt += item.curCnt;
				}
				else if (item.type == TICKET_ITEM_TYPE)
				{
					// The names are checked in this order, so an id holding two city names counts
					// for the first one. A ticket of any other city adds only to itemCnt.
					if (item.itemId.Contains("las")) lasTicketCnt += item.curCnt;
					else if (item.itemId.Contains("syd")) sydTicketCnt += item.curCnt;
					else if (item.itemId.Contains("mac")) macTicketCnt += item.curCnt;
					else if (item.itemId.Contains("tok")) tokTicketCnt += item.curCnt;
					itemCnt += item.curCnt;
				}
			}
			giftCnt = friendGifts.Count + inboxMessages.Count;

			if (null != InventoryUpdatedEvent)
			{
				InventoryUpdatedEvent();
			}
		}

		public void OnGetItemInfoList_Res()
		{
			LoadingManager.Instance.HideLoading();
			itemInfoList = new List<ItemInfo>(GetItemInfoList_Res.result.itemInfoList);
			Count();
		}

		public void OnGetCoinMessageList_Res()
		{
			LoadingManager.Instance.HideLoading();
			friendGifts = new List<SendCoinInfo>(GetCoinMessageList_Res.coinList.coinInfoList);
			inboxMessages = new List<UserInboxMessageInfo>(GetCoinMessageList_Res.coinList.userInboxMessageInfoList);
			Count();
		}

		public void OnAcceptCoin_Res()
		{
			// The gift is removed whatever the error code, so a refused accept also leaves the
			// list.
			friendGifts.RemoveAll(g => g.sendCoinRequestKey == AcceptCoin_Res.sendCoinRequestKey);
			OnAccepted(0 == AcceptCoin_Res.errorCode);
		}

		public void OnAcceptUserInboxMessage_Res()
		{
			inboxMessages.RemoveAll(m => m.messageUid == AcceptUserInboxMessage_Res.messageUid);
			OnAccepted(0 == AcceptUserInboxMessage_Res.errorCode);
		}

		public void OnAcceptGiftList_Res()
		{
			OnAccepted(0 == AcceptGiftList_Res.errorCode);
		}

		public void OnAcceptSlotTournamentPrize_Res()
		{
			OnAccepted(0 == AcceptSlotTournamentPrize_Res.errorCode);
		}

		private void OnAccepted(bool ok)
		{
			Count();
			// Answers that ReceiveAllGifts did not start, such as the gift list or a tournament
			// prize, find 0 here and go straight on to the popup.
			if (0 < pendingAccepts)
			{
				pendingAccepts--;
			}
			if (0 < pendingAccepts)
			{
				return;
			}
			LoadingManager.Instance.HideLoading();
			// Only the last answer's code decides. The balance is read again and the popup shown
			// when that answer succeeded, even if an earlier accept failed.
			if (ok)
			{
				GameManager.Instance.GetGameUserAssetInfo(0);
				ShowPopup_Collect(false);
			}
		}

		public void Clear()
		{
			itemInfoList.Clear();
			friendGifts.Clear();
			inboxMessages.Clear();
			pendingAccepts = 0;
			collectType = ECollectType.NONE;
			Count();
		}
	}
}
