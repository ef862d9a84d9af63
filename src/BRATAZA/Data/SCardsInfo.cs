using System.Collections.Generic;

namespace BRATAZA.Data
{
	//한 핸드의 카드 정보
	//DealCard_Ntf, DealCardToPlayer_Noti, OpenDealerCard_Noti
	//핸드의 카드들과 족보, 애니메이션 한 장의 카드 아이디
	public class SCardsInfo //& SCardsInfo
	{
		protected int m_iCardId;
		protected uint m_uiSeatId;
		protected uint m_uiHandsId;
		protected List<int> m_vCardId = new List<int>();
		protected List<int> m_vHandRanking = new List<int>();

		/// <summary>
		/// The one card an animation deals; 0 is a card shown face down.
		/// </summary>
		public int gs_iCardId
		{
			get { return m_iCardId; }
			set { m_iCardId = value; }
		}
		public uint gs_uiSeatId
		{
			get { return m_uiSeatId; }
			set { m_uiSeatId = value; }
		}
		public uint gs_uiHandsId
		{
			get { return m_uiHandsId; }
			set { m_uiHandsId = value; }
		}
		public List<int> gs_vCardId { get { return m_vCardId; } }
		public List<int> gs_vHandRanking { get { return m_vHandRanking; } }

		/// <summary>
		/// Replaces the cards with a copy; the unsigned ids are stored as int.
		/// </summary>
		public void SetCardId(List<uint> value)
		{
			m_vCardId.Clear();
			foreach (var data in value)
				m_vCardId.Add((int)data);
		}

		/// <summary>
		/// Replaces the rankings with a copy, so a ranking list shared between hands is not
		/// emptied with this one.
		/// </summary>
		public void SetHandRanking(List<int> value)
		{
			m_vHandRanking.Clear();
			foreach (var data in value)
				m_vHandRanking.Add(data);
		}

		public void Clear()
		{
			m_iCardId = 0;
			m_uiSeatId = 0;
			m_uiHandsId = 0;
			m_vCardId.Clear();
			m_vHandRanking.Clear();
		}
	}
}
