/*
 * Runs a blackjack table's betting bar: a scrollable strip of chip buttons, a start-phase group
 * (deal, clear, rebet, rebet-and-deal, double bet) and an in-hand group (stand, hit, double down,
 * split, surrender, special change). Init picks a chip table from the game id and the room's
 * minimum bet, scales it by 100 into m_aChipMoney, selects the chip equal to the minimum bet and
 * sizes the strip to the chip count. Every action button is a pair of children named Button and
 * Button_Dis, and enabling one means activating Button and hiding Button_Dis. Click handlers read
 * bet state from the player UI on InGameSceneController and send requests through NetworkManager,
 * then disable their own buttons. Awake must run before Init, because Init's layout math uses the
 * sizes and positions Awake records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DoozyUI;
using BRATAZA.Data;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	/// <summary>
	/// MonoBehaviour behind the betting bar; the serialized references and the public button
	/// objects must be assigned in the scene, since no method checks them for null.
	/// </summary>
	public class UIE_BetButton : MonoBehaviour
	{
		/// <summary>
		/// Chip slots in strip order: slot i shows listBetchips[i] and charges m_aChipMoney[i], so
		/// all three lists share indexes.
		/// </summary>
		[SerializeField]
		BettingChipButton[] bettingChipButtons;

		/// <summary>
		/// The sit-down or stand-up tween currently moving the whole bar, or null when none is
		/// running; a new move pauses it before starting another.
		/// </summary>
		DG.Tweening.Tweener tweener;

		[SerializeField]
		RectTransform content;

		[SerializeField]
		Transform buttons;

		[SerializeField]
		Transform mark;

		/// <summary>
		/// Collider around the visible chip window; a chip is on screen when its world position
		/// lies inside these bounds, which the scroll and reselect code check.
		/// </summary>
		BoxCollider chipButtonGroupCol;

		/// <summary>
		/// Recorded once in Awake so Init can resize the strip from the original width each time
		/// rather than from an already shrunk one.
		/// </summary>
		Vector2 contentOrgSizeDelta;
		Vector3 buttonsOrgLocalPos;

		InGameSceneController BLACKJACK_VIEW;
		InGameManager		  BLACKJACK_PROXY;
		NetworkManager		  BLACKJACK_MODEL;

		public GameObject m_oChipButton_Group;
		/// <summary>
		/// Chip face values for the current room, taken from m_dicBetchips by key; these are the
		/// unscaled values, while m_aChipMoney holds them times 100.
		/// </summary>
		private List<Int64> listBetchips = new List<Int64>();
		public Dictionary<string, List<Int64>> m_dicBetchips = new Dictionary<string, List<Int64>>();
		private List<Int64> m_aChipMoney = new List<Int64>();

		/// <summary>
		/// Used as is when not logged in; Init overwrites it with the room's minimum bet after
		/// login, and Init and CheckChipEnable build the table key from it.
		/// </summary>
		public Int64			m_llMinMoney		  = 500000;

		/// <summary>
		/// Index of the chosen chip, or -1 before any chip matches; m_iSelectChipIndexBefor is the
		/// index currently drawn as selected.
		/// </summary>
		Int32					m_iSelectChipIndex		= -1;
		Int32					m_iSelectChipIndexBefor	= -1;

		/// <summary>
		/// Layout steps per missing chip: each chip below MaxChips narrows the strip by 108 and
		/// shifts the side buttons by 55.
		/// </summary>
		const float			   ButtonsMoveX		  = 55.0f;
		const float			   ButtonChipMoveX	 = -108.0f;
		const uint				MaxChips			 = 10;

		private float			contentOrgPosX;

		public GameObject		m_oStartbetting_group = null;
		public GameObject		m_oDealBtn			   = null;
		/// <summary>
		/// Once true, gs_oDealBtnEnable does nothing and gs_oClearBtnEnable keeps Clear disabled.
		/// </summary>
		private bool			m_bDealComplete		  = false;
		public GameObject		m_oClearBtn			  = null;
		public GameObject		m_oRebetBtn			  = null;
		public GameObject		m_oRebetandDealBtn	   = null;
		public GameObject		m_oDoubleBetBtn		  = null;

		public GameObject		m_oGamebetting_group		= null;
		public GameObject		m_oStandBtn			   = null;
		public GameObject		m_oHitBtn			   = null;
		public GameObject		m_oDoubleDownBtn		= null;
		public GameObject		m_oSplitBtn			   = null;
		public GameObject		m_oSurrenderBtn		   = null;
		public GameObject		m_oSpeicialChangeBtn	= null;

		/// <summary>
		/// Codes last passed to SetButton, so the in-hand buttons can be restored when the special
		/// change dialog is cancelled; the list is kept by reference.
		/// </summary>
		private List<int>		m_vBeforeEnableButton	= null;

		/// <summary>
		/// Caches the two singletons, finds the view by object name (BLACKJACK_VIEW stays null if
		/// no object has that name) and records the strip's original x, size and button position
		/// before any layout change.
		/// </summary>
		private void Awake()
		{
			BLACKJACK_PROXY = InGameManager.Instance;
			BLACKJACK_MODEL = NetworkManager.Instance;

			GameObject objview = GameObject.Find("InGameSceneController");
			if (null != objview)
			{
				BLACKJACK_VIEW = objview.GetComponent<InGameSceneController>();
			}

			this.tweener			  = null;
			this.contentOrgPosX	   = this.content.transform.localPosition.x;
			this.contentOrgSizeDelta  = this.content.sizeDelta;
			this.buttonsOrgLocalPos   = this.buttons.localPosition;

			if(null == this.chipButtonGroupCol) {
				this.chipButtonGroupCol = this.m_oChipButton_Group.GetComponent<BoxCollider>();
			}
		}

		/// <summary>
		/// Hides the bar, every chip slot and both button groups and empties m_aChipMoney, so that
		/// Init rebuilds the scaled chip list from nothing.
		/// </summary>
		private void Reset()
		{
			gameObject.SetActive(false);
			for (int i = 0; i < this.bettingChipButtons.Length; ++i)
			{
				this.bettingChipButtons[i].gameObject.SetActive(false);
			}

			this.m_oGamebetting_group.SetActive(false);
			this.m_oStartbetting_group.SetActive(false);

			m_aChipMoney.Clear();
		}

		/// <summary>
		/// Builds the chip strip for a room: picks the chip table, fills scaled chip money, selects
		/// the default chip, lays out the strip and leaves every action button in its disabled
		/// state.
		/// </summary>
		public void Init(SRoomInfo _oRoomInfo)
		{
			Reset();

			if (this.BLACKJACK_MODEL.IsLogin())
			{
				this.m_llMinMoney = _oRoomInfo.gs_llMinBetMoney;
			}

			// Integer division builds the table key: a minimum bet of 2500000 gives "25000".
			string strKey = (m_llMinMoney / 100).ToString();

			// Each game id has its own key set. The key must be one of the entries below, or
			// TryGetValue sets listBetchips to null; with any other game id listBetchips keeps its
			// current list.
			if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
			{
				this.m_dicBetchips.Clear();
				if(!m_dicBetchips.ContainsKey("10000")) this.m_dicBetchips.Add("10000", new List<Int64> { 100, 500, 1000, 2500, 5000, 10000, 25000, 50000, 100000 });
				if(!m_dicBetchips.ContainsKey("25000")) this.m_dicBetchips.Add("25000", new List<Int64> { 2500, 5000, 10000, 25000, 50000, 100000, 250000, 500000, 1000000, 2500000 });
				if(!m_dicBetchips.ContainsKey("100000")) this.m_dicBetchips.Add("100000", new List<Int64> { 10000, 25000, 50000, 100000, 250000, 500000, 1000000, 2500000, 5000000, 10000000 });
				if(!m_dicBetchips.ContainsKey("500000")) this.m_dicBetchips.Add("500000", new List<Int64> { 50000, 100000, 250000, 500000, 1000000, 2500000, 5000000, 10000000, 50000000 });
				if(!m_dicBetchips.ContainsKey("2500000")) this.m_dicBetchips.Add("2500000", new List<Int64> { 250000, 500000, 1000000, 2500000, 5000000, 10000000, 50000000, 100000000, 500000000 });
				if(!m_dicBetchips.ContainsKey("10000000")) this.m_dicBetchips.Add("10000000", new List<Int64> { 1000000, 2500000, 5000000, 10000000, 50000000, 100000000, 500000000, 1000000000, 5000000000 });

				this.m_dicBetchips.TryGetValue(strKey, out listBetchips);
			}
			else if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK-ROUND")
			{
				// Spin-and-go channels get their own smaller set of tables under the round game
				// id.
				bool isSpinAndGo = ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables);
				this.m_dicBetchips.Clear();

				if (isSpinAndGo)
				{
					if(!m_dicBetchips.ContainsKey("10000")) this.m_dicBetchips.Add("10000", new List<Int64> { 1000, 2500, 5000, 10000, 25000, 50000, 100000 });
					if(!m_dicBetchips.ContainsKey("100000")) this.m_dicBetchips.Add("100000", new List<Int64> { 10000, 25000, 50000, 100000, 250000, 500000, 1000000 });
					if(!m_dicBetchips.ContainsKey("1000000")) this.m_dicBetchips.Add("1000000", new List<Int64> { 100000, 250000, 500000, 1000000, 2500000, 5000000, 10000000 });
					if(!m_dicBetchips.ContainsKey("10000000")) this.m_dicBetchips.Add("10000000", new List<Int64> { 1000000, 2500000, 5000000, 10000000, 50000000, 100000000 });
				}
				else
				{
					if(!m_dicBetchips.ContainsKey("1000")) this.m_dicBetchips.Add("1000", new List<Int64> { 100, 100, 500, 1000, 5000, 10000 });
					if(!m_dicBetchips.ContainsKey("5000")) this.m_dicBetchips.Add("5000", new List<Int64> { 100, 500, 1000, 2500, 5000, 10000, 25000, 50000 });
					if(!m_dicBetchips.ContainsKey("10000")) this.m_dicBetchips.Add("10000", new List<Int64> { 1000, 2500, 5000, 10000, 25000, 50000, 100000 });
					if(!m_dicBetchips.ContainsKey("50000")) this.m_dicBetchips.Add("50000", new List<Int64> { 5000, 10000, 25000, 50000, 100000, 250000, 500000 });
					if(!m_dicBetchips.ContainsKey("500000")) this.m_dicBetchips.Add("500000", new List<Int64> { 50000, 100000, 250000, 500000, 1000000, 2500000, 5000000 });
					if(!m_dicBetchips.ContainsKey("5000000")) this.m_dicBetchips.Add("5000000", new List<Int64> { 500000, 1000000, 2500000, 5000000, 10000000, 50000000 });
				}
				
				this.m_dicBetchips.TryGetValue(strKey, out listBetchips);
			}

			foreach (Int64 llChip in listBetchips)
			{
				// m_aChipMoney is on the same scale as m_llMinMoney, so the two compare directly:
				// under BLACKJACK with minimum 2500000, chip 25000 at index 3 becomes 2500000.
				m_aChipMoney.Add(llChip * 100); // 100 곱해주기.
			}

			// Money figure used only when not logged in; after login it comes from the global user
			// info.
			Int64 llMoney = 550000000;
			
			if (this.BLACKJACK_MODEL.IsLogin())
			{
				llMoney = GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;
			}

			ShowBettingButtons(true, llMoney, listBetchips);

			// Selects the chip whose scaled value equals the minimum bet; if none equals it, the
			// selected index keeps its earlier value.
			DefaultSelectChip(m_llMinMoney);

			// Number of empty slots: a 9-chip table gives 1, so the strip width becomes original
			// minus 108 and the buttons move 55 to the right.
			Int64 cnt = MaxChips - this.listBetchips.Count;

			this.content.sizeDelta = new Vector2(this.contentOrgSizeDelta.x + cnt * ButtonChipMoveX, this.contentOrgSizeDelta.y);
			this.buttons.localPosition = new Vector3(this.buttonsOrgLocalPos.x + cnt * ButtonsMoveX, this.buttonsOrgLocalPos.y);

			// Places the strip from the selected index: with index 3 and 10 chips the x is
			// contentOrgPosX + (-108 * 3 - 1) = contentOrgPosX - 325, and an odd chip count moves
			// it a further 50 left.
			this.content.localPosition = new Vector3(this.contentOrgPosX + (ButtonChipMoveX * this.gs_iSelectChipIndex - 1 ) - (this.listBetchips.Count % 2 != 0 ? 50 : 0), content.localPosition.y);

			// In tutorial mode no chip is highlighted here.
			if(!BLACKJACK_PROXY.gs_bTutorialMode) {
				ChipSelectAnimationStart();
			}

			// Deal and Clear are made visible but shown disabled; the other eight buttons only get
			// their disabled child shown.
			m_oClearBtn.SetActive(true);
			m_oClearBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oDealBtn.SetActive(true);
			m_oDealBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oDealBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oDoubleBetBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oDoubleBetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oRebetBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oRebetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oRebetandDealBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oRebetandDealBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oSurrenderBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oSurrenderBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oSplitBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oSplitBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oDoubleDownBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oDoubleDownBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oHitBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oHitBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oStandBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oStandBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			m_oSpeicialChangeBtn.transform.Find("Button").gameObject.SetActive(false);
			m_oSpeicialChangeBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
		}



		/// <summary>
		/// Scaled money of the selected chip, set together with gs_iSelectChipIndex.
		/// </summary>
		public Int64 gs_llSelectBetMoney { get; set; }

		public Int32 gs_iSelectChipIndex
		{
			get { return m_iSelectChipIndex;  }
			set { m_iSelectChipIndex = value; }
		}

		/// <summary>
		/// Refreshes chip availability from the money shown on the player's seat, then moves the
		/// selection down to the nearest affordable chip if the current one is no longer
		/// interactable.
		/// </summary>
		public void CheckChipEnable()
		{
			Int64 llMoney = 550000000;

			if (this.BLACKJACK_MODEL.IsLogin())
			{
				llMoney = BLACKJACK_VIEW.GetMyPlayerUI().gs_llPlayerMoney;
			}

			string strKey = (m_llMinMoney / 100).ToString();

			this.m_dicBetchips.TryGetValue(strKey, out listBetchips);

			SetBettingChipButtons(llMoney, listBetchips);

			// Needs a valid selected index; with -1 the array access throws.
			if (!this.bettingChipButtons[m_iSelectChipIndex].IsInteractable)
			{
				// Walks from the current index toward 0, so the selection only ever drops to a
				// cheaper chip; if none is interactable the selection stays as it was.
				for (int i = m_iSelectChipIndex; i >= 0; i--)
				{
					if (this.bettingChipButtons[i].IsInteractable)
					{
						this.gs_iSelectChipIndex = i;
						this.gs_llSelectBetMoney = m_aChipMoney[i];

						this.ChipSelectAnimationStart();

						// Scrolls the strip so the new selection lines up, but only when it lies
						// outside the visible window.
						if(!this.chipButtonGroupCol.bounds.Contains(this.bettingChipButtons[gs_iSelectChipIndex].transform.position))
						{
							this.content.DOLocalMoveX(this.contentOrgPosX + ButtonChipMoveX * this.gs_iSelectChipIndex - (this.listBetchips.Count % 2 != 0 ? 50 : 0), 0.2f);
						}
						break;
					}
				}
			}
		}

		private void ShowBettingButtons(bool _bFirst, Int64 _money, List<Int64> _showChips)
		{
			this.SetBettingChipButtons(_money, _showChips);
		}

		private void HideBettingButtons()
		{
			UIManager.HideUiElement("ChoiceButtons", "BRATAZAInGame");
		}

		/// <summary>
		/// Deactivates every slot, then calls Init on the first _showChips.Count slots with the
		/// chip value and money; the list must not be longer than the slot array.
		/// </summary>
		private void SetBettingChipButtons(Int64 _money, List<Int64> _showChips)
		{
			for (int i = 0; i < this.bettingChipButtons.Length; ++i)
				this.bettingChipButtons[i].gameObject.SetActive(false);

			for (int i = 0; i < _showChips.Count; ++i) 
			{
				this.bettingChipButtons[i].Init(_showChips[i], _money);
			}
		}

		/// <summary>
		/// A tap on another chip only selects it. A tap on the chip already selected places a
		/// main-zone bet through the view; in a round tournament the bet goes only when the
		/// player's seat is the room's playing seat and it is the player's turn.
		/// </summary>
		public void OnClickChipBtn(int nIndex)
		{
			UIManager.PlaySound("In_Play_ChipSelect");

			if (nIndex != this.gs_iSelectChipIndex)
			{
				this.gs_iSelectChipIndex = nIndex;
				this.gs_llSelectBetMoney = m_aChipMoney[nIndex];

				this.ChipSelectAnimationStart();
			}
			else
			{
				if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
				{
					SRoomInfo oSRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as SRoomInfo;

					if (this.BLACKJACK_VIEW.GetMyPlayerUI().gs_uiSeatId == oSRoomInfo.gs_uiPlayingSeatId)
					{
						if (this.BLACKJACK_VIEW.GetMyPlayerUI().MyTurn)
						{
							this.BLACKJACK_VIEW.CallBetting(this.BLACKJACK_VIEW.GetMyPlayerUI().gs_uiSeatId, (int)BlackjackDefine.ZONETYPE_MAIN);
						}
					}
				}
				else
				{
					this.BLACKJACK_VIEW.CallBetting(this.BLACKJACK_VIEW.GetMyPlayerUI().gs_uiSeatId, (int)BlackjackDefine.ZONETYPE_MAIN);
				}
			}
		}

		/// <summary>
		/// Toggles the five start-phase buttons together: true shows every Button child, false
		/// shows every Button_Dis child.
		/// </summary>
		public void initBettingEnabled(bool bValue = false)
		{
			m_oClearBtn.transform.Find("Button").gameObject.SetActive(bValue);
			m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(!bValue);

			m_oDealBtn.transform.Find("Button").gameObject.SetActive(bValue);
			m_oDealBtn.transform.Find("Button_Dis").gameObject.SetActive(!bValue);

			m_oDoubleBetBtn.transform.Find("Button").gameObject.SetActive(bValue);
			m_oDoubleBetBtn.transform.Find("Button_Dis").gameObject.SetActive(!bValue);

			m_oRebetBtn.transform.Find("Button").gameObject.SetActive(bValue);
			m_oRebetBtn.transform.Find("Button_Dis").gameObject.SetActive(!bValue);

			m_oRebetandDealBtn.transform.Find("Button").gameObject.SetActive(bValue);
			m_oRebetandDealBtn.transform.Find("Button_Dis").gameObject.SetActive(!bValue);
		}

		/// <summary>
		/// For a user who is in the room but not a player, both button groups are hidden and the
		/// chip group is shown.
		/// </summary>
		public void CheckClicktoSitbtnDisable()
		{
			if (this.BLACKJACK_MODEL.gs_myUserinfo != null && this.BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer == false)
			{
				this.m_oStartbetting_group.gameObject.SetActive(false);
				this.m_oGamebetting_group.gameObject.SetActive(false);
				this.OnMoveBetChipGroup(false, false);
			}
		}

		/// <summary>
		/// Passing 0 uses the room info's minimum bet instead; the first exact match in
		/// m_aChipMoney wins, and no match leaves the selection unchanged.
		/// </summary>
		private void DefaultSelectChip(Int64 llMinBetMoney = 0)
		{
			Int32 i			= 0;
			Int64 llBetMoney = 0;

			SRoomInfo oSRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as SRoomInfo;

			if (llMinBetMoney == 0)
			{
				llBetMoney = oSRoomInfo.gs_llMinBetMoney;
			}
			else
			{
				llBetMoney = llMinBetMoney;
			}

			for (i = 0; i < this.m_aChipMoney.Count; ++i)
			{
				if (this.m_aChipMoney[i] == llBetMoney)
				{
					this.gs_iSelectChipIndex = i;

					this.gs_llSelectBetMoney = m_aChipMoney[i];
					break;
				}
			}
		}

		/// <summary>
		/// Moves the selected look from the previous chip to the current one; it does nothing when
		/// nothing is selected or the highlight is already on that chip, so repeated calls are
		/// harmless.
		/// </summary>
		public void ChipSelectAnimationStart()
		{
			if (this.gs_iSelectChipIndex < 0)
				return;
			//이전 인덱스와 현재 인덱스가 같다면 리턴.
			if (m_iSelectChipIndexBefor == this.gs_iSelectChipIndex) return;

			if (m_iSelectChipIndexBefor >= 0)
				this.bettingChipButtons[m_iSelectChipIndexBefor].Selected(false);

			this.bettingChipButtons[m_iSelectChipIndex].Selected(true);

			m_iSelectChipIndexBefor = m_iSelectChipIndex;
		}

		#region Init 버튼

		//Rebet, Double
		public void ShowFirstBtn(bool _bShow)
		{
			if (_bShow == true)
			{
				m_oRebetBtn.SetActive(true);
				m_oRebetandDealBtn.SetActive(true);
				m_oDoubleBetBtn.SetActive(true);
				m_oDealBtn.SetActive(false);
				m_oClearBtn.SetActive(false);
			}
			else
			{
				m_oRebetBtn.SetActive(false);
				m_oRebetandDealBtn.SetActive(false);
				m_oDoubleBetBtn.SetActive(false);
				m_oDealBtn.SetActive(true);
				m_oClearBtn.SetActive(true);
			}
		}

		public GameObject gs_oDealBtn
		{
			get { return m_oDealBtn; }
		}

		public bool gs_bDealComplete
		{
			set { m_bDealComplete = value; }
			get { return m_bDealComplete; }
		}

		/// <summary>
		/// Ignored once the deal is complete, so a finished deal cannot be re-enabled.
		/// </summary>
		public void gs_oDealBtnEnable(bool _bFlag)
		{
			if (m_bDealComplete == true) return;
			m_oDealBtn.transform.Find("Button").gameObject.SetActive(_bFlag);
			m_oDealBtn.transform.Find("Button_Dis").gameObject.SetActive(!_bFlag);
		}

		/// <summary>
		/// Confirms the initial bet: in a round tournament the waiting call is cancelled first,
		/// then the completion is sent, Deal is disabled and the click is recorded for other code
		/// to read.
		/// </summary>
		public void OnClickDeal()
		{
			if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				BLACKJACK_VIEW.GetMyPlayerUI().CancelEndCall();
			}

			BLACKJACK_MODEL.SendInitBettingComplete(true);

			this.gs_oDealBtnEnable(false);
			this.gs_bDealButtonClick = true;

			UIManager.PlaySound("In_Play_Deal");

			BLACKJACK_VIEW.HideMyTurnEffect();
		}

		public GameObject gs_oClearBtn
		{
			get { return this.m_oClearBtn; }
		}

		/// <summary>
		/// While the deal is complete, Clear is forced to disabled whatever the flag says.
		/// </summary>
		public void gs_oClearBtnEnable(bool _bFlag)
		{
			if (m_bDealComplete == true)
			{
				m_oClearBtn.transform.Find("Button").gameObject.SetActive(false);
				m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			}
			else
			{
				m_oClearBtn.transform.Find("Button").gameObject.SetActive(_bFlag);
				m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(!_bFlag);
			}
		}

		/// <summary>
		/// Takes back every temporary bet by sending the negated main and pair amounts for each
		/// entry: bets on other seats go first, then the player's own seat (only its first entry).
		/// An entry of 5000 main and 1000 pair sends -5000 and -1000.
		/// </summary>
		public void OnClickClear()
		{
			if (null == this.BLACKJACK_VIEW.GetMyPlayerUI())
			{
				return;
			}

			this.gs_oDealBtnEnable(false);
			this.BLACKJACK_MODEL.SendInitBettingComplete(false);
			this.gs_bRebetandDealFlag = false;

			List<SBetInfoPlayer> vClearInfo = this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vTempAccumulateBetManager;
			uint uiSeatID = this.BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID;

			if (vClearInfo.Count > 0)
			{
				int k = 0;
				Int64 llMainMoney = 0, llPairMoney = 0;

				for (k = 0; k < vClearInfo.Count; ++k)
				{
					if (vClearInfo[k].gs_uiBetSeatId != uiSeatID)
					{
						llMainMoney = vClearInfo[k].gs_llMainMoney * -1;
						llPairMoney = vClearInfo[k].gs_llPairMoney * -1;
						
						vClearInfo[k].Add(llMainMoney, llPairMoney);
						this.BLACKJACK_MODEL.SendInitBetting((int)MESSAGEID.MSGID_REQ_INIT_BETTING, vClearInfo[k].gs_uiBetSeatId, llMainMoney, llPairMoney);
					}
				}

				for (k = 0; k < vClearInfo.Count; ++k)
				{
					if (vClearInfo[k].gs_uiBetSeatId == uiSeatID)
					{
						llMainMoney = vClearInfo[k].gs_llMainMoney * -1;
						llPairMoney = vClearInfo[k].gs_llPairMoney * -1;
						
						vClearInfo[k].Add(llMainMoney, llPairMoney);
						this.BLACKJACK_MODEL.SendInitBetting((int)MESSAGEID.MSGID_REQ_INIT_BETTING, vClearInfo[k].gs_uiBetSeatId, llMainMoney, llPairMoney);
						break;
					}
				}

				// Walks backwards so removing an entry does not shift the ones not yet checked.
				for (k = vClearInfo.Count - 1; k >= 0; --k)
				{
					if (vClearInfo[k].IsAllZero())
					{
						vClearInfo.Remove(vClearInfo[k]);
					}
				}

			}
			
			this.gs_oClearBtnEnable(false);
			this.gs_bDealButtonClick = false;
		}

		//Deal, Clear
		public void ShowSecondBtn(bool _bShow)
		{
			if (_bShow == true)
			{
				m_oDealBtn.SetActive(true);
				m_oClearBtn.SetActive(true);
				m_oRebetBtn.SetActive(false);
				m_oRebetandDealBtn.SetActive(false);
				m_oDoubleBetBtn.SetActive(false);
			}
			else
			{
				m_oDealBtn.SetActive(false);
				m_oClearBtn.SetActive(false);
				m_oRebetBtn.SetActive(true);
				m_oRebetandDealBtn.SetActive(true);
				m_oDoubleBetBtn.SetActive(true);
			}
		}

		public GameObject gs_oRebetBtn
		{
			set { m_oRebetBtn = value; }
			get { return m_oRebetBtn; }
		}

		/// <summary>
		/// Repeats the previous round's bets if the playing money covers their total. Each zone is
		/// checked against the table and marked to pass when it cannot be placed; the whole list is
		/// sent only if at least one zone passed, otherwise nothing is sent and the buttons stay as
		/// they were.
		/// </summary>
		public void OnClickRebet()
		{
			bool bSendFlag;
			List<SBetInfoPlayer> vZone = this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager;

			if (vZone.Count <= 0)
			{
				return;
			}

			if (this.BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney.CompareTo(this.BLACKJACK_VIEW.GetMyPlayerUI().GetTotalBetMoneyBefore()) >= 0)
			{
				int k = 0;
				bSendFlag = false;

				for (k = 0; k < vZone.Count; ++k)
				{
					if (this.BLACKJACK_VIEW.BettingEnableCheck((int)(vZone[k].gs_uiBetSeatId), (int)BlackjackDefine.ZONETYPE_MAIN, vZone[k].gs_llMainMoney) == true)
					{
						vZone[k].gs_bPassBetting = false;
						bSendFlag = true;
					}
					else
					{
						vZone[k].gs_bPassBetting = true;
					}
				}

				if (bSendFlag)
				{
					this.BLACKJACK_MODEL.SendRebet(this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager, false);

					this.gs_oRebetBtnEnable(false);
					this.gs_oDoubleBetBtnEnable(false);
				}
			}
			else
			{
				this.gs_oRebetBtnEnable(false);
			}
		}

		/// <summary>
		/// Also swaps the layout through ShowFirstBtn, so disabling Rebet brings Deal and Clear
		/// back into view.
		/// </summary>
		public void gs_oRebetBtnEnable(bool _bFlag)
		{
			this.m_oRebetBtn.transform.Find("Button").gameObject.SetActive(_bFlag);
			this.m_oRebetBtn.transform.Find("Button_Dis").gameObject.SetActive(!_bFlag);
			this.m_oRebetandDealBtn.transform.Find("Button").gameObject.SetActive(_bFlag);
			this.m_oRebetandDealBtn.transform.Find("Button_Dis").gameObject.SetActive(!_bFlag);

			this.ShowFirstBtn(_bFlag);
		}

		/// <summary>
		/// gs_bRebetandDealFlag records that rebet-and-deal was used; OnClickClear and
		/// StartGameInit reset it. gs_bDealButtonClick records that the deal was sent and is reset
		/// by OnClickClear and StartGameInit.
		/// </summary>
		public bool gs_bRebetandDealFlag { get; set; }
		public bool gs_bDealButtonClick { get; set; }

		/// <summary>
		/// Same checks and send as OnClickRebet, and when something is sent it also cancels the
		/// waiting call, disables Deal and marks the deal as clicked, so one tap both rebets and
		/// deals.
		/// </summary>
		public void OnClickRebetandDeal()
		{
			bool bSendFlag;
			List<SBetInfoPlayer> vZone = this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager;

			if (vZone.Count <= 0)
			{
				return;
			}

			UIManager.PlaySound("In_Play_Deal");

			if (this.BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney.CompareTo(this.BLACKJACK_VIEW.GetMyPlayerUI().GetTotalBetMoneyBefore()) >= 0)
			{
				int k = 0;
				bSendFlag = false;

				for (k = 0; k < vZone.Count; ++k)
				{
					if (this.BLACKJACK_VIEW.BettingEnableCheck((int)(vZone[k].gs_uiBetSeatId), (int)BlackjackDefine.ZONETYPE_MAIN, vZone[k].gs_llMainMoney) == true)
					{
						vZone[k].gs_bPassBetting = false;
						bSendFlag = true;
					}
					else
					{
						vZone[k].gs_bPassBetting = true;
					}
				}

				if (bSendFlag)
				{
					// 대기시간 해제
					this.BLACKJACK_VIEW.GetMyPlayerUI().CancelEndCall();
					
					this.BLACKJACK_MODEL.SendRebet(this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager, false);

					this.gs_oRebetBtnEnable(false);
					this.gs_bRebetandDealFlag = true;
					this.gs_oDoubleBetBtnEnable(false);
					this.gs_oDealBtnEnable(false);
					this.gs_bDealButtonClick = true;

					BLACKJACK_VIEW.HideMyTurnEffect();
				}
			}
			else
			{
				this.gs_oRebetBtnEnable(false);
			}
		}

		public GameObject gs_oDoubleBetBtn
		{
			get { return m_oDoubleBetBtn; }
		}

		public void gs_oDoubleBetBtnEnable(bool _bFlag)
		{
			this.m_oDoubleBetBtn.transform.Find("Button").gameObject.SetActive(_bFlag);
			this.m_oDoubleBetBtn.transform.Find("Button_Dis").gameObject.SetActive(!_bFlag);
		}

		/// <summary>
		/// Rebets at twice the previous amounts. The playing money must cover twice the previous
		/// total; each zone's doubled main bet is checked and capped at the maximum the view
		/// reports, e.g. main 5000 doubles to 10000 and a maximum of 8000 sends 8000. Pair bets are
		/// checked only when non-zero. A new list is sent, so the previous round's list is not
		/// changed.
		/// </summary>
		public void OnClickDouble()
		{
			bool bSendFlag;
			List<SBetInfoPlayer> vOrg = this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager;

			if (vOrg.Count <= 0)
			{
				return;
			}

			Int64 llTotalDouble = this.BLACKJACK_VIEW.GetMyPlayerUI().GetTotalBetMoneyBefore() + this.BLACKJACK_VIEW.GetMyPlayerUI().GetTotalBetMoneyBefore();
			if (this.BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney.CompareTo(llTotalDouble) >= 0)
			{
				int k = 0;
				bSendFlag = false;

				Int64 llOrgMainMoney = 0;
				Int64 llOrgPairMoney = 0;
				Int64 llMainZoneMaxEnable = 0;
				Int64 llPairZoneMaxEnable = 0;

				List<SBetInfoPlayer> vSendInfo = new List<SBetInfoPlayer>();

				for (k = 0; k < vOrg.Count; ++k)
				{
					llOrgMainMoney = vOrg[k].gs_llMainMoney + vOrg[k].gs_llMainMoney;

					if (this.BLACKJACK_VIEW.DoubleBettingEnableCheck((int)(vOrg[k].gs_uiBetSeatId), (int)BlackjackDefine.ZONETYPE_MAIN, llOrgMainMoney, out  llMainZoneMaxEnable) == true)
					{
						llOrgPairMoney = vOrg[k].gs_llPairMoney + vOrg[k].gs_llPairMoney;

						if (llOrgPairMoney != 0)
						{
							this.BLACKJACK_VIEW.DoubleBettingEnableCheck((int)vOrg[k].gs_uiBetSeatId, (int)BlackjackDefine.ZONETYPE_PAIR, llOrgPairMoney, out llPairZoneMaxEnable);
						}

						SBetInfoPlayer stOne = new SBetInfoPlayer();
						stOne.gs_uiBetSeatId = vOrg[k].gs_uiBetSeatId;
						stOne.gs_strPlayerId = vOrg[k].gs_strPlayerId;

						if (llOrgMainMoney > llMainZoneMaxEnable)
							llOrgMainMoney = llMainZoneMaxEnable;
						if (llOrgPairMoney > llPairZoneMaxEnable)
							llOrgPairMoney = llPairZoneMaxEnable;

						stOne.gs_llMainMoney = llOrgMainMoney;
						stOne.gs_llPairMoney = llOrgPairMoney;

						vSendInfo.Add(stOne);
						bSendFlag = true;
					}
				}

				if (bSendFlag)
				{
					this.BLACKJACK_MODEL.SendRebet(vSendInfo, false);

					this.gs_oRebetBtnEnable(false);
					this.gs_oDoubleBetBtnEnable(false);
				}

				vSendInfo = null;
			}
			else
			{
				this.gs_oDoubleBetBtnEnable(false);
			}
		}

		/// <summary>
		/// Shared path for the in-hand actions: cancels the waiting call, blocks touch input and
		/// disables all game buttons before sending, so the same action cannot be sent twice while
		/// the reply is pending.
		/// </summary>
		public void SendBettingInfo(int _uiType)
		{
			this.BLACKJACK_VIEW.GetMyPlayerUI().CancelEndCall();

			this.BLACKJACK_VIEW.SetActiveTouchAction(false);

			this.GameButtonAllDisable();

			this.BLACKJACK_MODEL.SendBetting(this.BLACKJACK_VIEW.gs_oCurrentBettingInfo, _uiType, 0);
		}

		/// <summary>
		/// Each in-hand action also resets the proxy's gs_iLoosePlayerCount to 0.
		/// </summary>
		public void OnClickStand()
		{
			SendBettingInfo((int)MESSAGEID.MSGID_REQ_STAND);
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;
		}

		public void OnClickHit()
		{
			SendBettingInfo((int)MESSAGEID.MSGID_REQ_HIT);
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;
		}

		public void OnClickDoubleDown()
		{
			SendBettingInfo((int)MESSAGEID.MSGID_REQ_DOUBLEDOWN);
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;
		}

		public void OnClickSplit()
		{
			SendBettingInfo((int)MESSAGEID.MSGID_REQ_SPLIT);
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;
		}

		public void OnClickSurrender()
		{
			SendBettingInfo((int)MESSAGEID.MSGID_REQ_SURRENDER);
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;
		}

		/// <summary>
		/// Disables the game buttons while the dialog is open; OnSpecialChangeCancel is passed as
		/// its cancel callback.
		/// </summary>
		public void OnClickSpecialChangeBtn()
		{
			this.BLACKJACK_PROXY.gs_iLoosePlayerCount = 0;

			GameButtonAllDisable();
			BLACKJACK_VIEW.ShowSpecialChangeDlg(OnSpecialChangeCancel);
		}

		/// <summary>
		/// Re-enables the buttons that were on before the dialog by replaying the codes from the
		/// last SetButton; with no saved codes the buttons stay disabled.
		/// </summary>
		void OnSpecialChangeCancel()
		{
			if (null == this.m_vBeforeEnableButton) return;

			if (m_vBeforeEnableButton.Count <= 0) return;

			this.SetButton(m_vBeforeEnableButton);
		}

		/// <summary>
		/// Disables all game buttons, keeps the list for a later cancel, then enables one button
		/// per code.
		/// </summary>
		public void SetButton(List<int> _vValue)
		{
			GameButtonAllDisable();

			m_vBeforeEnableButton = _vValue;

			for (int i = 0; i < _vValue.Count; ++i)
			{
				SelectButton(_vValue[i]);
			}
		}

		/// <summary>
		/// Codes 135 to 140 each enable one in-hand button; any other value is ignored.
		/// </summary>
		private void SelectButton(int _uiIndex)
		{
			if (_uiIndex == 135)
			{
				this.m_oSurrenderBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oSurrenderBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
			else if (_uiIndex == 136)
			{
				this.m_oHitBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oHitBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
			else if (_uiIndex == 137)
			{
				this.m_oStandBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oStandBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
			else if (_uiIndex == 138)
			{
				this.m_oDoubleDownBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oDoubleDownBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
			else if (_uiIndex == 139)
			{
				this.m_oSplitBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oSplitBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
			else if (_uiIndex == 140)
			{
				this.m_oSpeicialChangeBtn.transform.Find("Button").gameObject.SetActive(true);
				this.m_oSpeicialChangeBtn.transform.Find("Button_Dis").gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Returns to the start-phase group with its four buttons disabled; Rebet and Double are
		/// enabled again if the player's temporary bet list still holds entries.
		/// </summary>
		public void NewGameBtn()
		{
			this.m_oGamebetting_group.SetActive(false);
			this.m_oStartbetting_group.SetActive(true);

			this.OnMoveBetChipGroup(true, false);

			this.m_oRebetBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oRebetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oDoubleBetBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oDoubleBetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oDealBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oDealBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oClearBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			if (this.BLACKJACK_VIEW.GetMyPlayerUI() && this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vTempAccumulateBetManager.Count > 0)
			{
				this.gs_oRebetBtnEnable(true);
				this.gs_oDoubleBetBtnEnable(true);
			}

			if(!BLACKJACK_PROXY.gs_bTutorialMode) {
				ChipSelectAnimationStart();
			}
		}

		/// <summary>
		/// Picks which start-phase layout to show. With no previous bets, or with temporary bets
		/// while bChipClear is false, Deal and Clear are shown. Otherwise money of 30000 against a
		/// previous total of 10000 enables Rebet and Double (30000 is at least 20000); money of
		/// 15000 enables Rebet only.
		/// </summary>
		public void RebetCheck(bool bChipClear = false)
		{
			if (null == this.BLACKJACK_VIEW.GetMyPlayerUI())
			{
				return;
			}

			if (this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vAccumulateBetManager.Count <= 0)
			{
				this.gs_oRebetBtnEnable(false);
				this.gs_oDoubleBetBtnEnable(false);

				this.ShowSecondBtn(true);
				return;
			}

			if (this.BLACKJACK_VIEW.GetMyPlayerUI().gs_vTempAccumulateBetManager.Count > 0 && bChipClear == false)
			{
				this.gs_oRebetBtnEnable(false);
				this.gs_oDoubleBetBtnEnable(false);

				this.ShowSecondBtn(true);
				return;
			}

			Int64 llPlayerMoney	= 0;
			// The BLACKJACK game id reads the playing money from the network model, other ids read
			// the money shown on the player's seat.
			if(GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
			{
				llPlayerMoney = this.BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney;
			}
			else
			{
				llPlayerMoney = this.BLACKJACK_VIEW.GetMyPlayerUI().gs_llPlayerMoney;
			}
			
			Int64 llBettingTotalMoney = this.BLACKJACK_VIEW.GetMyPlayerUI().GetTotalBetMoneyBefore();

			//기존에 사용했던 재배팅금액보다 크기만 하면 재배팅 가능하게 한다.
			if (llPlayerMoney >= llBettingTotalMoney)
			{
				this.gs_oRebetBtnEnable(true);
				this.gs_oDoubleBetBtnEnable(llPlayerMoney >= (llBettingTotalMoney * 2));
				this.ShowFirstBtn(true);
			}
			else
			{
				this.gs_oRebetBtnEnable(false);
				this.gs_oDoubleBetBtnEnable(false);

				this.ShowSecondBtn(true);
			}
		}

		/// <summary>
		/// Resets the deal flags and shows the disabled start-phase group; a chip is chosen from
		/// the room's minimum bet only when none has been selected yet.
		/// </summary>
		public void StartGameInit()
		{
			this.gs_bDealButtonClick = false;
			this.gs_bRebetandDealFlag = false;

			this.m_oGamebetting_group.SetActive(false);
			this.m_oStartbetting_group.SetActive(true);

			this.OnMoveBetChipGroup(true, false);

			this.BettingButtonAllDisable();

			if (this.gs_iSelectChipIndex == -1)
			{
				DefaultSelectChip(0);
				ChipSelectAnimationStart();
			}
		}

		/// <summary>
		/// Activates the bar if needed and slides it up to local y 0 over one second; the
		/// start-phase group is set up when the tween starts, and on completion the position is
		/// fixed at zero and the tween reference cleared.
		/// </summary>
		public void MySitDownProcess()
		{
			if (this.gameObject.activeInHierarchy == false)
			{
				this.gameObject.SetActive(true);
			}

			if (this.tweener != null && this.tweener.IsPlaying())
			{
				this.tweener.Pause();
			}

			this.tweener = transform.DOLocalMoveY(0, 1.0f)
					.OnStart(() =>
					{
						this.m_oGamebetting_group.SetActive(false);
						this.m_oStartbetting_group.SetActive(true);

						OnMoveBetChipGroup(true, false);

						this.BettingButtonAllDisable();
			
					})
					.OnComplete(() =>
					{
						this.transform.localPosition = Vector3.zero;
						this.tweener = null;
					});
		}

		public void ShowBettingButton()
		{
			if (this.gameObject.activeInHierarchy == false)
				this.gameObject.SetActive(true);

			this.transform.localPosition = Vector3.zero;
		}

		/// <summary>
		/// Slides the bar down to local y -130 after half a second; an inactive bar is left alone.
		/// </summary>
		public void MyStandUpProcess()
		{
			if (this.gameObject.activeInHierarchy == false)
			{
				return;
			}

			if (this.tweener != null && this.tweener.IsPlaying())
			{
				this.tweener.Pause();
			}

			this.tweener = this.transform.DOLocalMoveY(-130, 1.0f).SetDelay(0.5f)
					.OnComplete(() =>
					{
						this.transform.localPosition = new Vector3(0, -130);
						this.tweener = null;
					});
		}

		public void ShowClicktoSit()
		{
			this.m_oGamebetting_group.SetActive(false);
			this.m_oStartbetting_group.SetActive(false);

			this.OnMoveBetChipGroup(false, false);
		}

		/// <summary>
		/// Disables all five start-phase buttons, then leaves Deal and Clear in view.
		/// </summary>
		public void BettingButtonAllDisable()
		{
			this.m_oRebetBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oRebetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oRebetandDealBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oRebetandDealBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oDoubleBetBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oDoubleBetBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oClearBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oClearBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oDealBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oDealBtn.transform.Find("Button_Dis").gameObject.SetActive(true);

			this.m_oDealBtn.SetActive(true);
			this.ShowSecondBtn(true);
		}

		/// <summary>
		/// Switches to the in-hand group with every action disabled; SetButton later enables the
		/// allowed ones.
		/// </summary>
		public void GameButtonShow()
		{
			this.m_oGamebetting_group.SetActive(true);
			this.m_oStartbetting_group.SetActive(false);

			this.OnMoveBetChipGroup(false, false);

			this.GameButtonAllDisable();
		}

		#endregion Init End

		public void GameButtonAllDisable()
		{
			this.m_oStandBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oStandBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oSpeicialChangeBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oSpeicialChangeBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oHitBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oHitBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oDoubleDownBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oDoubleDownBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oSplitBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oSplitBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
			this.m_oSurrenderBtn.transform.Find("Button").gameObject.SetActive(false);
			this.m_oSurrenderBtn.transform.Find("Button_Dis").gameObject.SetActive(true);
		}

		/// <summary>
		/// Shows the chip group, or hides it when bFirst is true.
		/// </summary>
		public void OnMoveBetChipGroup(bool bVisible = false, bool bFirst = false)
		{
			if (bFirst)
			{
				this.m_oChipButton_Group.SetActive(false);
			}
			else
			{
				this.m_oChipButton_Group.SetActive(true);
			}
		}

		/// <summary>
		/// Same as OnClickDeal without the tournament cancel and without hiding the turn effect.
		/// </summary>
		public void AutoClickDeal()
		{
			this.BLACKJACK_MODEL.SendInitBettingComplete(true);

			this.gs_oDealBtnEnable(false);
			this.gs_bDealButtonClick = true;
			UIManager.PlaySound("In_Play_Deal");
		}


		/// <summary>
		/// Scrolls the strip one chip width (108) to the right to reveal chips on the left; it
		/// stops once the first chip is inside the visible window.
		/// </summary>
		public void OnClickLeft()
		{
			if(this.chipButtonGroupCol.bounds.Contains(this.bettingChipButtons[0].transform.position)) 
			{
				return;
			}

			this.content.DOLocalMoveX(this.content.transform.localPosition.x - ButtonChipMoveX, 0.2f);
		}

		/// <summary>
		/// Scrolls one chip width to the left; it stops once the last chip in m_aChipMoney is
		/// visible.
		/// </summary>
		public void OnClickRight()
		{
			if(this.chipButtonGroupCol.bounds.Contains(this.bettingChipButtons[(int)this.m_aChipMoney.Count - 1].transform.position)) 
			{
				return;
			}

			this.content.DOLocalMoveX(this.content.transform.localPosition.x + ButtonChipMoveX, 0.2f);
		}

		/// <summary>
		/// The coroutine is started and stopped by name, which works only because it is started
		/// with StartCoroutine(string); a new drag cancels a pending snap.
		/// </summary>
		public void OnBeginDrag()
		{
			this.StopCoroutine("EndDrag");
		}

		/// <summary>
		/// Restarts the snap timer, so only the last drag release within two seconds leads to a
		/// snap.
		/// </summary>
		public void OnEndDrag()
		{
			this.StopCoroutine("EndDrag");
			this.StartCoroutine("EndDrag");
		}

		/// <summary>
		/// Two seconds after a drag ends, snaps the strip so the chip nearest the mark sits under
		/// it. Index 0 gets float.MaxValue and is never picked, and only slots 1 to Count-3 are
		/// measured. With the mark at x 100, the nearest chip at 160 and the strip at 500, the
		/// strip moves to 440.
		/// </summary>
		private IEnumerator EndDrag()
		{
			yield return new WaitForSeconds(2);
			float[] dist = new float[this.m_aChipMoney.Count - 2];
			dist[0] = float.MaxValue;

			for(int i = 1; i < dist.Length; i++) 
			{
				dist[i] = Mathf.Abs(this.mark.transform.position.x - this.bettingChipButtons[i].transform.position.x);
			}

			float min = Mathf.Min(dist);
			float endValue = 0;

			for(int i = 1; i < dist.Length; i++) 
			{
				if(min == dist[i]) 
				{
					endValue = this.content.transform.position.x + (this.mark.transform.position.x - this.bettingChipButtons[i].transform.position.x);
					break;
				}
			}
			
			this.content.DOMoveX(endValue, 0.3f);
		}
	}
}
