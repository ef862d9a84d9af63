/*
 * Extends the shared player record with blackjack fields: display texts, seat number, room and
 * game ids, accumulated, current and pair bet amounts, and a list of main bet values. Clear and
 * Reset first run their base versions and then blank these fields in the same way.
 */
using FBCommonFramework.Data;
using PokerFramework.Data;
using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA.Data
{
    //간소화된 플레이어 기본 정보
    //Player_Gain_Ntf
    //참가하고 있는 플레이어 정보 확인용
    public class SPlayerInfo : FBCommonFramework.Data.PlayerInfo // & SPlayerInfo
    {
        public string gs_strTodayMoney { get; set; }
        public string gs_strSex { get; set; }
        public uint gs_uiSitDownNum { get; set; }
        public int gs_iRoomID { get; set; }
        public string gs_strGameID { get; set; }
        public long gs_llAccumulateBetMoney { get; set; }
        public long gs_llBettingMoney { get; set; }
        public long gs_llPairBetMoney { get; set; }
        protected List<uint> m_vMainBetMoney = new List<uint>();
        /// <summary>
        /// The setter replaces the list reference, so a list assigned here is shared with the
        /// caller and is emptied in place by a later Clear or Reset.
        /// </summary>
        public List<uint> gs_vMainBetMoney { get { return m_vMainBetMoney; } set { m_vMainBetMoney = value; } }

        public override void Clear()
        {
            base.Clear();
            gs_strTodayMoney = string.Empty;
            gs_strSex = string.Empty;
            gs_uiSitDownNum = 0;
            gs_iRoomID = 0;
            gs_strGameID = string.Empty;
            gs_llAccumulateBetMoney = 0;
            gs_llBettingMoney = 0;
            gs_llPairBetMoney = 0;
            // Empties the list in place instead of allocating a new one, unlike SMainBetInfo, so
            // every holder of this list sees it empty.
            m_vMainBetMoney.Clear();
        }

        public override void Reset()
        {
            base.Reset();
            gs_strTodayMoney = string.Empty;
            gs_strSex = string.Empty;
            gs_uiSitDownNum = 0;
            gs_iRoomID = 0;
            gs_strGameID = string.Empty;
            gs_llAccumulateBetMoney = 0;
            gs_llBettingMoney = 0;
            gs_llPairBetMoney = 0;
            m_vMainBetMoney.Clear();
        }
    }
}
