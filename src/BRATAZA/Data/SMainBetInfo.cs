/*
 * Lists main bet values for a seat. The list is null until Clear, Reset or the setter assigns one.
 * Clear and Reset install a new list rather than empty the old one, so references taken earlier
 * keep their values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA.Data
{
	//메인베팅 정보
	//SMainBetInfo
	//신규 참가자의 베팅 정보
    public class SMainBetInfo //& SMainBetInfo
    {
        protected List<uint> m_vMainBet;

        public uint gs_uiSeatId { get; set; }

        public List<uint> gs_vMainBet { get { return m_vMainBet; } set { m_vMainBet = value; } }
		
		public void Clear()
        {
            gs_uiSeatId = 0;
            m_vMainBet = new List<uint>();
        }

        public void Reset()
        {
            gs_uiSeatId = 0;
            m_vMainBet = new List<uint>();
        }
    }
}
