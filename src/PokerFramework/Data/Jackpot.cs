/*
 * Holds a jackpot win: the channel and room IDs, the winner's player ID and nickname, the prize
 * money and the card IDs.
 */
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class Jackpot
	{
		private int m_iChannelID;
		private int m_iRoomID;
		private string m_strPlayerId = string.Empty;
		private string m_strNickname = string.Empty;
		private long m_llPrizeMoney;		
		private List<uint> m_vCardId = new List<uint>();

		public Jackpot()
		{
		}

		public void Clear()
		{
			m_iChannelID = 0;
			m_iRoomID = 0;
			m_strPlayerId = string.Empty;
			m_strNickname = string.Empty;
			m_llPrizeMoney = 0;
			m_vCardId = new List<uint>();
		}

		/// <summary>
		/// Both this setter and Clear swap in a new list rather than clearing the old one, so a
		/// list taken from the getter earlier keeps its old cards. The setter copies value element
		/// by element.
		/// </summary>
		public List<uint> gs_lstICardID
		{
			get { return m_vCardId; }
			set {
				m_vCardId = new List<uint>();
				foreach(uint _card in value) {
					m_vCardId.Add(_card);
				}
			}
		}

		public long gs_llPrizeMoney
		{
			get { return m_llPrizeMoney; }
			set { m_llPrizeMoney = value; }
		}

		public string gs_strNickname
		{
			get { return m_strNickname; }
			set { m_strNickname = value; }
		}

		public string gs_strPlayerID
		{
			get { return m_strPlayerId; }
			set { m_strPlayerId = value; }
		}

		public int gs_iRoomID
		{
			get { return m_iRoomID; }
			set { m_iRoomID = value; }
		}

		public int gs_iChannelID
		{
			get { return m_iChannelID; }
			set { m_iChannelID = value; }
		}
	}
}
