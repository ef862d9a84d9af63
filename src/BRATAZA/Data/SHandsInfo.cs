/*
 * Holds one blackjack hand at a seat: hand id, seat id, card values, hand rankings and the bets
 * players placed on that hand. The Set methods append to the existing lists and never empty them,
 * so a hand is filled once after Clear or Reset. Filling the same hand twice doubles its cards,
 * rankings and bets. SRoomInfo builds these objects from room messages.
 */
using Telsavex.Quatano.Blackjack.Room;
using System.Collections.Generic;
using BRATAZA.Data;

namespace BRATAZA.Data
{
	//블랙잭에 참여하고 있는 플레이어들은 핸드 정보 (카드 정보)를 가지고 있다. 

	//블랙잭 핸드 정보
	//각 플레이어들마다 핸드 정보 (블랙잭 핸드 정보 = 1:N)
	//블랙잭 배팅 정보(핸드 정보 안에 배팅 정보 = 1:N)
    public class SHandsInfo
    {
        protected int m_uiHandsId;
        protected uint m_uiSeatId;
        protected List<int> m_vCards = new List<int>();
        protected List<int> m_vHandRankings = new List<int>();
        protected List<SBettingPlayerInfo> m_vBettingPlayerInfos = new List<SBettingPlayerInfo>();

        public int gs_uiHandsId
        {
            get { return m_uiHandsId; }
            set { m_uiHandsId = value; }
        }
        public uint gs_uiSeatId
        {
            get { return m_uiSeatId; }
            set { m_uiSeatId = value; }
        }
        /// <summary>
        /// The setter replaces the list reference outright, so a list assigned here is shared with
        /// whoever passed it in, and later SetCards calls append into that shared list.
        /// </summary>
        public List<int> gs_vCards
        {
            get { return m_vCards; }
            set { m_vCards = value; }
        }
        public List<int> gs_vHandRankings
        {
            get { return m_vHandRankings; }
            set { m_vHandRankings = value; }
        }
        public List<SBettingPlayerInfo> gs_vBettingPlayerInfos
        {
            get { return m_vBettingPlayerInfos; }
            set { m_vBettingPlayerInfos = value; }
        }

        public void SetCards(List<int> _lstCards)
        {
            foreach (var data in _lstCards)
                m_vCards.Add(data);
        }

        public void SetHandRankings(List<int> _lstHandRanking)
        {
            foreach (var data in _lstHandRanking)
                m_vHandRankings.Add(data);
        }

        /// <summary>
        /// Each incoming bet becomes a new SBettingPlayerInfo with player id, initial, pair and
        /// insurance amounts and blackjack result, appended in input order.
        /// </summary>
        public void SetBettingPlayerInfos(List<_BettingPlayerInfo> _lstBettingPlayerInfo)
        {
            SBettingPlayerInfo oBettingPlayer = null;
            foreach (var data in _lstBettingPlayerInfo)
            {
                oBettingPlayer = new SBettingPlayerInfo();
                oBettingPlayer.gs_strPlayerId = data.strPlayerId;
                oBettingPlayer.gs_llInitBetMoney = data.llInitBetMoney;
                oBettingPlayer.gs_llPairBetMoney = data.llPairBetMoney;
                oBettingPlayer.gs_llInsuranceBetMoney = data.llInsuranceBetMoney;
                oBettingPlayer.gs_llBlackjackResult = data.llBlackjackResult;
                m_vBettingPlayerInfos.Add(oBettingPlayer);
            }
        }

        public void Clear()
        {
            gs_uiSeatId = 0;
            gs_uiHandsId = 0;
            m_vCards.Clear();
            m_vHandRankings.Clear();
            m_vBettingPlayerInfos.Clear();
        }

        /// <summary>
        /// Performs the same steps as Clear; both keep the same list instances and empty them.
        /// </summary>
        public void Reset()
        {
            gs_uiSeatId = 0;
            gs_uiHandsId = 0;
            m_vCards.Clear();
            m_vHandRankings.Clear();
            m_vBettingPlayerInfos.Clear();
        }
    }
}
