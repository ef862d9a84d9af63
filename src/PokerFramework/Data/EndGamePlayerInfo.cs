/*
 * Holds one player's end-of-game result: IDs, seat, money figures and several card lists. Setting
 * the rank-only cards while seven card IDs are stored fills the maids and not-maids lists through
 * CalcMaidsCard. Setting the ranking fills the jokbo list from the first rank-only cards. So card
 * IDs must be set before rank-only cards, and rank-only cards before the ranking. List setters
 * copy into the existing list, and the uint variants cast each ID to int.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano;
using BRATAZA;

namespace PokerFramework.Data
{
	public class EndGamePlayerInfo
	{
        protected string m_strName = string.Empty; // persist
        public string gs_strName {
            get { return m_strName; }
            set { m_strName = value; }
        }

        protected long m_llDealerMoneyOnlyLog;

        public long gs_llDealerMoneyOnlyLog
        {
            get { return m_llDealerMoneyOnlyLog; }
            set { m_llDealerMoneyOnlyLog = value; }
        }

        /// <summary>
        /// Lists are cleared in place rather than replaced, so references handed out earlier also
        /// become empty.
        /// </summary>
        public void Clear()
        {
            m_strPlayerId = string.Empty;
            m_strName = string.Empty; // persist
            m_iRankCardCnt = 0; // persist
            m_iRanking = 0; // persist
            m_llTotalBetMoney = 0; // persist
            m_llChangedMoney = 0; // persist
            m_llBonusMoney = 0; // persist
            m_llDealerMoney = 0; // persist
            m_llGetMoney = 0; // persist
            m_iSeatID = 0;
            m_llPlayingMoney = 0;
            m_lstICardId.Clear();
            m_lstIRankTopCard.Clear();
            m_lstIOnlyRankCards.Clear();
            m_lstIMaidsCards.Clear();
            m_lstINotMaidsCards.Clear();
            m_lstIJokboCards.Clear();
        }
		protected string m_strPlayerId = string.Empty; // persist

		protected int m_iRankCardCnt; // persist
		protected List<int> m_lstICardId = new List<int>(); // persist // 7장
		protected List<int> m_lstIRankTopCard = new List<int>(); // persist // 족보가 되는 패 // 5장
        protected List<int> m_lstIOnlyRankCards = new List<int>();
        protected List<int> m_lstIMaidsCards = new List<int>();
        protected List<int> m_lstINotMaidsCards = new List<int>();
        protected List<int> m_lstIJokboCards = new List<int>(); // 족보만의 패

        public List<int> gs_lstIJokboCards
        {
            get { return m_lstIJokboCards; }
        }

        public List<int> gs_lstINotMaidsCards
        {
            get { return m_lstINotMaidsCards; }
        }

        public List<int> gs_lstIMaidsCards
        {
            get { return m_lstIMaidsCards; }
        }


		protected int m_iRanking; // persist
		protected long m_llTotalBetMoney; // persist
		protected long m_llChangedMoney; // persist
		protected long m_llBonusMoney; // persist
		protected long m_llDealerMoney; // persist
		protected long m_llGetMoney; // persist
        protected uint m_iSeatID; //persist
		protected long m_llPlayingMoney;
        /// <summary>
        /// Builds the maids list by copying the rank-only cards in order, then tops it up to five
        /// with the highest card IDs not yet in it. It then puts every card ID not in maids into
        /// not-maids, and it appends without clearing either list first. Example: 7 card IDs and 3
        /// rank-only cards give 3 maids, then 2 more from the other 4 IDs sorted high first, and
        /// the last 2 IDs go to not-maids.
        /// </summary>
        private void CalcMaidsCard()
        {
            int i = 0;
            int innerNumberCnt = 0;

            for (i = 0; i < gs_lstIOnlyRankCard.Count; i++)
            {
                if (innerNumberCnt > 5)
                {
                    break;
                }
                m_lstIMaidsCards.Add(gs_lstIOnlyRankCard[i]);
                innerNumberCnt++;
            }

            if (innerNumberCnt < 5)
            {
                List<int> tmpNumberCards = new List<int>();
                // innerNumberCnt now holds how many cards are missing; for example, 3 rank-only
                // cards leave 2 to take.
                innerNumberCnt = 5 - innerNumberCnt;
                for (i = 0; i < m_lstICardId.Count; i++)
                {
                    if (false == IsInnerCard(m_lstICardId[i]))
                    {
                        tmpNumberCards.Add(m_lstICardId[i]);
                    }
                }
                // Sorting high to low puts the strongest leftover cards first, so the loop below
                // takes them.
                tmpNumberCards.Sort(this.sortNumbers);
                for (i = 0; i < innerNumberCnt; i++)
                {
                    m_lstIMaidsCards.Add(tmpNumberCards[i]);
                }
            }

            // Runs after maids is complete, so not-maids holds exactly the card IDs left out of
            // it.
            for (i = 0; i < m_lstICardId.Count; i++)
            {
                if (false == IsInnerCard(m_lstICardId[i]))
                {
                    m_lstINotMaidsCards.Add(m_lstICardId[i]);
                }
            }
        }
        /// <summary>
        /// Comparison for List.Sort that orders cards by number from high to low, counting number 1
        /// as 14 so it sorts above 13. Example: numbers 1 and 13 give grades 14 and 13 and return
        /// -1, so the first card goes first.
        /// </summary>
        private int sortNumbers(int a, int b)
        {
            int gradeA = 0;
            int gradeB = 0;

            gradeA = Define.GetCardInfo(a).gs_uiNumber;
            gradeB = Define.GetCardInfo(b).gs_uiNumber;

            if (gradeA == 1)
                gradeA = 14;
            if (gradeB == 1)
                gradeB = 14;

            if (gradeA == gradeB)
                return 0;
            else if (gradeA > gradeB)
                return -1;
            else if (gradeA < gradeB)
                return 1;

            return 0;
        }

        /// <summary>
        /// Linear search of the maids list only.
        /// </summary>
        private bool IsInnerCard( int _iCardId )
        {
            for (int a = 0; a < m_lstIMaidsCards.Count; a++)
            {
                if (m_lstIMaidsCards[a] == _iCardId)
                    return true;
            }

            return false;
        }

		public string gs_strPlayerID
		{
			get { return m_strPlayerId; }
			set { m_strPlayerId = value; }
		}

		public int gs_iRankCardCnt
		{
			get { return m_iRankCardCnt; }
			set { m_iRankCardCnt = value; }
		}

		/// <summary>
		/// Copies value into the existing list, creating one if the field is null, so the caller's
		/// list is not shared; a null value throws when enumerated.
		/// </summary>
		public List<int> gs_lstICardID
		{
			get { return m_lstICardId; }
			set {
				if (null != m_lstICardId) {
					m_lstICardId.Clear();
				} else {
					m_lstICardId = new List<int>();
				}
				foreach(int _card in value) {
					m_lstICardId.Add(_card);
				}
			}
		}
		
		public List<uint> gs_lstUiCardID
		{
			set {
				if (null != m_lstICardId) {
					m_lstICardId.Clear();
				} else {
					m_lstICardId = new List<int>();
				}
				foreach(uint _card in value) {
					m_lstICardId.Add(( int )_card);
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

        /// <summary>
        /// Besides copying, this runs CalcMaidsCard when exactly seven card IDs are already stored;
        /// with any other count the maids and not-maids lists are left untouched.
        /// </summary>
        public List<int> gs_lstIOnlyRankCard
        {
            get { return m_lstIOnlyRankCards; }
            set
            {
                if (null != m_lstIOnlyRankCards)
                {
                    m_lstIOnlyRankCards.Clear();
                }
                else
                {
                    m_lstIOnlyRankCards = new List<int>();
                }
                foreach (int _card in value)
                {
                    m_lstIOnlyRankCards.Add(_card);
                }

                if (m_lstICardId.Count == 7)
                {
                    CalcMaidsCard();
                }
            }
        }

        /// <summary>
        /// Same as gs_lstIOnlyRankCard, but casts each uint ID to int.
        /// </summary>
        public List<uint> gs_lstUiOnlyRankCard
        {
            set
            {
                if (null != m_lstIOnlyRankCards)
                {
                    m_lstIOnlyRankCards.Clear();
                }
                else
                {
                    m_lstIOnlyRankCards = new List<int>();
                }
                foreach (uint _card in value)
                {
                    m_lstIOnlyRankCards.Add((int)_card);
                }

                if (m_lstICardId.Count == 7)
                {
                    CalcMaidsCard();
                }
            }
        }

		/// <summary>
		/// Setting the ranking also appends the jokbo cards, so the rank-only cards must be set
		/// first.
		/// </summary>
		public int gs_iRanking
		{
			get { return m_iRanking; }
            set 
            {
                m_iRanking = value;
                GetJokboCard();
            }
		}

        /// <summary>
        /// Maps the ranking code to how many leading rank-only cards count as jokbo cards and
        /// appends them; codes not listed give 0 and add nothing. Example: ranking 40 with six
        /// rank-only cards appends the first 4. The list is not cleared first.
        /// </summary>
        void GetJokboCard()
        {
            int ijokboCardCnt = 0;

            switch (m_iRanking)
            {
                case 10:
                case 30:
                case 50:
                case 60:
                case 90:
                    ijokboCardCnt = 5;
                    break;
                case 40:
                case 110:
                    ijokboCardCnt = 4;
                    break;
                case 100:
                    ijokboCardCnt = 3;
                    break;
                case 120:
                    ijokboCardCnt = 2;
                    break;
                default:
                    break;
            }

            int index = 0;
            // Stops at the count or at the end of the rank-only list, whichever comes first.
            for (int j = 0; j < m_lstIOnlyRankCards.Count; j++)
            {
                if (index == ijokboCardCnt)
                    break;

                m_lstIJokboCards.Add( m_lstIOnlyRankCards[j] );
                index++;
            }
        }

		public long gs_llTotalBetMoney
		{
			get { return m_llTotalBetMoney; }
			set { m_llTotalBetMoney = value; }
		}
		
		public long gs_llChangedMoney
		{
			get { return m_llChangedMoney; }
			set { m_llChangedMoney = value; }
		}
		
		public long gs_llBonusMoney
		{
			get { return m_llBonusMoney; }
			set { m_llBonusMoney = value; }
		}
		
		public long gs_llDealerMoney
		{
			get { return m_llDealerMoney; }
			set { m_llDealerMoney = value; }
		}
		
		public long gs_llGetMoney
		{
			get { return m_llGetMoney; }
			set { m_llGetMoney = value; }
		}

		public uint gs_uiSeatID
		{
			get { return m_iSeatID; }
			set { m_iSeatID = value; }
		}

		public long gs_llPlayingMoney
		{
			get { return m_llPlayingMoney; }
			set { m_llPlayingMoney = value; }
		}
	}
}
