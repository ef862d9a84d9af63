/*
 * Holds the card deal for one round: each seat's hands with their card ids and hand rankings, plus
 * the dealer's rankings and card ids. Each setter empties the list it already owns and refills it
 * from the incoming message data, so a call replaces the old contents instead of adding to them.
 * The getters return those same list instances, so a reference taken earlier also shows later
 * refills and Clear.
 */
using System.Collections.Generic;
using UnityEngine;
using BRATAZA.Data;
using Telsavex.Quatano.Blackjack.Room;

namespace BRATAZA.Data
{
	//블랙잭 참여자들과 딜러의 카드 할당
	//블랙잭 참여자와 딜러 카드패별 족보
	//DealCard_Ntf
	//참여자들, 딜러의 카드들
	public class SDealCard //& SDealCard
	{
		private List<SCardsInfo> m_vCardsInfo = new List<SCardsInfo>();
		private List<int> m_vDealerHandRanking = new List<int>();
		private List<int> m_vDealerCardId = new List<int>();
		
		public List<SCardsInfo> gs_vCardsInfo { get { return m_vCardsInfo; } }
		/// <summary>
		/// Each incoming entry becomes a new SCardsInfo with its hand and seat ids. A null argument
		/// makes the foreach throw after the old entries are already gone.
		/// </summary>
		public void SetCardsInfo(List<_CardsInfo> value)
		{
			if (m_vCardsInfo != null)
				m_vCardsInfo.Clear();
			else
				m_vCardsInfo = new List<SCardsInfo>();

			foreach (var cardsInfo in value)
			{
				SCardsInfo oCardsInfo = new SCardsInfo();
				oCardsInfo.gs_uiHandsId = cardsInfo.nHandsId;
				oCardsInfo.gs_uiSeatId = cardsInfo.nSeatId;
				oCardsInfo.SetCardId(cardsInfo.lstCardId);
				oCardsInfo.SetHandRanking(cardsInfo.lstHandRanking);
				m_vCardsInfo.Add(oCardsInfo);
			}
		}

		public List<int> gs_vDealerHandRanking { get { return m_vDealerHandRanking; } }
		public void SetDealerHandRanking(List<int> value)
		{
			if (m_vDealerHandRanking != null)
				m_vDealerHandRanking.Clear();
			else
				m_vDealerHandRanking = new List<int>();

			foreach (var data in value)
				m_vDealerHandRanking.Add(data);
		}

		public List<int> gs_vDealerCardId { get { return m_vDealerCardId; } }
		public void SetDealerCardId(List<uint> value)
		{
			if (m_vDealerCardId != null)
				m_vDealerCardId.Clear();
			else
				m_vDealerCardId = new List<int>();

			int iTemp;
			foreach (var data in value)
			{
				// In the default unchecked context, an id above int.MaxValue wraps to a negative
				// number, e.g. 4294967295 becomes -1.
				iTemp = (int)data;
				m_vDealerCardId.Add(iTemp);
			}
		}

		public void Clear()
		{
			m_vCardsInfo.Clear();
			m_vDealerHandRanking.Clear();
			m_vDealerCardId.Clear();
		}
	}
}
