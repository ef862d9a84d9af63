/*
 * Extends the service-level player record with betting figures, selected and dropped card IDs, a
 * hand ranking and four card lists. Clear resets everything, while Reset keeps the joined money
 * and the previous bet button. Setting the rank-only cards, in either int or uint form, also
 * rebuilds the separate temporary rank-only copy.
 */
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class PlayerInfo : ServiceFramework.Data.PlayerInfo
	{
		protected long m_llTotalBetMoney; // persist
		protected long m_llPrevBetMoney; // persist
		protected int m_iPrevBetButton; // persist
		protected List<int> m_lstITakeCard = new List<int>(); // persist
		protected List<int> m_lstIRankTopCard = new List<int>(); // persist
		protected int m_iHandRanking; // persist
		protected int m_iSelectedCardID; // persist
		protected int m_iDropCardID; // persist
		protected List<int> m_lstIOnlyRankCard = new List<int>(); // persist
		protected List<int> m_lstITmpOnlyRankCard = new List<int>(); // persist
		// 조인한 머니와 게임 완료후의 머니 차이.
		protected long m_llMoneyJoined; // persist

		public PlayerInfo()
			: base()
		{
		}

		public override void Clear()
		{
			base.Clear();

			m_llTotalBetMoney = 0;
			m_llPrevBetMoney = 0;
			
			m_llMoneyJoined = 0;
			
			m_iPrevBetButton = 0;
			
			m_iSelectedCardID = 0;
			m_iDropCardID = 0;
			m_iHandRanking = 0;

			ClearList();
		}

		/// <summary>
		/// Unlike Clear, this leaves m_llMoneyJoined and m_iPrevBetButton as they are, though it
		/// still zeroes the previous bet money.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			m_llTotalBetMoney = 0;
			m_llPrevBetMoney = 0;
			
			m_iSelectedCardID = 0;
			m_iDropCardID = 0;
			m_iHandRanking = 0;
			
			ClearList();
		}
		
		/// <summary>
		/// Clears all four lists in place, so lists taken from the getters earlier become empty
		/// too.
		/// </summary>
		private void ClearList()
		{
			m_lstITakeCard.Clear();
			m_lstIRankTopCard.Clear();
			m_lstIOnlyRankCard.Clear();
			m_lstITmpOnlyRankCard.Clear();
		}

		public long gs_llTotalBetMoney
		{
			get { return m_llTotalBetMoney; }
			set { m_llTotalBetMoney = value; }
		}
		
		public long gs_llPrevBetMoney
		{
			get { return m_llPrevBetMoney; }
			set { m_llPrevBetMoney = value; }
		}
		
		public int gs_iPrevBetButton
		{
			get { return m_iPrevBetButton; }
			set { m_iPrevBetButton = value; }
		}
		
		/// <summary>
		/// The setters copy value into the existing list rather than keep it, so later changes to
		/// the caller's list do not show here.
		/// </summary>
		public List<int> gs_lstITakeCard
		{
			get { return m_lstITakeCard; }
			set {
				if (null != m_lstITakeCard) {
					m_lstITakeCard.Clear();
				} else {
					m_lstITakeCard = new List<int>();
				}
				foreach(int _card in value) {
					m_lstITakeCard.Add(_card);
				}
			}
		}

		public List<uint> gs_lstUiTakeCard
		{
			set {
				if (null != m_lstITakeCard) {
					m_lstITakeCard.Clear();
				} else {
					m_lstITakeCard = new List<int>();
				}
				foreach(uint _card in value) {
					m_lstITakeCard.Add(( int )_card);
				}
			}
		}		
		
		public List<int> gs_lstIRankTopCard
		{
			get { return m_lstIRankTopCard; }
			set {
				if (null != m_lstIRankTopCard) {
					m_lstIRankTopCard.Clear();
				} else {
					m_lstIRankTopCard = new List<int>();
				}
				foreach(int _card in value) {
					m_lstIRankTopCard.Add(_card);
				}
			}
		}

		public List<uint> gs_lstUiRankTopCard
		{
			set {
				if (null != m_lstIRankTopCard) {
					m_lstIRankTopCard.Clear();
				} else {
					m_lstIRankTopCard = new List<int>();
				}
				foreach(uint _card in value) {
					m_lstIRankTopCard.Add(( int )_card);
				}
			}
		}
		
		public int gs_iSelectedCardID
		{
			get { return m_iSelectedCardID; }
			set { m_iSelectedCardID = value; }
		}
		
		public int gs_iDropCardID
		{
			get { return m_iDropCardID; }
			set { m_iDropCardID = value; }
		}

		public int gs_iHandRanking
		{
			get { return m_iHandRanking; }
			set { m_iHandRanking = value; }
		}

		public long gs_llMoneyJoined
		{
			get { return m_llMoneyJoined; }
			set { m_llMoneyJoined = value; }
		}

		/// <summary>
		/// Computed as the joined money minus the base class's m_llTotalMoney. Example: joined
		/// 10,000 and total 7,500 give 2,500.
		/// </summary>
		public long gs_llMoneyChanged
		{
			get { return m_llMoneyJoined - m_llTotalMoney; }
		}

		/// <summary>
		/// Fills m_lstIOnlyRankCard and then a second, separate copy in m_lstITmpOnlyRankCard, so
		/// the temporary list can be edited without changing the rank-only list.
		/// </summary>
		public List<int> gs_lstIOnlyRankCard
		{
			get { return m_lstIOnlyRankCard; }
			set {
				if (null != m_lstIOnlyRankCard) {
					m_lstIOnlyRankCard.Clear();
				} else {
					m_lstIOnlyRankCard = new List<int>();
				}
				foreach(int _card in value) {
					m_lstIOnlyRankCard.Add(_card);
				}

				// 클라이언트에서 사용할 리스트를 모두 다시 만든다.
				this.gs_lstITmpOnlyRankCard = value;
			} 
		}

		/// <summary>
		/// Casts each uint to int, then copies the converted list into the temporary list, so both
		/// end up with the same contents.
		/// </summary>
		public List<uint> gs_lstUiOnlyRankCard
		{
			set {
				if (null != m_lstIOnlyRankCard) {
					m_lstIOnlyRankCard.Clear();
				} else {
					m_lstIOnlyRankCard = new List<int>();
				}
				foreach(uint _card in value) {
					m_lstIOnlyRankCard.Add(( int )_card);
				}

				// 클라이언트에서 사용할 리스트를 모두 다시 만든다.
				this.gs_lstITmpOnlyRankCard = m_lstIOnlyRankCard;
			} 
		}
		
		/// <summary>
		/// Copies value into the existing list, creating one first if the field is null.
		/// </summary>
		public List<int> gs_lstITmpOnlyRankCard
		{
			get { return m_lstITmpOnlyRankCard; }
			set {
				if (null != m_lstITmpOnlyRankCard) {
					m_lstITmpOnlyRankCard.Clear();
				} else {
					m_lstITmpOnlyRankCard = new List<int>();
				}
				foreach(int _card in value) {
					m_lstITmpOnlyRankCard.Add(_card);
				}
			} 
		}
	}
}
