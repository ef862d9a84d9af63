/*
 * Converts end-of-game messages into client-side results. SEndGamePlayerInfo holds one hand's
 * outcome and bet amounts. SEndGame collects those per-hand results together with a per-player
 * list of another end-game type, the dealer's cards, the dealer ranking and a point value.
 * SEndGameNoti only passes Clear on to its base. Each list setter in SEndGame empties the list it
 * owns and refills it, so references from the getters show the new contents.
 */
using System.Collections.Generic;
using BRATAZA.Data;
using FBCommonFramework.Data;
using Telsavex.Quatano.Blackjack.Room;
using Telsavex.Quatano.FBCommon.Room;
using System.Linq;

namespace BRATAZA.Data
{
    //승패 결과
    //EndGame_Ntf
    //각 플레이어의 게임 결과

    public class SEndGamePlayerInfo //& SEndGamePlayerInfo
    {
        protected string m_strPlayerId;
        protected uint m_uiBetPlayerSeatId;
        protected uint m_uiBetSeatId;
        protected uint m_uiHandsId;
		protected uint m_uiGameResult;
		protected int m_iRanking;
        protected long m_llInitBetMoney;
        protected long m_llPairBetMoney;
        protected long m_llInsuranceBetMoney;
        protected long m_llMoreBetMoney;
        protected long m_llChangedMoney;
        protected long m_llPairBetResultMoney;
        /// <summary>
        /// Created at construction and only emptied in place by Set and Clear, so the reference
        /// from gs_vCardId stays valid for the object's lifetime.
        /// </summary>
        private List<uint> m_vCardId = new List<uint>();

        public string gs_strPlayerId
        {
            get { return m_strPlayerId; }
            set { m_strPlayerId = value; }
        }
        public uint gs_uiBetPlayerSeatId
        {
            get { return m_uiBetPlayerSeatId; }
            set { m_uiBetPlayerSeatId = value; }
        }
        public uint gs_uiBetSeatId
        {
            get { return m_uiBetSeatId; }
            set { m_uiBetSeatId = value; }
        }
        public uint gs_uiHandsId
        {
            get { return m_uiHandsId; }
            set { m_uiHandsId = value; }
        }
        public uint gs_uiGameResult
        {
            get { return m_uiGameResult; }
            set { m_uiGameResult = value; }
        }
        public int gs_iRanking
        {
            get { return m_iRanking; }
            set { m_iRanking = value; }
        }
        public long gs_llInitBetMoney
        {
            get { return m_llInitBetMoney; }
            set { m_llInitBetMoney = value; }
        }
        public long gs_llPairBetMoney
        {
            get { return m_llPairBetMoney; }
            set { m_llPairBetMoney = value; }
        }
        public long gs_llInsuranceBetMoney
        {
            get { return m_llInsuranceBetMoney; }
            set { m_llInsuranceBetMoney = value; }
        }
        public long gs_llMoreBetMoney
        {
            get { return m_llMoreBetMoney; }
            set { m_llMoreBetMoney = value; }
        }
        public long gs_llChangedMoney
        {
            get { return m_llChangedMoney; }
            set { m_llChangedMoney = value; }
        }
        public long gs_llPairBetResultMoney
        {
            get { return m_llPairBetResultMoney; }
            set { m_llPairBetResultMoney = value; }
        }

        public List<uint> gs_vCardId
        {
            get { return m_vCardId; }
        }

        /// <summary>
        /// Copies the elements of the given list rather than keeping the caller's list, so later
        /// changes to that list do not show here. A null argument throws in the foreach after the
        /// old ids are already removed.
        /// </summary>
        public void Set(List<uint> value)
        {
            if (m_vCardId != null)
                m_vCardId.Clear();
            else
                m_vCardId = new List<uint>();

            foreach (var data in value)
                m_vCardId.Add(data);
        }

        /// <summary>
        /// Sets every scalar to zero and the player id to an empty string, and keeps the same card
        /// list instance, now empty.
        /// </summary>
        public void Clear()
        {
            m_strPlayerId = string.Empty;
            m_uiBetPlayerSeatId = 0;
            m_uiBetSeatId = 0;
            m_uiHandsId = 0;
            m_uiGameResult = 0;
            m_iRanking = 0;
            m_llInitBetMoney = 0;
            m_llPairBetMoney = 0;
            m_llInsuranceBetMoney = 0;
            m_llMoreBetMoney = 0;
            m_llChangedMoney = 0;
            m_llPairBetResultMoney = 0;
            m_vCardId.Clear();
        }

    }

    public class SEndGame //& SEndGame
    {
        protected int m_iDealerRanking;
        protected uint m_ollPlayerPoint;
        private List<SEndGamePlayerInfo> m_vEndGamePlayerInfo = new List<SEndGamePlayerInfo>();
        private List<EndGameFBPlayerInfo> m_vEndGameFBPlayerInfo = new List<EndGameFBPlayerInfo>();
        private List<uint> m_vDealerCardId = new List<uint>();

