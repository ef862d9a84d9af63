/*
 * Extends the service-level room record with the boss seat, game mode, pot and seed money, and a
 * game player ID.
 */
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class RoomInfo : ServiceFramework.Data.RoomInfo
	{
		protected int m_iBossSeatId; // persist
		protected int m_iGameMode; // persist
		/// <summary>
		/// There are three separate pot-related amounts; each has its own property and none is
		/// derived from another here.
		/// </summary>
		protected long m_llTotalPotMoney;	
		protected long m_llSeedMoney;	
		protected long m_llGameTotalPotMoney;	
		protected string m_strGamePlayerID = string.Empty;

		public RoomInfo()
			: base()
		{
		}

		/// <summary>
		/// Zeroes all six added fields after the base clear.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			m_iBossSeatId = 0;
			m_iGameMode = 0;
			m_llTotalPotMoney = 0;
			m_llSeedMoney = 0;
			m_llGameTotalPotMoney = 0;
			m_strGamePlayerID = string.Empty;
		}

		/// <summary>
		/// Zeroes the money fields and the game player ID but keeps the boss seat and game mode,
		/// which Clear does reset.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			m_llTotalPotMoney = 0;
			m_llSeedMoney = 0;
			m_llGameTotalPotMoney = 0;
			m_strGamePlayerID = string.Empty;
		}

		public int gs_iBossSeatId
		{
			set { m_iBossSeatId = value; }
			get { return m_iBossSeatId; }
		}

		public int gs_iGameMode
		{
			set { m_iGameMode = value; }
			get { return m_iGameMode; }
		}

		public long gs_llTotalPotMoney
		{
			set { m_llTotalPotMoney = value; }
			get { return m_llTotalPotMoney; }
		}

		public long gs_llSeedMoney
		{
			set { m_llSeedMoney = value; }
			get { return m_llSeedMoney; }
		}


		public string gs_strGamePlayerID
		{
			set { m_strGamePlayerID = value; }
			get { return m_strGamePlayerID; }
		}
		
		public long gs_llGameTotalPotMoney
		{
			set { m_llGameTotalPotMoney = value; }
			get { return m_llGameTotalPotMoney; }
		}
	}
}
