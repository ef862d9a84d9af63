using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// One hand of a seat (or the dealer's): its cards (SCards), the main bet chips on it (slot 0
	/// for the seat owner, the others for players betting on this seat), the total label and the
	/// marks over it. SCards reports totals and marks back through the callbacks set in Init.
	/// Mark types are InGameMissionView.MISSIONTYPE: WIN, LOSE, PUSH and BUST show on the result
	/// mark (CMark text index type + 1), TWENTYONE, PAIR and the blackjack events on their own
	/// objects.
	/// </summary>
	public class SPlayerHands : MonoBehaviour
	{
		private InGameSceneController BLACKJACK_VIEW = null;
		private UIE_Player m_oPlayerUI = null;

		public SCards m_oCards;
		public List<SChips> m_vMainChips = new List<SChips>();

		public CSum m_oSum;
		public CMark m_oResultMark;
		public GameObject m_oBlackjackMark;
		public List<GameObject> m_vPairMarks = new List<GameObject>();
		public GameObject m_oBlackjackSuitedMark;
		public GameObject m_oBlackjackSameColoredMark;
		public GameObject m_oJackpotEffect;
		public GameObject m_oMajorJackpotEffect;

		private int m_uiSeatId = 0;
		private int m_uiHandId = 0;
		private int m_uiCurrentPos = 1;
		private bool m_bDealer = false;
		private bool m_bDoubleDown = false;

		// The last total or mark shown, so ShowSumMark can bring it back after the marks were hidden.
		private string m_strSum = string.Empty;
		private int m_iMarkType = -1;
		private List<int> m_vShownMarks = new List<int>();

		public SCards gs_oCards { get { return m_oCards; } }
		public List<SChips> gs_vMainChips { get { return m_vMainChips; } }
		public int gs_uiSeatId { get { return m_uiSeatId; } }
		public int gs_uiHandId { get { return m_uiHandId; } }

		/// <summary>
		/// Where the hand is drawn: 1 is the large front spot, 2 and up the small split spots.
		/// </summary>
		public int gs_uiCurrentPos
		{
			get { return m_uiCurrentPos; }
			set { m_uiCurrentPos = value; }
		}

		public bool gs_bDoubleDown
		{
			get { return m_bDoubleDown; }
			set { m_bDoubleDown = value; }
		}

		/// <summary>
		/// The chips flag initialises the main chip piles, which only a player's hand has.
		/// </summary>
		public void Init(InGameSceneController _oView, UIE_Player _oPlayerUI, int _uiSeatId, int _uiHandId, bool _bDealer, bool _bChipsUsed = false)
		{
			BLACKJACK_VIEW = _oView;
			m_oPlayerUI = _oPlayerUI;
			m_uiSeatId = _uiSeatId;
			m_uiHandId = _uiHandId;
			m_bDealer = _bDealer;
			m_uiCurrentPos = 1;
			m_bDoubleDown = false;

			m_oCards.Init(_oView, _uiSeatId, _uiHandId, _oPlayerUI, this, _bDealer);
			m_oCards.SetDisplaySumCallBack(DisplaySum, DisplayMark);

			if (_bChipsUsed)
			{
				foreach (SChips oChips in m_vMainChips)
				{
					if (null != oChips)
					{
						oChips.Init(Vector2.zero, _oView, false);
					}
				}
			}

			HideAllMark();
		}

		#region Sum and marks
		private void DisplaySum(string _strSum)
		{
			m_strSum = _strSum;
			m_iMarkType = -1;
			HideResultMarks();

			if (null != m_oSum)
			{
				m_oSum.gameObject.SetActive(true);
				m_oSum.ChangeText(_strSum);
				m_oSum.ChangeColor(1);
			}
		}

		private void DisplayMark(int _uiType, bool _bSplit = false)
		{
			m_strSum = string.Empty;
			m_iMarkType = _uiType;

			if (null != m_oSum)
			{
				m_oSum.gameObject.SetActive(false);
			}
			ShowMark(_uiType, _bSplit);
		}

		/// <summary>
		/// The total is settled: its label turns to the fixed colour.
		/// </summary>
		public void SetDisPlaySumBackFixed()
		{
			if (null != m_oSum)
			{
				m_oSum.ChangeColor(2);
			}
		}

		/// <summary>
		/// Shows again the last total or 21/bust mark of the hand.
		/// </summary>
		public void ShowSumMark()
		{
			if (0 <= m_iMarkType)
			{
				ShowMark(m_iMarkType, false);
			}
			else if (false == string.IsNullOrEmpty(m_strSum) && null != m_oSum)
			{
				m_oSum.gameObject.SetActive(true);
				m_oSum.ChangeText(m_strSum);
			}
		}

		public void ShowMark(int _uiType, bool _bSplit = false)
		{
			GameObject oMark = GetMarkObject(_uiType);
			if (null == oMark)
			{
				return;
			}

			if (_uiType <= (int)InGameMissionView.MISSIONTYPE.BUST)
			{
				m_oResultMark.ChangeText(_uiType + 1);
			}
			oMark.SetActive(true);

			if (false == m_vShownMarks.Contains(_uiType))
			{
				m_vShownMarks.Add(_uiType);
			}
		}

		/// <summary>
		/// Pair types are BlackjackDefine.PAIR_NORMAL, PAIR_SAMECOLOR and PAIR_SUITE.
		/// </summary>
		public void ShowPairMark(int _iPairType)
		{
			for (int i = 0; i < m_vPairMarks.Count; i++)
			{
				if (null != m_vPairMarks[i])
				{
					m_vPairMarks[i].SetActive(i == _iPairType);
				}
			}
			if (false == m_vShownMarks.Contains((int)InGameMissionView.MISSIONTYPE.PAIR))
			{
				m_vShownMarks.Add((int)InGameMissionView.MISSIONTYPE.PAIR);
			}
		}

		public void HideMark(int _uiType)
		{
			if ((int)InGameMissionView.MISSIONTYPE.PAIR == _uiType)
			{
				foreach (GameObject oPairMark in m_vPairMarks)
				{
					if (null != oPairMark)
					{
						oPairMark.SetActive(false);
					}
				}
			}
			else
			{
				GameObject oMark = GetMarkObject(_uiType);
				// The result mark carries four types; it goes only when the one it shows is hidden.
				bool bShared = _uiType <= (int)InGameMissionView.MISSIONTYPE.BUST && m_vShownMarks.Exists(t => t != _uiType && t <= (int)InGameMissionView.MISSIONTYPE.BUST);
				if (null != oMark && false == bShared)
				{
					oMark.SetActive(false);
				}
			}
			m_vShownMarks.Remove(_uiType);
		}

		/// <summary>
		/// Hides the total and every mark.
		/// </summary>
		public void HideAllMark()
		{
			if (null != m_oSum)
			{
				m_oSum.gameObject.SetActive(false);
			}
			HideResultMarks();
			foreach (GameObject oPairMark in m_vPairMarks)
			{
				if (null != oPairMark)
				{
					oPairMark.SetActive(false);
				}
			}
			m_vShownMarks.Clear();
		}

		private void HideResultMarks()
		{
			GameObject[] vMarks = { null != m_oResultMark ? m_oResultMark.gameObject : null, m_oBlackjackMark, m_oBlackjackSuitedMark, m_oBlackjackSameColoredMark };
			foreach (GameObject oMark in vMarks)
			{
				if (null != oMark)
				{
					oMark.SetActive(false);
				}
			}
			m_vShownMarks.RemoveAll(t => t != (int)InGameMissionView.MISSIONTYPE.PAIR);
		}

		private GameObject GetMarkObject(int _uiType)
		{
			switch ((InGameMissionView.MISSIONTYPE)_uiType)
			{
				case InGameMissionView.MISSIONTYPE.WIN:
				case InGameMissionView.MISSIONTYPE.LOSE:
				case InGameMissionView.MISSIONTYPE.PUSH:
				case InGameMissionView.MISSIONTYPE.BUST:
					return null != m_oResultMark ? m_oResultMark.gameObject : null;
				case InGameMissionView.MISSIONTYPE.TWENTYONE:
					return m_oBlackjackMark;
				case InGameMissionView.MISSIONTYPE.BLACKJACK_SUITED:
					return m_oBlackjackSuitedMark;
				case InGameMissionView.MISSIONTYPE.BLACKJACK_SAMECOLORED:
					return m_oBlackjackSameColoredMark;
			}
			return null;
		}

		/// <summary>
		/// Moves the total and the marks over the spot where the hand is now drawn.
		/// </summary>
		public void UpdateMarkPosition()
		{
			if (null == BLACKJACK_VIEW || null == BLACKJACK_VIEW.gs_oGameUIPos)
			{
				return;
			}
			Transform oCardPos = m_oCards.GetCardTransform2();
			if (null == oCardPos)
			{
				return;
			}

			Vector3 vPos = oCardPos.TransformPoint(Define.TEXT_POS);
			Transform[] vMarks = { null != m_oSum ? m_oSum.transform : null, null != m_oResultMark ? m_oResultMark.transform : null,
				null != m_oBlackjackMark ? m_oBlackjackMark.transform : null };
			foreach (Transform oMark in vMarks)
			{
				if (null != oMark)
				{
					oMark.position = vPos;
				}
			}
		}
		#endregion

		#region Cards and chips
		public void ShowChipMoneyDispaly(bool _bShow)
		{
			foreach (SChips oChips in m_vMainChips)
			{
				if (null != oChips && false == oChips.IsEmpty)
				{
					oChips.ShowMoneyText(_bShow);
				}
			}
		}

		public void CardBackRotation(bool _bSoundPlay)
		{
			m_oCards.CardBackRotation(_bSoundPlay);
		}

		public void CardClear()
		{
			m_oCards.Clear();
			HideAllMark();
			m_strSum = string.Empty;
			m_iMarkType = -1;
		}

		public void ChipAllClear()
		{
			foreach (SChips oChips in m_vMainChips)
			{
				if (null != oChips)
				{
					oChips.Clear();
				}
			}
		}

		/// <summary>
		/// Clears the hand: cards, marks, chips and the double-down and position state.
		/// </summary>
		public void AllClear()
		{
			CardClear();
			ChipAllClear();
			m_bDoubleDown = false;
			m_uiCurrentPos = 1;
			if (null != m_oSum)
			{
				m_oSum.ChangeColor(1);
			}
		}

		/// <summary>
		/// AllClear at the start of a game, also stopping the jackpot effects.
		/// </summary>
		public void AllClear_GameStart()
		{
			AllClear();
			if (null != m_oJackpotEffect)
			{
				m_oJackpotEffect.SetActive(false);
			}
			if (null != m_oMajorJackpotEffect)
			{
				m_oMajorJackpotEffect.SetActive(false);
			}
		}
		#endregion

		#region Jackpot
		/// <summary>
		/// The winning hand's cards jump while the jackpot effect plays; then the callback runs.
		/// </summary>
		public IEnumerator ShowJackpotEffect(int _iType, Action _fCallback)
		{
			HideAllMark();
			if (null != m_oJackpotEffect)
			{
				m_oJackpotEffect.SetActive(true);
			}

			bool bDone = false;
			m_oCards.JackpotAnimation(() => bDone = true);
			yield return new WaitUntil(() => bDone);

			if (null != m_oJackpotEffect)
			{
				m_oJackpotEffect.SetActive(false);
			}
			if (null != _fCallback)
			{
				_fCallback();
			}
		}

		public void ShowMajorJackpotEffect()
		{
			ShowSumMark();
			if (null != m_oMajorJackpotEffect)
			{
				m_oMajorJackpotEffect.SetActive(true);
			}
		}
		#endregion
	}
}
