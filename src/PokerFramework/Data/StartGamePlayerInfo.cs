/*
 * Holds one player's figures at game start: the player ID, the playing money and the blind bet.
 * Clear puts the ID back to empty and both amounts to zero.
 */
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class StartGamePlayerInfo
	{
		protected string m_strPlayerId = string.Empty;
		protected long m_llPlayingMoney;
		protected long m_llBlindBetMoney;

		public StartGamePlayerInfo()
		{
		}

		public void Clear()
		{
			m_strPlayerId = string.Empty;
			m_llPlayingMoney = 0;
			m_llBlindBetMoney = 0;
		}

		public string gs_strPlayerID
		{
			get { return m_strPlayerId; }
			set { m_strPlayerId = value; }
		}

		public long gs_llPlayingMoney
		{
			get { return m_llPlayingMoney; }
			set { m_llPlayingMoney = value; }
		}
		
		public long gs_llBlindBetMoney
		{
			get { return m_llBlindBetMoney; }
			set { m_llBlindBetMoney = value; }
		}
	}
}
