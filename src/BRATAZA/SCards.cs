/*
 * Manages the visible card row of one dealer or player hand. It takes card objects from a pool,
 * parents them under this transform, places them at offsets from a seat-specific anchor, and
 * animates dealing, flipping and discarding with DOTween. Hand totals come in from outside as one
 * or two ranking values. DisplaySum and SplitDisplaySum turn those totals into a text or a mark
 * through callbacks set by SetDisplaySumCallBack, and PlayCardSound picks a voice clip for them.
 * Init must run before the anchor lookups, because it sets the view, the seat and the dealer flag.
 * Flags such as m_bHitCard, m_bSpecialChange and m_bTurnCompleted carry state between the deal,
 * flip and sound steps.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using System;



namespace BRATAZA
{
	/// <summary>
	/// Holds the cards of a single hand row. Every card object lives in m_vCards in the order it
	/// was added, and is returned to the pool by Clear or by the delete methods.
	/// </summary>
	public class SCards : MonoBehaviour
	{
		// 하트여	최상위 방장뷰 1곳에 딱 저장소 한 곳에만 저장.
		InGameManager			BLACKJACK_PROXY;
		/// <summary>
		/// Supplies the anchor transforms, the deck, start and garbage positions, the list of
		/// player UIs and the dealer, so every position lookup needs Init to have run first.
		/// </summary>
		InGameSceneController	BLACKJACK_VIEW;

		UIE_Player		m_oPlayerUI;
		bool			m_bDealer;
		SPlayerHands	m_oPlayerHands;
		int				m_uiSeatId;
		/// <summary>
		/// Up to two hand totals. When both are positive the hand is treated as soft, which gives a
		/// "/" text and the In_Count_Soft clips.
		/// </summary>
		int				m_uiHandRanking1 = 0;
		int				m_uiHandRanking2 = 0;
		/// <summary>
		/// The total that DisplaySum or SplitDisplaySum settled on. The dealer's value is also read
		/// by a player's PlayCardSound.
		/// </summary>
		int				m_uiFixedHandRanking = 0;
		/// <summary>
		/// Index 0 is the first card dealt. LastCardRotation and CardConfirmAnimation work on index
		/// 1, so those two need at least two cards.
		/// </summary>
		[SerializeField] List<CCardGroup>							m_vCards;
		int				m_nCardHalfH = 63;
		/// <summary>
		/// A card whose index is at or beyond this count gets the small gap instead of the normal
		/// gap. Clear sets it back to 5.
		/// </summary>
		int				m_uiGapResizeCardCount = 5;
		/// <summary>
		/// Set only after DoubleDownCardRotation finishes with a listener. It is reset by
		/// StartAniamtion and Clear, and checked when a player's 21 sound is chosen.
		/// </summary>
		bool			m_bDoubleDownCard = false;
		/// <summary>
		/// Set when a card is dealt without a flip or added face down. LastCardRotation clears it.
		/// </summary>
		bool			m_bNoRotationCard = false;
		public List<Transform> CardPositions;

		public bool gs_bNoRotationCard { get { return m_bNoRotationCard; } }
		/// <summary>
		/// Chooses m_nCardScale as the flip scale in onClipDownEnd. It is stored on each
		/// StartAniamtion call.
		/// </summary>
		bool			m_bHitCard = false;

		// 블랙잭 미션타입을 스코어에 넣어주기 위해.
		int				m_iMissionType = 0;

		/// <summary>
		/// An int with the value 1, so a hit card flips to and ends at scale 1.
		/// </summary>
		int				m_nCardScale = 1;

		bool			m_bHandRankDisplay = false;
		/// <summary>
		/// Lets a player's first counting sound be skipped once, in PlayCardSound. Clear resets it,
		/// and SplitDisplaySum sets it in advance.
		/// </summary>
		bool			m_bTurnCompleted = false;

		// clearEffect
		public List<Animator> m_vCleanEffect;

		// show specialChange
		public GameObject m_oSpecialChangeCardEffect;
		/// <summary>
		/// Makes the next flip squash to height 1.2. onClipDownEnd clears it after one use.
		/// </summary>
		bool m_bSpecialChange = false;
		public bool gs_bSpecialChange { get { return m_bSpecialChange; } set { m_bSpecialChange = value; } }

		/// <summary>
		/// Set by CardSpacialCardBack. The next onClipDownEnd consumes it and shows the effect 0.2
		/// s later.
		/// </summary>
		bool m_bSpecialChagneMode = false;

		public int gs_uiHandRanking1
		{
			get { return m_uiHandRanking1; }
		}
		public int gs_uiHandRanking2
		{
			get { return m_uiHandRanking2; }
		}
		public int gs_uiFixedHandRanking
		{
			get { return  m_uiFixedHandRanking; }
			set { m_uiFixedHandRanking = value; }
		}
		public List<CCardGroup> gs_vCards
		{
			get { return m_vCards; }
		}

		public int gs_uiGapResizeCardCount
		{
			get { return m_uiGapResizeCardCount; }
			set {m_uiGapResizeCardCount = value; }
		}

		/// <summary>
		/// Returns the world position of the anchor: the dealer card spot, split slot 1 when the
		/// player has split, and otherwise the seat's first-card spot.
		/// </summary>
		Vector3 GetCardPos()
		{
			Vector3 vGoalPos = new Vector3(0.0f, 0.0f, 0.0f);
			if (m_bDealer == true)
			{
				vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerCard.transform.position;
			}
			else
			{
				if (m_oPlayerUI.gs_uiSplitCount > 0)
				{
					vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(m_uiSeatId, 1).transform.position;
				}
				else
				{
					vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainFirstCardPos(m_uiSeatId).transform.position;
				}
			}
			return vGoalPos;
		}
		/// <summary>
		/// Like GetCardPos, but returns a local position, and for a split hand it uses the hand's
		/// current position index instead of slot 1.
		/// </summary>
		Vector3 GetCardPos2()
		{
			Vector3 vGoalPos = new Vector3(0.0f, 0.0f, 0.0f);
			if (m_bDealer == true)
			{
				vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerCard.transform.localPosition;
			}
			else
			{
				if (m_oPlayerUI.gs_uiSplitCount > 0)
				{
					int pos = m_oPlayerHands.gs_uiCurrentPos;
					vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(m_uiSeatId, pos).transform.localPosition;
				}
				else
				{
					vGoalPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainFirstCardPos(m_uiSeatId).transform.localPosition;
				}
			}
			return vGoalPos;
		}
		/// <summary>
		/// Returns the anchor that StartAniamtion deals toward and that onClipDownEnd lines up
		/// against. For a split hand it always uses slot 1.
		/// </summary>
		Transform GetCardTransform()
		{
			if (m_bDealer == true)
			{
				return BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerCard.transform;
			}
			else
			{
				if (m_oPlayerUI.gs_uiSplitCount > 0)
				{
					return BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(m_uiSeatId,1).transform; 
				}
				else
				{
					return BLACKJACK_VIEW.gs_oGameUIPos.GetMainFirstCardPos(m_uiSeatId).transform; 
				}
			}
		}

		/// <summary>
		/// Returns the anchor of the hand being played. For a split hand, gs_uiCurrentPos picks the
		/// slot. CardAdd2 uses it when movePos is set.
		/// </summary>
		public Transform GetCardTransform2()
		{
			if (m_bDealer == true)
			{
				return BLACKJACK_VIEW.gs_oGameUIPos.gs_poDealerCard.transform;
			}
			else
			{
				if (m_oPlayerUI.gs_uiSplitCount > 0)
				{
					int pos = m_oPlayerHands.gs_uiCurrentPos;
					return BLACKJACK_VIEW.gs_oGameUIPos.GetMainCardPos(m_uiSeatId, pos).transform; 
				}
				else
				{
					return BLACKJACK_VIEW.gs_oGameUIPos.GetMainFirstCardPos(m_uiSeatId).transform; 
				}
			}
		}

		/// <summary>
		/// Gives a zero vector for an empty row and the local anchor position otherwise.
		/// </summary>
		public Vector3 GetCardGroupTopCenterPos()
		{
			if (m_vCards.Count == 0)
				return new Vector3(0,0,0);

			return GetCardPos2();
		}

		/// <summary>
		/// Hides the special-change effect at start, so it only appears through
		/// ShowSpecialChangeEffect.
		/// </summary>
		void Awake()
		{
			if (null != m_oSpecialChangeCardEffect)
			{
				m_oSpecialChangeCardEffect.SetActive(false);
			}
		}
		
		/// <summary>
		/// Clear runs first, so any cards still held go back to the pool before the list is
		/// replaced. The public clean-effect list is also replaced with a new empty one.
		/// </summary>
		public void Init(InGameSceneController _blackjackView, int _uiSeatId, int _uiHandId = 0, UIE_Player _oPlayerUI = null, SPlayerHands _oPlayerHands = null, bool _bDealer = false)
		{
			Clear();
			
			BLACKJACK_VIEW	= _blackjackView;
			BLACKJACK_PROXY = InGameManager.Instance;
			
			m_vCards			= new List<CCardGroup>();
			m_vCleanEffect		= new List<Animator>();
			m_oPlayerUI			= _oPlayerUI;
			m_oPlayerHands		= _oPlayerHands;
			m_uiSeatId			= _uiSeatId;
			m_bDealer			= _bDealer;
		}

		/// <summary>
		/// Resets the totals, the flags and the gap threshold. Each non-null card is passed to both
		/// ObjectPool.RemoveTo and ObjectPool.Remove before the list is emptied.
		/// </summary>
		public void Clear()
		{
			m_uiHandRanking1 = m_uiHandRanking2 = m_uiFixedHandRanking = 0;
			m_bNoRotationCard = false;
			m_bDoubleDownCard = false;
			m_bHandRankDisplay = false;
			m_bTurnCompleted = false;
			m_uiGapResizeCardCount = 5;
			
			for (int i = 0; i <m_vCards.Count; i++)
			{
				if (m_vCards[i] != null)
				{
					ObjectPool.RemoveTo( e_POOLTYPE.CARD, m_vCards[i].gameObject );
					ObjectPool.Remove( e_POOLTYPE.CARD, m_vCards[i].gameObject );
				}
			}
			
			m_vCards.Clear();
		}

		public void Destroy()
		{
		}


		/// <summary>
		/// Takes a pooled card, parents it here with identity rotation and sets its id. The
		/// position is left as the pool gave it.
		/// </summary>
		public CCardGroup CardAdd(uint _iCardId, int _uiHandId = 0 )
		{
			// 오브젝트풀 사용
			CCardGroup oCard = null;
			oCard = ObjectPool.Get( e_POOLTYPE.CARD, true ).GetComponent<CCardGroup>();
			oCard.transform.SetParent( transform );
			oCard.transform.localRotation = Quaternion.identity;
			oCard.SetCardId((int)_iCardId, BLACKJACK_VIEW);

			m_vCards.Add(oCard);

			if (_iCardId < 0)
			{
				oCard.ShowBack();
			}
			else
			{
				oCard.ShowFront();
			}

			return oCard;
		}

		/// <summary>
		/// Adds a card and places it at once, with no tween. The offset is gap times the new card's
		/// index. For example, the third card (index 2), unsplit, with threshold 5, gets
		/// CARDNORMALCAP*2. At index 5 it would get CARDSMALLCAP*5. A split hand always uses
		/// CARDSPLITCAP.
		/// </summary>
		public CCardGroup CardAdd2(int _iCardId, int _nWidth = 0, int _nHeight = 0, bool movePos = false, bool _bSplitPos = false)
		{
			// 오브젝트풀 사용
			CCardGroup oCard = null;
			oCard = ObjectPool.Get( e_POOLTYPE.CARD, true ).GetComponent<CCardGroup>();
			oCard.transform.SetParent( transform );
			oCard.transform.localRotation = Quaternion.identity;
			oCard.SetCardId(_iCardId, BLACKJACK_VIEW);

			m_vCards.Add(oCard);
			oCard.SetSize(_nWidth, _nHeight);

			// 카드는 캡을 주고 움직인다.카드의 조그만 부분이 보일만큼만 스크립트에서 secondpos를 조정해주기 때문에 뒤에 렌덤 캡이 들어가지 않는다.
			if(movePos == true)
			{
				Transform cardPos = GetCardTransform2();
				Vector3 vGoalPos = Vector3.zero;
				
				// The count is taken after Add, so this is the new card's zero-based index.
				int cardCount = m_vCards.Count - 1;
				int randumCap = 0;

				// spilt의 경우는 더블짜리 카드를 쓰기때문에 pos가 조정되어있어서들어온다.  덱으로부터 가장 가까운 일반 카드의 pos를 기준으로 더해준다.
				if(_bSplitPos == true)
				{
					randumCap = BlackjackDefine.CARDSPLITCAP * cardCount;
				}
				else if(cardCount >= m_uiGapResizeCardCount) // 스몰 카드를 조정할 카드 위치에 도달하심.
				{
					randumCap = BlackjackDefine.CARDSMALLCAP * cardCount;
				}                                                                                        
				else // 일반 카드의 pos를 기준으로 온다.
				{
					randumCap = BlackjackDefine.CARDNORMALCAP * cardCount;
				}

				// v가 graph spilt를 할수도 있으니 월드포지션으로 이동시켜서 기준으로 삼아준다.
				oCard.transform.position = cardPos.TransformPoint(Vector3.right * randumCap);
			}
			else
			{
				float PosX = 0.0f;
				int cardCount = m_vCards.Count - 1;

				if (_bSplitPos == true)
				{
					PosX += BlackjackDefine.CARDSPLITCAP * cardCount;
				}
				else if (cardCount >= m_uiGapResizeCardCount)  // 스몰 카드를 조정할 카드 위치에 도달하심.
				{
					PosX += BlackjackDefine.CARDSMALLCAP * cardCount;
				}
				else
				{
					PosX += BlackjackDefine.CARDNORMALCAP * cardCount;
				}

				// 덱이 정해놓은 포지션을 기준으로 온다.
				oCard.transform.localPosition = new Vector3(PosX, 0);
			}

			// A negative id keeps the card face down and marks the row as holding an unflipped
			// card.
			if (_iCardId < 0)
			{
				m_bNoRotationCard = true;
				oCard.ShowBack();
			}
			else
			{
				oCard.ShowFront();
			}

			return oCard;
		}



		/// <summary>
		/// Places the card at the deck start before parenting it. SetParent keeps the world
		/// position, so the deal tween starts from the deck. A null or empty ranking list leaves
		/// the previous totals unchanged. A list of one value sets the second total to 0.
		/// </summary>
		CCardGroup SetCard(int _iCardNum, List<int> _vHandRanking)
		{
			// 오브젝트풀 사용
			CCardGroup		oCard = null;
			oCard = ObjectPool.Get( e_POOLTYPE.CARD, true ).GetComponent<CCardGroup>();
			oCard.transform.position = BLACKJACK_VIEW.gs_oGameUIPos.gs_poCardStart.transform.position;
			oCard.transform.SetParent(transform);
			oCard.SetCardId( _iCardNum, BLACKJACK_VIEW );
			m_vCards.Add(oCard);

			if( _vHandRanking != null && _vHandRanking.Count > 0 )
			{
				if( _vHandRanking.Count >= 2 )
				{
					m_uiHandRanking1 = _vHandRanking[0];
					m_uiHandRanking2 = _vHandRanking[1];
				}
				else
				{
					m_uiHandRanking1 = _vHandRanking[0];
					m_uiHandRanking2 = 0;
				}
			}
			
			return oCard;
		}





		/// <summary>
		/// Deals one card from the deck to its slot. cardCount is read before SetCard adds the
		/// card, so it equals the new card's index. The move and the rotation share the same time
		/// and delay, and the follow-up work hangs on the rotation's completion.
		/// </summary>
		public void StartAniamtion(int _iCardNum, List<int> _vHandRanking, bool _bRotationNo, bool _bHandRankDisplay, float _nTime, float _nDelay, NoParamDelegate _fCallBack, bool _bSumFixed = false, bool _bHitCard = false, bool _bDoubledown = false, int _iBlackMissionType = 0)
		{
			int cardCount = m_vCards.Count;
			int randumCap = 0;
			m_bHitCard = _bHitCard;
			m_iMissionType = _iBlackMissionType;
			m_bDoubleDownCard = false;
			
			CCardGroup oCard = SetCard( _iCardNum, _vHandRanking );
			// Every dealt card starts face down. The flip happens only in the else branch, through
			// onClipDownEnd.
			oCard.ShowBack();
			
			if (cardCount >= m_uiGapResizeCardCount) // 스몰 카드를 조정할 카드 위치에 도달하심.
			{
				randumCap = BlackjackDefine.CARDSMALLCAP * cardCount;
			}
			else // 일반 카드의 pos를 기준으로 온다.
			{
				randumCap = BlackjackDefine.CARDNORMALCAP * cardCount;
			}
			
			// v가 graph spilt를 할수도 있으니 월드포지션으로 이동시켜서 기준으로 삼아준다.		
			Transform cardTransform = GetCardTransform();
			Vector3 vGoalPos = cardTransform.TransformPoint(Vector3.right * randumCap);

			// With _bRotationNo the card stays face down and only the repacking, sum and callback
			// run.
			if (_bRotationNo == true)
			{
				m_bNoRotationCard = true;
				
				oCard.transform.DOMove(vGoalPos, _nTime).OnStart(() =>
				                                                  {
					oCard.transform.DOScale(Vector3.one, 0.2f);
				}).SetEase(Ease.OutQuad).SetDelay(_nDelay);

				oCard.transform.DORotateQuaternion(cardTransform.rotation, _nTime).SetDelay(_nDelay).OnComplete(() =>
				                                                                                                {
					// This runs only when the count exactly equals the threshold. With the
					// threshold at 5, the fifth card arrives at small gap times 4, and then all
					// five are snapped, with duration 0, to the anchor's local x plus i times the
					// small gap. Later cards already get the small gap from their offset.
					if (m_vCards.Count == m_uiGapResizeCardCount)
					{
						Vector3 vPos = GetCardPos2();
						float nPosX = 0;
						int i = 0;
						
						for (i = 0; i < m_vCards.Count; i++)
						{
							nPosX = vPos.x + (i * BlackjackDefine.CARDSMALLCAP);
							m_vCards[i].transform.DOLocalMoveX(nPosX, 0.0f);
						}
					}
					
					if (_bSumFixed == true)
					{
						if( _bHandRankDisplay == true ) SplitDisplaySum();
					}
					else 
					{
						if( _bHandRankDisplay == true ) DisplaySum();
						// The dealer's card-add sound plays here only when no total is shown.
						if (m_bDealer == true && _bHandRankDisplay == false && _bRotationNo == false)
						{
							DoozyUI.UIManager.PlaySound( "In_Play_CardAdd" );
						}
					}
					
					
					if( _fCallBack != null ) _fCallBack();
				});
				
			}
			else
			{
				oCard.transform.DOMove(vGoalPos, _nTime).OnStart(() =>
				                                                  {
					oCard.transform.DOScale(Vector3.one, 0.2f);
				}).SetEase(Ease.OutQuad).SetDelay(_nDelay);

				oCard.transform.DORotateQuaternion(cardTransform.rotation, _nTime).SetDelay(_nDelay).OnComplete(() =>
				{
					onClipDownEnd(oCard, _fCallBack, _bHandRankDisplay, _bSumFixed);
				});
			}
		}

		/// <summary>
		/// Reveals the hole card at index 1: it gets its real id, normal size and its back shown,
		/// then it is flipped with the total displayed. SetHandsRanking needs a non-empty list.
		/// </summary>
		public void LastCardRotation(int _uiCardId, List<int> _vHandRanking, NoParamDelegate _fCall)
		{
			m_bNoRotationCard = false;
			SetHandsRanking(_vHandRanking);
			
			m_vCards[1].SetCardId(_uiCardId, BLACKJACK_VIEW);
			m_vCards[1].SetSize(Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, 0, 0);
			m_vCards[1].ShowBack();

			onClipDownEnd(m_vCards[1], _fCall, true);

			DoozyUI.UIManager.PlaySound( "In_Play_CardAdd" );
		}

		/// <summary>
		/// Flips a card in place. The first sequence squashes its width to 0.1 over 0.15 s, then
		/// shows the front. The second waits 0.15 s and then restores the original scale. The
		/// double-down flag is set only when a listener is given.
		/// </summary>
		public void DoubleDownCardRotation(CCardGroup oCardGroup , NoParamDelegate oCompleteListener)
		{
			Vector3 originalSize = oCardGroup.transform.localScale;

			Sequence animSequence = DOTween.Sequence();
			animSequence.Append(oCardGroup.transform.DOScale(new Vector3(0.1f, originalSize.y, 1), 0.15f)).OnComplete(() =>
			{
				oCardGroup.ShowFront();
			});
			animSequence.Play();

			Sequence animSequence2 = DOTween.Sequence();
			animSequence2.Append(oCardGroup.transform.DOScale(originalSize, 0.15f)).OnComplete(() =>
				{
					if(oCompleteListener != null)
					{
						oCompleteListener();
						m_bDoubleDownCard = true;
					}
				});
			animSequence2.PrependInterval(0.15f);
			animSequence2.Play();

			DoozyUI.UIManager.PlaySound( "In_Play_CardAdd" );
		}

		/// <summary>
		/// Sends every card that is shown to the garbage deck. bUseSound is cleared after the first
		/// such card, so at most one deal sound is scheduled, 0.4 s later.
		/// </summary>
		public void CardBackRotation( bool _bSoundPlay )
		{
			if (m_vCards.Count == 0)
				return;

			bool bUseSound = _bSoundPlay;
			for (int i = 0; i < m_vCards.Count; i++)
			{
				if (m_vCards[i] == null)
					continue;

				if (m_vCards[i].gs_bShow == false)
					continue;

				CCardGroup oCard = m_vCards[i];
				oCard.RotateToBack_MoveToGarbageDeck();

				if(bUseSound == true)
				{
					SingletonTimerMan.GetInstance().DelayedCall(
						   new FunctionPointer(delegate
					{
						DoozyUI.UIManager.PlaySound( "In_Play_CardDeal" );
					}), .4f);
				}
				bUseSound = false;
			}
		}
		/// <summary>
		/// Flips a card. The width shrinks to 0.1 while the height goes to 1.2 for a special
		/// change, to m_nCardScale for a hit, or to 1 otherwise. Then the front is shown, and after
		/// 0.15 s the card scales back to its end size. The completion repacks the row at the
		/// threshold count, shows the total and runs the callback.
		/// </summary>
		void onClipDownEnd(CCardGroup _oCard, NoParamDelegate _fCallBack, bool _bHandRankDisplay, bool _bSumFixed = false)
		{
			DoozyUI.UIManager.PlaySound( "In_Play_CardAdd" );
			
			m_bHandRankDisplay = _bHandRankDisplay;
			
			float nStartX = 0.1f;
			
			
			float nStartY = 1.2f;
			
			if (m_bSpecialChange == true)
			{
				nStartY = 1.2f;
			}
			else if (m_bHitCard == true)
			{
				nStartY = m_nCardScale;
			}
			else
			{
				nStartY = 1.0f;
			}
			
			Sequence animSequence = DOTween.Sequence();
			animSequence.Append(_oCard.transform.DOScale(new Vector3(nStartX, nStartY, 1), 0.15f)).OnComplete(() =>
			                                                                            {
				_oCard.ShowFront();
			});
			animSequence.Play();
			
			float nEndX = 0.0f;
			float nEndY = 0.0f;
			
			if (m_bSpecialChange == true)
			{
				m_bSpecialChange = false;
				nEndX = 1.0f;
				nEndY = 1.0f;
			}
			else if (m_bHitCard == true)
			{
				nEndX = m_nCardScale;
				nEndY = m_nCardScale;
			}
			else
			{
				nEndX = 1.0f;
				nEndY = 1.0f;
			}                                                                                                                                                  

			Sequence animSequence2 = DOTween.Sequence();
			animSequence2.Append(_oCard.transform.DOScale(new Vector3(nEndX, nEndY, 1), 0.15f)).OnComplete(() =>
			                                                                            {
				if (m_vCards.Count == m_uiGapResizeCardCount)
				{
					Transform cardTransform = GetCardTransform();
					for (int j = 0; j < m_vCards.Count; j++)
					{
						// This snaps the cards against the world anchor, the same anchor
						// StartAniamtion dealt toward.
						m_vCards[j].transform.DOMoveX(cardTransform.TransformPoint(Vector3.right * (j * BlackjackDefine.CARDSMALLCAP)).x, 0.0f);
					}
				}
				
				if (_bSumFixed == true)
				{
					SplitDisplaySum();
				}
				else
				{
					if(_bHandRankDisplay == true) DisplaySum();
					if (m_bDealer == true && _bHandRankDisplay == false)
					{
						// When the dealer shows no total, the voice uses the first card's number.
						// A number of 1 gives the "shows ace" clip in PlayCardSound.
						SCardInfo oCardInfo = Define.GetCardInfo(GetFirstCardId());
						PlayCardSound(oCardInfo.gs_uiNumber, true);
					}
				}
				
				if( _fCallBack != null ) _fCallBack();
			});
			animSequence2.PrependInterval(0.15f);
			animSequence2.Play();

			if (m_bSpecialChagneMode == true)
			{
				m_bSpecialChagneMode = false;
				Invoke("ShowSpecialChangeEffect", 0.2f);
			}
		}
		void onCombackEnd(CCardGroup _oCard)
		{
			_oCard.MoveToGarbageDeck(0.2f);
		}

		/// <summary>
		/// Works on the card at index 1. nAddPos is 63 + 63/2 in integer math, which is 63 + 31 =
		/// 94. The material fades to 0.8 over 1 s, then to 0 over 0.5 s after a 1 s delay. Since
		/// the downward tween is killed at once, only the upward move of 94 over 0.5 s reaches
		/// BackCardAniEnd.
		/// </summary>
		public void CardConfirmAnimation(OneObjParamDelegate _fCallBack, object _oCallBackData)
		{
			CCardGroup oCard = m_vCards[1];
			
			oCard.SetSize(Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, 0, 0);
			
			// 기존에는 모바일쪽에 처리할때 뒤에 '+카드의높이/2' 처리해줬지만 지금은 월드로 바꾸면서 ui에 딸려가기만 하면되니 뺐다.
			float nAddPos = m_nCardHalfH + (m_nCardHalfH/2);

			Tween oDownMove = oCard.transform.DOMoveY(oCard.transform.position.y - nAddPos, 1.5f).SetDelay(1.0f).OnComplete(() =>
			                                                                                                       {
				BackCardAniEnd(oCard, _fCallBack, _oCallBackData);
			});

			oCard.gameObject.GetComponent<Renderer>().material.DOFade(0.8f, 1.0f);
			oCard.gameObject.GetComponent<Renderer>().material.DOFade(0.0f, 0.5f).SetDelay(1.0f);

			// 페이드아웃과 같은 타이밍의 이동 하나만 남긴다.
			oDownMove.Kill();

			oCard.transform.DOMoveY(oCard.transform.position.y + nAddPos, 0.5f).SetDelay(1.0f).OnComplete(() =>
			                                                                                                       {
				BackCardAniEnd(oCard, _fCallBack, _oCallBackData);
			});
		}
		/// <summary>
		/// Forwards the caller's data to the callback, unless the card is null.
		/// </summary>
		void BackCardAniEnd(CCardGroup _oCard, OneObjParamDelegate _fCallBack, object _oCallBackData)
		{
			if (null == _oCard)
			{
				return;
			}

			if (_fCallBack != null)
			{
				_fCallBack(_oCallBackData);
			}
		}


		/// <summary>
		/// Returns 0 for an empty row. Otherwise it returns the id of the first card dealt.
		/// </summary>
		public int GetFirstCardId()
		{
			if (m_vCards.Count == 0)
				return 0;
			
			return m_vCards[0].gs_uiCardId;
		}
		
		/// <summary>
		/// cardNum is either a total or one of the RANK_BLACKJACK or RANK_BUST constants. The
		/// checks run in order: blackjack, bust, dealer ace, 21, and then plain counts, which play
		/// only while totals are displayed. Any of these stops early when sound is off, when the
		/// proxy is missing, or when the voice lock is set.
		/// </summary>
		public void PlayCardSound(int cardNum, bool bUseSound)
		{
			if (bUseSound == false)
				return;
			
			if (null == BLACKJACK_PROXY)
				return;

			// 특정 미션 보이스가 발동할때 보이스를 잠궈준다.
			if(BLACKJACK_PROXY.gs_bVoicePlayerLock == true)
				return;
			
			if (cardNum == BlackjackDefine.RANK_BLACKJACK)
			{
				// 예외 처리 로직 시작 : 1번좌석 자리에 블랙잭이 한명이라도 있으면 블랙잭1 보이스 나도록.(플레이어 카드블랙잭)
				string soundKey = string.Empty;

				// 딜러 블랙잭은 1,2번으로 나눔.
				if(m_bDealer == true)
				{
					// Range(int, int) excludes its upper bound, so this gives 1 or 2.
					int random = UnityEngine.Random.Range(1, 3);
					if(random == 1)
					{
						soundKey = "In_Blackjack_DealerBJOhSorryBlackjack";
					}
					else
					{
						soundKey = "In_Blackjack_DealerBJUmBlackjack";
					}
				}
				else
				{
					// 블랙잭이 나온 턴이 1턴 이상인지 체크.
					int isExistCnt = 0;
					// Counts, across every player UI, the hands from index 1 on whose first total
					// equals RANK_BLACKJACK. With more than one, clip 1 always plays. Otherwise
					// one of clips 1 to 3 is picked at random.
					for (int i = 0; i < BLACKJACK_VIEW.gs_vGamePlayerUI.Count; i++)
					{
						UIE_Player plyerUI = BLACKJACK_VIEW.gs_vGamePlayerUI[i];
						if(null == plyerUI)
						{
							continue;
						}
						if(null == plyerUI.gs_vPlayerHands)
						{
							continue;
						}
						
						// 자신이 블랙잭으로 시작해서 아웃되는 상황은 제외. 플레이어 숫자만큼 도는데. 그 시작이 1 임을 주의. 
						for (int j = 1; j < plyerUI.gs_vPlayerHands.Count; j++)
						{
							SPlayerHands temphands = plyerUI.gs_vPlayerHands[j];
							if(null == temphands)
							{
								continue;
							}

							if(temphands.gs_oCards.gs_uiHandRanking1 == (int)BlackjackDefine.RANK_BLACKJACK)
							{
								isExistCnt++;
							}
						}
					}

					// 블멩 돌리고 블잭 카운트가 2개 이상이면 1번만 보이스 나아도록 함. 첫번째 플레이어가 21을 드로우할 때, 두번째에서 다시 “신시어리블랙젝!”를 외침 1번으로 나오게
					if(1 < isExistCnt)
					{
						soundKey = "In_Blackjack_PlayerBlackjack1"; // 신시어리 블랙잭
					}
					else
					{
						// 플레이어 블랙잭.
						soundKey = string.Format("In_Blackjack_PlayerBlackjack{0}", UnityEngine.Random.Range(1,4)); 
					}
				 }
				 
				DoozyUI.UIManager.PlaySound( soundKey );
				return;
			}
			
			if (cardNum == BlackjackDefine.RANK_BUST)
			{
				DoozyUI.UIManager.PlaySound( string.Format("In_Choice_{0}Bust_{1}", m_bDealer ? "Dealer" : "Player", UnityEngine.Random.Range(1, 4)) );
				
				return;
			}
			
			if (m_bDealer == true && cardNum == 1)
			{
				DoozyUI.UIManager.PlaySound( "In_Count_DealerShowsAce" );
				return;
			}
			
			if (cardNum == 21)
			{
				
				if (m_bDealer == true)
				{
					DoozyUI.UIManager.PlaySound( string.Format("In_Count_Dealer21_{0}", UnityEngine.Random.Range(1,4)) );
				}
				else
				{
					string strBase = string.Format("In_Count_Player21_{0}", UnityEngine.Random.Range(1, 4)) ;
					// In the BLACKJACK-ROUND game after a double down, a dealer total of 21,
					// either the larger ranking or the fixed one, swaps the player's 21 clip for
					// the dealer's.
					if(GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId.Equals("BLACKJACK-ROUND") == true && m_bDoubleDownCard == true)
					{
						int BankerRanking = BLACKJACK_VIEW.gs_oGameDealer.gs_oMain.gs_oCards.GetBigRankingNumber();
						int BankerFixed = BLACKJACK_VIEW.gs_oGameDealer.gs_oMain.gs_oCards.gs_uiFixedHandRanking;
						
						if (BankerRanking == 21 || BankerFixed == 21)
						{
							DoozyUI.UIManager.PlaySound("In_Count_Dealer21_1");
						}
						else
						{
							DoozyUI.UIManager.PlaySound(strBase);
						}
					}
					else
					{
						DoozyUI.UIManager.PlaySound(strBase);
					}
				}
				return;
			}
			
			if (m_bHandRankDisplay == true)
			{
				// A player's first counting call only marks the turn and stays silent. Later calls
				// play the count.
				if (m_bDealer == false && m_bTurnCompleted == false)
				{
					m_bTurnCompleted = true;
					return;
				}
				
				// Both totals positive means a soft hand. For example, 17 plays "In_Count_Soft17".
				if (0 < m_uiHandRanking1 && 0 < m_uiHandRanking2)
				{
					DoozyUI.UIManager.PlaySound( "In_Count_Soft" + cardNum );
				}
				else
				{
					DoozyUI.UIManager.PlaySound( "In_Count_" + cardNum );
				}
			}
		}
		

		public void CleanEffectHide()
		{
		}

		public void ShowCleanEffect()
		{
			if (m_vCleanEffect != null && m_vCleanEffect.Count <= 1)
				return;
		}

		public void ShowSpecialChangeEffect()
		{
			if (null != m_oSpecialChangeCardEffect)
			{
				m_oSpecialChangeCardEffect.SetActive(true);
			}
		}

		/// <summary>
		/// Moves the card to the garbage deck and shrinks it to 0.5 over 0.2 s, then passes it to
		/// onCallBack, which is called without a null check. The mode flag makes the next flip show
		/// the special-change effect.
		/// </summary>
		public void CardSpacialCardBack(CCardGroup _oCard, OneObjParamDelegate onCallBack)
		{
			Vector3 pos = BLACKJACK_VIEW.gs_oGameUIPos.gs_poCardGarbage.transform.position;
			_oCard.transform.DOMove(pos, 0.2f).SetEase(Ease.OutQuad);
			_oCard.transform.DOScale(0.5f, 0.2f).OnComplete(() => 
			                                                {
				onCallBack(_oCard);
			});

			m_bSpecialChagneMode = true;
		}
		
		public delegate void DisplaySumDelegate( string strSum );
		
		/// <summary>
		/// Receives the total text. If it is null, totals are still computed and stored but not
		/// shown.
		/// </summary>
		SCards.DisplaySumDelegate m_fDisplaySum;
		public delegate void DisplayMarkDelegate( int _uiType, bool bSplit = false );
		
		SCards.DisplayMarkDelegate m_fDisplayMark;
		public void SetScale(float nScale = 1.2f)
		{
		}

		void OnCardScaleEndComplete(Tween oTween)
		{
			if (null == oTween)
			{
				return;
			}
		}


		
		/// <summary>
		/// Both callbacks are optional. Each use checks for null first.
		/// </summary>
		public void SetDisplaySumCallBack( DisplaySumDelegate _fSumCallback, DisplayMarkDelegate _fMarkCallBack )
		{
			m_fDisplaySum = _fSumCallback;
			m_fDisplayMark = _fMarkCallBack;
		}
		
		
		/// <summary>
		/// Returns the removed card's id after the pool removal and card Clear steps. Last() throws
		/// on an empty list, so at least one card is needed. 9999 is returned only when the last
		/// entry is null.
		/// </summary>
		public int LastCardDelete()
		{
			CCardGroup cardObj = m_vCards.Last();



			if ( null != cardObj )
			{
				int cardId =  cardObj.gs_uiCardId;
				ObjectPool.RemoveTo( e_POOLTYPE.CARD, cardObj.gameObject );
				ObjectPool.Remove( e_POOLTYPE.CARD, cardObj.gameObject );
				cardObj.Clear();
				m_vCards.Remove(cardObj);		

				return cardId;
			}
			return 9999;

		}

		/// <summary>
		/// Performs the same steps as LastCardDelete, on the last card of the row.
		/// </summary>
		public int SecondCardDelete()
		{
			CCardGroup cardObj = m_vCards.Last();



			if ( null != cardObj )
			{
				int cardId =  cardObj.gs_uiCardId;
				ObjectPool.RemoveTo( e_POOLTYPE.CARD, cardObj.gameObject );
				ObjectPool.Remove( e_POOLTYPE.CARD, cardObj.gameObject );
				cardObj.Clear();
				m_vCards.Remove(cardObj);		

				return cardId;
			}
			return 9999;

		}		
		
		/// <summary>
		/// True exactly when the hand has two positive totals, the soft case.
		/// </summary>
		public bool IsSumValueTwo()
		{
			if (m_uiHandRanking1 > 0  && m_uiHandRanking2 > 0 )
            return true;
		
			return false;
		}
		
		/// <summary>
		/// Unlike SetCard, this indexes the list directly, so the list must be non-null and hold at
		/// least one value.
		/// </summary>
		public void SetHandsRanking(List<int> _vHandRanking)
		{
			if( _vHandRanking.Count >= 2 )
			{
				m_uiHandRanking1 = _vHandRanking[0];
				m_uiHandRanking2 = _vHandRanking[1];
			}
			else
			{
				m_uiHandRanking1 = _vHandRanking[0];
				m_uiHandRanking2 = 0;
			}
		}
		
		/// <summary>
		/// Returns the larger total. On a tie it returns the first.
		/// </summary>
		public int GetBigRankingNumber()
		{
			int uiNum = 0;
			
			if( m_uiHandRanking1 >= m_uiHandRanking2 )
			{
				uiNum = m_uiHandRanking1;
			}
			else
			{
				uiNum = m_uiHandRanking2;
			}
			
			return uiNum;
		}

		/// <summary>
		/// Uses split rules only when the first card's id is 1. Otherwise it defers to DisplaySum.
		/// m_bTurnCompleted is set first, so the sounds here are not skipped as a first count. For
		/// example, totals 8 and 18 show "18", fix 18 and set the first total to 0.
		/// </summary>
		public void SplitDisplaySum(bool _bRanking2Used = false, bool _bUseSound = true)
		{
			m_bTurnCompleted = true;

			if(m_vCards[0].gs_uiCardId == 1)
			{
				string strSum = string.Empty;
				int uiType = 0;
				if(m_vCards.Count <= 1)
				{
					return;
				}
				
				// Either a first total over 21 or a first total of 0 goes to the mark path instead
				// of the text.
				if(21 < m_uiHandRanking1 || m_uiHandRanking1 == 0)
				{
					if(m_uiHandRanking1 == (int)BlackjackDefine.RANK_BLACKJACK)
					{
						uiType = (int)InGameMissionView.MISSIONTYPE.TWENTYONE;
						PlayCardSound(BlackjackDefine.RANK_BLACKJACK, _bUseSound);
					}
					else
					{
						uiType = (int)InGameMissionView.MISSIONTYPE.BUST;
						PlayCardSound(BlackjackDefine.RANK_BUST, _bUseSound);
					}
					
					m_uiFixedHandRanking = m_uiHandRanking1;
					
					if(m_fDisplayMark != null)
					{
						m_fDisplayMark(uiType);
					}
				}
				else
				{
					m_uiFixedHandRanking = m_uiHandRanking1;
					if(0 < m_uiHandRanking1 && 0 < m_uiHandRanking2)
					{
						if (m_uiHandRanking1 > m_uiHandRanking2)
						{
							strSum = m_uiHandRanking1.ToString();
							m_uiHandRanking2 = 0;
						}
						else
						{
							strSum = m_uiHandRanking2.ToString();
							m_uiFixedHandRanking = m_uiHandRanking2;
							m_uiHandRanking1 = 0;
						}
						
						PlayCardSound(m_uiFixedHandRanking, _bUseSound);
					}
					else
					{
						strSum = m_uiHandRanking1.ToString();
						PlayCardSound(m_uiHandRanking1, _bUseSound);
					}
					
					if(m_fDisplaySum != null)
					{
						m_fDisplaySum(strSum);
					}
				}
			}
			else
			{
				DisplaySum(_bRanking2Used, _bUseSound);
			}
		}

		// doubleDown 캐릭터 연출을 위해 더블다운 이펙트가 추가되기 전에 더블다운 카드 제외하고 셈을 한다.
		public void DisplaySumExceptDoubleDownCard()
		{
			// Counts only the first two cards. A number of 10 or more counts as 10, so numbers 7
			// and 12 give 17. No sound and no stored total change.
			if(m_vCards.Count <= 1)
			{
				return;
			}

			int rank = 0;
			for (int i = 0; i < 2; i++)
			{
				SCardInfo oCardInfo = Define.GetCardInfo(m_vCards[i].gs_uiCardId);
				rank += oCardInfo.gs_uiNumber >= 10 ? 10 : oCardInfo.gs_uiNumber;
			}
			
				if (m_fDisplaySum != null)
				{
					m_fDisplaySum(rank.ToString());
				}

		}
		
		
		/// <summary>
		/// Needs at least two cards. A first total over 21 produces a mark, which a pending mission
		/// type replaces once. Otherwise the text is produced. For a soft hand, the dealer
		/// collapses it to the larger total once that total is 17 or more, and a player collapses
		/// it only when _bRanking2Used is set.
		/// </summary>
		public void DisplaySum(bool _bRanking2Used = false, bool _bUseSound = true)
		{
			string strSum = string.Empty;
			
			//if carddelete day
			if(m_vCards.Count <= 1)
			{
				return;
			}

			//21 초과는 버스트 UI 띄우기
			if(21 < m_uiHandRanking1)
			{
				int uiType = 0;
				if (m_uiHandRanking1 == (int)BlackjackDefine.RANK_BLACKJACK)
				{
					uiType = (int)InGameMissionView.MISSIONTYPE.TWENTYONE;
					if (_bUseSound)
					{
						PlayCardSound(BlackjackDefine.RANK_BLACKJACK, _bUseSound);
					}
				}
				else
				{
					uiType = (int)InGameMissionView.MISSIONTYPE.BUST;
					PlayCardSound(BlackjackDefine.RANK_BUST, _bUseSound);
				}
				
				m_uiFixedHandRanking = m_uiHandRanking1;
				
				if(m_fDisplayMark != null)
				{
					// The mission type is used once and then reset, so the next mark falls back to
					// the computed type.
					if(0 < m_iMissionType) // 블랙잭 미션 타입이 있으면,
					{
						uiType = m_iMissionType;
						m_iMissionType = 0;
					}
					
					m_fDisplayMark(uiType);
				}
			}
			else
			{
				m_uiFixedHandRanking = m_uiHandRanking1;
				
				if(0 < m_uiHandRanking1 && 0 < m_uiHandRanking2)
				{
					if(m_bDealer == true)
					{
						if (17 <= GetBigRankingNumber())
						{
							if (m_uiHandRanking1 > m_uiHandRanking2)
							{
								strSum = m_uiHandRanking1.ToString();
								m_uiHandRanking2 = 0;
							}
							else
							{
								strSum = m_uiHandRanking2.ToString();
								m_uiFixedHandRanking = m_uiHandRanking2;
								m_uiHandRanking1 = 0;
							}
							PlayCardSound(m_uiFixedHandRanking, _bUseSound);
						}
						else
						{
							// The soft text lists the second total first. Totals 7 and 17 give
							// "17/7", and the sound uses the first total, 7.
							strSum = m_uiHandRanking2.ToString() + "/" + m_uiHandRanking1.ToString();
							PlayCardSound(m_uiHandRanking1, _bUseSound);
						}
					}
					else
					{
						if (_bRanking2Used == true)
						{
							if (m_uiHandRanking1 > m_uiHandRanking2)
							{
								strSum = m_uiHandRanking1.ToString();
								m_uiHandRanking2 = 0;
							}
							else
							{
								strSum = m_uiHandRanking2.ToString();
								m_uiFixedHandRanking = m_uiHandRanking2;
								m_uiHandRanking1 = 0;
							}
							
							PlayCardSound(m_uiFixedHandRanking, _bUseSound);
						}
						else
						{
							strSum = m_uiHandRanking2.ToString() + "/" + m_uiHandRanking1.ToString();
							PlayCardSound(m_uiHandRanking1, _bUseSound);
						}
					}
				}
				else
				{
					strSum = m_uiHandRanking1.ToString();
					PlayCardSound(m_uiHandRanking1, _bUseSound);
				}
				
				if(m_fDisplaySum != null)
				{				
					m_fDisplaySum(strSum);
				}
			}
		}

		
		/// <summary>
		/// Punch-scales the whole row twice. The callback runs after both loops finish.
		/// </summary>
		public void JackpotAnimation(Action callback = null)
		{
			transform.DOPunchScale(Vector3.one * 0.7f, 0.47f, 0, 1.0f).SetLoops(2).OnComplete(() =>
			                                                                    {
				if (callback != null)
					callback();
			});
		}
	}
}
