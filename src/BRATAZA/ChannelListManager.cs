using System.Collections.Generic;
using QuickEngine.Common;
using Telsavex.Quatano.ESS.HostManager;

namespace BRATAZA
{
	/// <summary>
	/// The channel list from GetChannelInfoListAll2_Res: what kind of table a channel code is, its
	/// buy-in, and how many of its tickets the player holds.
	/// </summary>
	public class ChannelListManager : Singleton<ChannelListManager>
	{
		/// <summary>
		/// The channel list NetworkManager kept from the login (empty before it arrives).
		/// </summary>
		private GetChannelInfoListAll2_Res channelList
		{
			get { return NetworkManager.Instance.GetChannelInfoListAll2_Res ?? new GetChannelInfoListAll2_Res(); }
		}

		public bool IsSpinAndGoChannel(int channelCode)
		{
			return Define.EGameType.SPIN_AND_GO == Define.GetGameTypeByChannelCode((uint)channelCode);
		}

		/// <summary>
		/// Free-bet tables are the channels 100..600 (GetGameTypeByChannelCode also answers FREEBET
		/// for codes it does not know).
		/// </summary>
		public bool IsFreeBetChannel(int channelCode)
		{
			return 0 < channelCode && channelCode < 1000 && Define.EGameType.FREEBET == Define.GetGameTypeByChannelCode((uint)channelCode);
		}

		/// <summary>
		/// The final round of a city tournament is its second round, channel x002.
		/// </summary>
		public bool bIsFinalRound(uint channelCode)
		{
			return Define.EGameType.ROUND_TOURNAMENT == Define.GetGameTypeByChannelCode(channelCode) && 2 == channelCode % 1000;
		}

		public long GetChannelBuyInMoney(uint channelCode)
		{
			foreach (BlackjackRoundChannelInfo info in channelList.blackjackRoundChannelList)
			{
				if (info.channelCode == channelCode)
					return info.Deposit.Min;
			}
			foreach (BlackjackMegaChannelInfo info in channelList.blackjackMegaChannelList)
			{
				if (info.channelCode == channelCode)
					return info.Deposit.Min;
			}
			foreach (BlackjackChannelInfo info in channelList.BlackjackChannelList)
			{
				if (info.channelCode == channelCode)
					return info.Deposit.Min;
			}
			return 0;
		}

		/// <summary>
		/// The tickets the player holds for the city the channel belongs to (2xxx Las Vegas, 3xxx
		/// Sydney, 4xxx Macau, 5xxx Tokyo); other channels take no ticket.
		/// </summary>
		public int GetChannelTicketCount(uint channelCode)
		{
			InventoryManager inventory = InventoryManager.Instance;
			switch (channelCode / 1000)
			{
				case 2: return (int)inventory.lasTicketCnt;
				case 3: return (int)inventory.sydTicketCnt;
				case 4: return (int)inventory.macTicketCnt;
				case 5: return (int)inventory.tokTicketCnt;
			}
			return 0;
		}
	}
}