        public List<SEndGamePlayerInfo> gs_vEndGamePlayerInfo { get { return m_vEndGamePlayerInfo; } }
        /// <summary>
        /// Builds one SEndGamePlayerInfo per incoming entry, in input order. This mapping fills the
        /// seat, hand, ranking and money fields, but it leaves gs_uiBetPlayerSeatId at 0 and the
        /// card list empty.
        /// </summary>
        public void SetEndGamePlayerInfo(List<Telsavex.Quatano.Blackjack.Room._EndGamePlayerInfo> value)
        {
            if (m_vEndGamePlayerInfo != null)
                m_vEndGamePlayerInfo.Clear();
            else
                m_vEndGamePlayerInfo = new List<SEndGamePlayerInfo>();

            foreach (var EndGamePlayerInfo in value)
            {
                SEndGamePlayerInfo oEndGamePlayerInfo = new SEndGamePlayerInfo();
                // The result is parsed from its text form as an unsigned number, so a value whose
                // string is "2" stores 2. Text that is not a non-negative integer within uint
                // range makes Convert.ToUInt32 throw FormatException or OverflowException.
                string cGameResult = EndGamePlayerInfo.cGameResult.ToString();
                oEndGamePlayerInfo.gs_uiGameResult = System.Convert.ToUInt32(cGameResult);
                oEndGamePlayerInfo.gs_strPlayerId = EndGamePlayerInfo.strPlayerId;
                oEndGamePlayerInfo.gs_uiBetSeatId = EndGamePlayerInfo.nSeatId;
                oEndGamePlayerInfo.gs_uiHandsId = EndGamePlayerInfo.nHandsId;
                oEndGamePlayerInfo.gs_iRanking = EndGamePlayerInfo.nRanking;
                oEndGamePlayerInfo.gs_llInitBetMoney = EndGamePlayerInfo.llInitBetMoney;
                oEndGamePlayerInfo.gs_llPairBetMoney = EndGamePlayerInfo.llPairBetMoney;
                oEndGamePlayerInfo.gs_llInsuranceBetMoney = EndGamePlayerInfo.llInsuranceBetMoney;
                oEndGamePlayerInfo.gs_llMoreBetMoney = EndGamePlayerInfo.llMoreBetMoney;
                oEndGamePlayerInfo.gs_llChangedMoney = EndGamePlayerInfo.llChangedMoney;
                oEndGamePlayerInfo.gs_llPairBetResultMoney = EndGamePlayerInfo.llPairBetResultMoney;
                m_vEndGamePlayerInfo.Add(oEndGamePlayerInfo);
            }
        }

        public List<EndGameFBPlayerInfo> gs_vEndGameFBPlayerInfo { get { return m_vEndGameFBPlayerInfo; } }

        /// <summary>
        /// Searches the list in order, comparing player ids with string equality. When nothing
        /// matches, it appends a fresh entry with default fields and returns it, so the caller
        /// always gets an entry that is already in the list.
        /// </summary>
        private EndGameFBPlayerInfo GetEndGameFBPlayerInfo(string _strPlayerId)
        {
            for (int i = 0; i < m_vEndGameFBPlayerInfo.Count; ++i)
            {
                if (m_vEndGameFBPlayerInfo[i].gs_strPlayerID == _strPlayerId)
                {
                    return m_vEndGameFBPlayerInfo[i];
                }
            }

            // 목록에 없는 경우 새로 추가하고 반환합니다.
            EndGameFBPlayerInfo _newInfo = new EndGameFBPlayerInfo();
            m_vEndGameFBPlayerInfo.Add(_newInfo);
            return _newInfo;
        }

        /// <summary>
        /// Rebuilds the list from scratch. Lookups go through GetEndGameFBPlayerInfo, so two input
        /// entries with the same player id end up as one list entry: the first creates it and sets
        /// its id, and the second finds it. For example, ids A, B, A produce two entries, A then B.
        /// </summary>
        public void SetEndGameFBPlayerInfo(List<Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo> value)
        {
            
            if (m_vEndGameFBPlayerInfo != null)
                m_vEndGameFBPlayerInfo.Clear();
            else
                m_vEndGameFBPlayerInfo = new List<EndGameFBPlayerInfo>();

            foreach (var info in value)
            {
                //오토 추가
                EndGameFBPlayerInfo oEndGameFBPlayerInfo = new EndGameFBPlayerInfo();
                oEndGameFBPlayerInfo = GetEndGameFBPlayerInfo(info.strPlayerId); // 오토 진행 떄문에 추가
                //오토 추가 끝 
                oEndGameFBPlayerInfo.gs_strPlayerID = info.strPlayerId;
                if (!m_vEndGameFBPlayerInfo.Contains(oEndGameFBPlayerInfo))
                    m_vEndGameFBPlayerInfo.Add(oEndGameFBPlayerInfo);
            }
        }

        public List<uint> gs_vDealerCardId { get { return m_vDealerCardId; } }
        /// <summary>
        /// Copies the dealer card ids one by one into the owned list, replacing whatever it held
        /// before.
        /// </summary>
        public void SetDealerCardId(List<uint> value)
        {
            if (m_vDealerCardId != null)
                m_vDealerCardId.Clear();
            else
                m_vDealerCardId = new List<uint>();

            foreach (var cardid in value)
            {
                m_vDealerCardId.Add(cardid);
            }
        }

        public int gs_iDealerRanking
        {
            get { return m_iDealerRanking; }
            set { m_iDealerRanking = value; }
        }

        public uint gs_ollPlayerPoint
        {
            get { return m_ollPlayerPoint; }
            set { m_ollPlayerPoint = value; }
        }

        /// <summary>
        /// Empties all three lists in place and zeroes the dealer ranking and the point, so
        /// references handed out by the getters become empty rather than stale.
        /// </summary>
        public void Clear()
        {
            m_vEndGamePlayerInfo.Clear();
            m_vEndGameFBPlayerInfo.Clear();
            m_vDealerCardId.Clear();
            m_iDealerRanking = 0;
            m_ollPlayerPoint = 0;
        }
    }

    //이전 게임 결과 확인
    public class SEndGameNoti : PokerFramework.Data.EndGameNoti
    {
        /// <summary>
        /// Adds nothing to the base reset; it only calls it.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
        }
    }
}
