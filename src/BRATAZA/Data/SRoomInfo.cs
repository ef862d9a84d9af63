/*
 * Turns a room information notification into client state: table bet limits, the used card count,
 * the dummy card flag, the seat and hand now playing, the dealer's cards and rankings, and every
 * player hand as SHandsInfo. The three lists are not allocated at declaration; Clear or Reset
 * creates them. SetInfo and its helpers only append, so the needed order is Clear or Reset, then
 * SetInfo. Calling SetInfo twice without a reset in between duplicates the dealer cards, rankings
 * and hands.
 */
using FBCommonFramework.Data;
using Telsavex.Quatano.Blackjack.Room;
using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA.Data
{
    //블랙잭 & 블랙잭 환영 & 페어 팁 & 21+3 & 트리블 블랙잭 & 블랙잭 & 업다운 블랙잭 게임
    //RoomInfo_Noti & RoomInfo_Noti & RoomInfo_Noti & RoomInfo_Noti & RoomInfo_Noti & RoomInfo_Noti & RoomInfo_Noti
    //방의 정보
    //블랙잭 방정보
    //spoker 인게임 정보 상속
    public class SRoomInfo : RoomInfo //& SRoomInfo & SRoomInfo & SRoomInfo & SRoomInfo & SRoomInfo & SRoomInfo & SRoomInfo
    {
        public long gs_llMaxBetMoney { get; set; }
        public long gs_llMinBetMoney { get; set; }
        public long gs_llMaxPairBetMoney { get; set; }
        public long gs_llMinPairBetMoney { get; set; }
        public uint gs_uiUsedCardCount { get; set; }
        public bool gs_bIsPresentDummyCard { get; set; }
        public uint gs_uiPlayingSeatId { get; set; }
        public uint gs_uiPlayingHandsId { get; set; }
        /// <summary>
        /// Null until Clear, Reset or its setter runs, and SetDealerCards throws when it appends to
        /// a null list.
        /// </summary>
        protected List<int> m_vDealerCards;
        protected List<int> m_vDealerHandRanking;
        protected List<SHandsInfo> m_vBlackjackHandsInfo;
        public List<int> gs_vDealerCards { get { return m_vDealerCards; } set { m_vDealerCards = value; } }
        public List<int> gs_vDealerHandRanking { get { return m_vDealerHandRanking; } set { m_vDealerHandRanking = value; } }
        public List<SHandsInfo> gs_vBlackjackHandsInfo { get { return m_vBlackjackHandsInfo; } set { m_vBlackjackHandsInfo = value; } }

        /// <summary>
        /// The base state is cleared first. The lists are replaced with new instances, so lists
        /// obtained earlier through the getters keep their old entries.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            gs_llMaxBetMoney = 0;
            gs_llMinBetMoney = 0;
            gs_llMaxPairBetMoney = 0;
            gs_llMinPairBetMoney = 0;
            gs_uiUsedCardCount = 0;
            gs_bIsPresentDummyCard = false;
            gs_uiPlayingSeatId = 0;
            gs_uiPlayingHandsId = 0;
            m_vDealerCards = new List<int>();
            m_vDealerHandRanking = new List<int>();
            m_vBlackjackHandsInfo = new List<SHandsInfo>();
        }

        public override void Reset()
        {
            base.Reset();
            gs_llMaxBetMoney = 0;
            gs_llMinBetMoney = 0;
            gs_llMaxPairBetMoney = 0;
            gs_llMinPairBetMoney = 0;
            gs_uiUsedCardCount = 0;
            gs_bIsPresentDummyCard = false;
            gs_uiPlayingSeatId = 0;
            gs_uiPlayingHandsId = 0;
            m_vDealerCards = new List<int>();
            m_vDealerHandRanking = new List<int>();
            m_vBlackjackHandsInfo = new List<SHandsInfo>();
        }

        /// <summary>
        /// Overwrites the scalar fields but appends to the three list fields. It relies on a prior
        /// Clear or Reset both to allocate the lists and to keep this room's data from stacking
        /// onto the previous data.
        /// </summary>
        public void SetInfo(RoomInfo_Noti _oRoomInfo)
        {
            gs_llMaxBetMoney = _oRoomInfo.clBlackjackRoomInfo.llMaxBetMoney;
            gs_llMinBetMoney = _oRoomInfo.clBlackjackRoomInfo.llMinBetMoney;
            gs_llMaxPairBetMoney = _oRoomInfo.clBlackjackRoomInfo.llMaxPairBetMoney;
            gs_llMinPairBetMoney = _oRoomInfo.clBlackjackRoomInfo.llMinPairBetMoney;
            gs_uiUsedCardCount = _oRoomInfo.clBlackjackRoomInfo.nUsedCardCount;
            gs_bIsPresentDummyCard = _oRoomInfo.clBlackjackRoomInfo.bIsPresentDummyCard;
            gs_uiPlayingSeatId = _oRoomInfo.clBlackjackRoomInfo.nCurSeatId;
            gs_uiPlayingHandsId = _oRoomInfo.clBlackjackRoomInfo.nCurHandsId;
            SetDealerCards(_oRoomInfo.lstDealerCards);
            SetDealerHandRanking(_oRoomInfo.lstDealerHandRanking);
            SetBlackjackHandsInfo(_oRoomInfo.lstBlackjackHandsInfo);
        }

        /// <summary>
        /// Appends each value in order; a null argument throws.
        /// </summary>
        public void SetDealerCards(List<int> _lstDealerCards)
        {
            foreach (var data in _lstDealerCards)
                m_vDealerCards.Add(data);
        }

        // 딜러의 족보 num = 카드의 같은 넘버 개수
        public void SetDealerHandRanking(List<int> _lstDealerHandRanking)
        {
            foreach (var data in _lstDealerHandRanking)
                m_vDealerHandRanking.Add(data);
        }

        /// <summary>
        /// Creates one new SHandsInfo per incoming hand, with the hand id cast to int; values
        /// beyond int range wrap in the default unchecked context. Each new hand starts with empty
        /// lists, so its appending Set calls hold exactly this message's data.
        /// </summary>
        public void SetBlackjackHandsInfo(List<_HandsInfo> _lstBlackjackHandsInfo)
        {
            SHandsInfo oHandsInfo = null;
            foreach (var _data in _lstBlackjackHandsInfo)
            {
                oHandsInfo = new SHandsInfo();
                oHandsInfo.gs_uiHandsId = (int)_data.nHandsId;
                oHandsInfo.gs_uiSeatId = _data.nSeatId;
                oHandsInfo.SetCards(_data.lstCards);
                oHandsInfo.SetHandRankings(_data.lstHandRanking);
                oHandsInfo.SetBettingPlayerInfos(_data.lstBettingPlayerInfo);
                m_vBlackjackHandsInfo.Add(oHandsInfo);
            }
        }
    }
}
