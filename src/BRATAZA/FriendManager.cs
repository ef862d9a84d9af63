using System;
using System.Collections.Generic;
using QuickEngine.Common;

namespace BRATAZA
{
	/// <summary>
	/// The player's Facebook friends (their fbids) and those chosen to receive a free gift.
	/// </summary>
	public class FriendManager : Singleton<FriendManager>
	{
		public List<string> facebookFriendList = new List<string>();

		public List<string> selectedListinSendGift = new List<string>();

		/// <summary>
		/// Raised with the number of friends selected whenever the selection changes.
		/// </summary>
		public event Action<int> FriendGiftTabRefreshEvent;

		public event Action ContinueSendGiftEvent;

		public bool IsFriendPossibleReceiveGift()
		{
			return SocialManager.Instance.loginCode == ELoginCode.Facebook && 0 < facebookFriendList.Count;
		}

		public void FriendSendGiftSelectAll(bool select)
		{
			selectedListinSendGift.Clear();
			if (select)
			{
				selectedListinSendGift.AddRange(facebookFriendList);
			}

			if (null != FriendGiftTabRefreshEvent)
			{
				FriendGiftTabRefreshEvent(selectedListinSendGift.Count);
			}
		}

		public void Clear()
		{
			facebookFriendList.Clear();
			selectedListinSendGift.Clear();
		}
	}
}
