/*
 * Holds one betting prompt for a player: a key, the player ID, the enabled button codes, the pot
 * money and the amount that can be bet. Clone copies another instance field by field through the
 * properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	[Serializable]
	public class BettingInfo
	{
		protected int m_iKey;
		protected string m_strPlayerID = string.Empty;
		protected List<int> m_vEnableButtons = new List<int>();	// persist
		protected long m_llPotMoney; // persist
		protected long m_llAbletoBetMoney; // persist

		public BettingInfo()
		{
		}

		public virtual void Clear()
		{
			m_iKey = 0;
			m_strPlayerID = string.Empty;
			m_vEnableButtons = new List<int>();
			m_llPotMoney = 0;
			m_llAbletoBetMoney = 0;
		}
		
		public int gs_iKey
		{
			get { return m_iKey; }
			set { m_iKey = value; }
		}
		
		public string gs_strPlayerID
		{
			get { return m_strPlayerID; }
			set { m_strPlayerID = value; }
		}
		
		/// <summary>
		/// The setter copies value. A non-empty list is first replaced by a new one, so earlier
		/// holders keep the old contents; an empty list is appended to in place.
		/// </summary>
		public List<int> gs_vEnableButtons
		{
			get { return m_vEnableButtons; }
			set { 
				if (m_vEnableButtons.Count > 0) {
					m_vEnableButtons = new List<int>();
				}
				foreach(int _button in value) {
					m_vEnableButtons.Add(_button);
				}
			}
		}

		/// <summary>
		/// Unlike the property setter, this clears the same list in place, so anyone holding a
		/// reference to it sees the new buttons.
		/// </summary>
		public void SetEnableButtons(List<int> value)
		{
			if (m_vEnableButtons.Count > 0) {
				m_vEnableButtons.Clear();
			}
			foreach(int _button in value) {
				m_vEnableButtons.Add(_button);
			}
		}

		public long gs_llPotMoney
		{
			get { return m_llPotMoney; }
			set { m_llPotMoney = value; }
		}

		public long gs_llAbletoBetMoney
		{
			get { return m_llAbletoBetMoney; }
			set { m_llAbletoBetMoney = value; }
		}

        public void Clone( BettingInfo _oValue )
        {
            this.gs_iKey = _oValue.gs_iKey;
            this.gs_strPlayerID = _oValue.gs_strPlayerID;
            this.gs_vEnableButtons = _oValue.gs_vEnableButtons;
            this.gs_llPotMoney = _oValue.gs_llPotMoney;
            this.gs_llAbletoBetMoney = _oValue.gs_llAbletoBetMoney;
        }
	}
}
