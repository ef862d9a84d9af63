/*
 * Plays the pair side-bet payout for a pair-bet round, driven by a repeating 0.1 s timer that
 * Start launches with OnStartTime. On the first tick LoseProcess groups winning results by bet
 * seat and marks those seats. It also sends each losing pair pile to the dealer, and the last
 * loser's arrival arms m_bWinLoopFlag. After a 0.8 s pause each tick may pay one seat through
 * WinAnimation, walking seat ids from the lowest to the highest winner. Each payout then runs
 * ChipMoveToUserEnd, ChipMoveToUser and ChipMoveToUserEnd0 in turn through callbacks, and End
 * reports ready and hands control to the call queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using BRATAZA;
using BRATAZA.Data;

namespace BRATAZA
{
	public class CPairResultAni : CAnimationBase
	{
		/// <summary>
		/// Lowest winning seat id still to pay. It starts at the maximum so the Mathf.Min in
		/// LoseProcess can only lower it, and OnStartTime advances it by one per tested seat.
		/// </summary>
		private int loopCount = BlackjackDefine.MAX_BJPLYAERCOUNT;
		/// <summary>
		/// Highest winning seat id. It stays 0 when nobody won, so loopCount exceeds it and
		/// OnStartTime goes straight to End.
		/// </summary>
		private int loopEnd;

		/// <summary>
		/// Seconds since the last reset, grown by INTERVAL at the end of every tick. About eight
		/// ticks after LoseProcess it reaches DELAYTIME (0.8), subject to float rounding.
		/// </summary>
		float timeCount = 0f;

		bool m_bSecondLoopFlag = false;

		/// <summary>
		/// Guards the one-off 0.8 s pause between the loser phase and the winner phase.
		/// </summary>
		bool m_bNextDelayFlag = true;
		/// <summary>
		/// True when the next seat may be paid. LoseProcess sets it when nobody lost, and the
		/// dealer-bound chip callbacks set it when the last losing pile lands; it is cleared while
		/// a seat's payout is starting.
		/// </summary>
		bool m_bWinLoopFlag = true;

		bool m_bLoseFlag = true;

		const uint TURNTIME = 15;
		const float DELAYTIME = 0.8f;

		List<SIntermediateResult> m_vResult;
		/// <summary>
		/// Winning results bucketed by bet seat id, which is used directly as the index. The
		/// constructor therefore allocates MAX_BJPLYAERCOUNT + 1 buckets so the highest seat id
		/// stays in range.
		/// </summary>
		List<List<SIntermediateResult>> winResult = new List<List<SIntermediateResult>>();

		/// <summary>
		/// Wait after a seat's payout before m_bWinLoopFlag is raised again. Clear sets it to 0, so
		/// the next tick rearms the flag and the 0.4 s check does the spacing.
		/// </summary>
		private float m_nDelayTime = 0;


		private const float INTERVAL = 0.1f;

		/// <summary>
		/// Payout piles created by WinAnimation, kept so ExitClear can destroy any still in flight.
		/// </summary>
		private List<SChips> m_vChip = new List<SChips>();
	
		/// <summary>
		/// Initializes a new instance of the <see cref="BRATAZA.CPairResultAni"/> class.
		/// </summary>
		/// <param name="oBlackjackView">O blackjack view.</param>
		public CPairResultAni( InGameSceneController oBlackjackView) : base( oBlackjackView )
		{
			for ( int i=0; i <= BlackjackDefine.MAX_BJPLYAERCOUNT; i++ )
			{
				winResult.Add( new List<SIntermediateResult>() );
			}
		}

		public override void Destroy()
		{
			base.Destroy();

			// ExitClear must run before the lists are dropped, since it walks m_vChip.
			ExitClear();
			
			m_vResult = null;
			winResult = null;
			m_vChip = null;
		}

		public override void Clear()
		{
			base.Clear();

			m_bLoseFlag = true;

			// Starts false so no seat is paid until LoseProcess or a loser callback arms it.
			m_bWinLoopFlag = false;
			m_bSecondLoopFlag = false;
			m_bNextDelayFlag = true;

			loopEnd = 0;
			loopCount = BlackjackDefine.MAX_BJPLYAERCOUNT;

			timeCount = 0;

			for ( int i=0; i <= BlackjackDefine.MAX_BJPLYAERCOUNT; i++ )
			{
				winResult[i].Clear();
			}

			m_nDelayTime = 0;
		}

		public void ExitClear()
		{
			// 타이머 종료
			SingletonTimerMan.GetInstance().StopTimer( SingletonTimerMan.PAIRBET_RESULT_ANI );

			// Destroys every payout pile created by WinAnimation, including ones whose move has
			// not finished.
			foreach( SChips oChip in m_vChip )
			{
				oChip.Destroy();
			}
			m_vChip.Clear();
		}

		/// <summary>
		///  가장 처음 액션 시작
		/// </summary>
		/// <param name="_vValue"></param>
		public void Start( List<SIntermediateResult> _vValue )
		{	
			// The results must be stored before the timer starts because the first tick reads them
			// in LoseProcess. Clear does not touch m_vResult.
			m_vResult = _vValue;
			Clear();

			SingletonTimerMan.GetInstance().StartTimer( SingletonTimerMan.PAIRBET_RESULT_ANI, INTERVAL, OnStartTime );
		}

		private void OnStartTime()
		{
			// First tick only: LoseProcess runs, then timeCount is reset so the 0.8 s pause counts
			// from here.
			if( m_bLoseFlag )
			{
				LoseProcess();
				m_bLoseFlag = false;
				timeCount = 0;
			}	

			// 잠시시간을 둔다
			if( m_bNextDelayFlag && timeCount >= DELAYTIME )
			{
				m_bSecondLoopFlag = true;
				m_bNextDelayFlag = false;
			}

			// 페어 자리 - 페어 플레이어의 머니가 바뀐다
			if( m_bSecondLoopFlag )
			{
				if( m_bWinLoopFlag )
				{
					// 0.4 초는 하얀테두리가 사라진후 동작하기 때문에 딜레이값이 적용 됨
					// 0.4 초이상일때 부터 시작
					if( timeCount >= 0.4f )
					{
						// Walks every seat index from the lowest to the highest winner, including
						// seats with no winner. Their empty bucket makes WinAnimation return
						// false, which only costs the 0.4 s wait.
						if( loopCount <= loopEnd )
						{
							if( loopCount == loopEnd )
							{
								// On the last winning seat the timer stops; End is then reached
								// through the "last" flag in ChipMoveToUserEnd0, or just below when
								// that seat pays nobody, not through the else branch further down.
								SingletonTimerMan.GetInstance().StopTimer( SingletonTimerMan.PAIRBET_RESULT_ANI );
							}

							// For example, with winners at seats 2 and 4, seat 2 pays first. Seat
							// 3 is tested about 0.4 s later and, its bucket being empty, seat 4
							// follows about 0.4 s after that.
							if( WinAnimation( loopCount ) )
							{
								m_bWinLoopFlag = false;
							}
							else
							{
								m_bWinLoopFlag = true;
								if( loopCount == loopEnd )
								{
									End();
								}
							}

							timeCount = 0;
							loopCount++;
						}
						else
						{
							// Reached when loopCount started above loopEnd, that is, nobody won
							// but losers were collected.
							End();
						}
					}
				}
				else
				{
					if( timeCount >= m_nDelayTime )
					{
						m_bWinLoopFlag = true;
					}
				}
			}

			timeCount += INTERVAL;
		}

		/// <summary>
		/// 이긴사람 애니메이션 
		/// </summary>
		private bool WinAnimation( int _uiIndex )
		{
			// Builds one payout pile per winning result in this seat and returns whether any was
			// launched. The first pile launched for the last seat carries the "last" flag that
			// later triggers End.
			List<SIntermediateResult> oItem = winResult[_uiIndex];

			bool flag = false;
			// 페어 플레이어들
			for( int i=0; i<oItem.Count; i++ )
			{
				SIntermediateResult _stResult = oItem[i];

				// The pair stake sits in the bet seat's UI, keyed by the bettor's seat. Results
				// without a stake pile are skipped.
				SChips objDealerChips = BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)_stResult.gs_uiBetSeatId-1 ].GetPairChip( (int)_stResult.gs_uiBetPlayerSeatId );
				if( null==objDealerChips ) continue;

				SPlayerInfo stPlayerInfo = BLACKJACK_MODEL.GetPlayerInfoWithID( _stResult.gs_strBetPlayerId ) as SPlayerInfo;
				// A bettor who is not found or no longer alive gets no payout animation, and the
				// stake pile is removed.
				if( null == stPlayerInfo )
				{
					objDealerChips.Destroy();
					continue;
				}
				if( !stPlayerInfo.gs_bIsAlive )
				{
					objDealerChips.Destroy();
					continue;
				}

				SChips oPlayerChips = null;
				// The payout pile starts in the dealer's chip area holding the won amount and
				// flies next to the stake, offset by LEFT_CHIP_GAP.
				oPlayerChips	= ObjectPool.Get( e_POOLTYPE.PILE_PLAYER, true ).GetComponent<SChips>();
				oPlayerChips.Init( Vector2.zero, BLACKJACK_VIEW, true);
				oPlayerChips.gs_strBetPlayerID = _stResult.gs_strBetPlayerId;
				oPlayerChips.transform.SetParent(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform);
				oPlayerChips.transform.localPosition = new Vector3(0,0);
				oPlayerChips.SetChipMoney( _stResult.gs_llChangedMoney, null, 0.0f, 0.0f );

				float fIntervalTime = 0.025f;
				Transform destPos 	= BLACKJACK_VIEW.gs_oGameUIPos.GetPairChipPos ((int)_stResult.gs_uiBetSeatId, (int)_stResult.gs_uiBetPlayerSeatId, -1).transform;
				Vector3 vChipGab = Define.LEFT_CHIP_GAP;
				
				// These keys are read back by ChipMoveToUserEnd and passed on down the callback
				// chain.
				Hashtable htArgs = new Hashtable();
				htArgs.Add( "dealerchips", oPlayerChips);
				htArgs.Add( "money", _stResult.gs_llChangedMoney);
				htArgs.Add( "betseatid", _stResult.gs_uiBetSeatId);
				htArgs.Add( "betplayerseatid", _stResult.gs_uiBetPlayerSeatId);
				htArgs.Add("textPos", destPos.TransformPoint(vChipGab + Define.TEXT_POS));
				// Only the first pile launched for the last seat is marked, so End follows that
				// pile's arrival rather than any later one's.
				htArgs.Add("last", loopCount == loopEnd && flag == false);
				oPlayerChips.PileChipsToMove(destPos, vChipGab, 0.2f, fIntervalTime, 1f, 1f, ChipMoveToUserEnd, htArgs);

				BLACKJACK_VIEW.ChipSoundPlay (oPlayerChips.GetChipCount(), fIntervalTime + 0.2f, true);

				m_vChip.Add( oPlayerChips );

				flag = true;
			}

			return flag;
		}

		private void End()
		{
			// Stops the tick timer here too, because End is also reached from callbacks and from
			// LoseProcess while the timer may still be running.
			SingletonTimerMan.GetInstance().StopTimer( SingletonTimerMan.PAIRBET_RESULT_ANI );

			SendIamReady();

			// 참여 마크를 2초후 숨김 후 참여 버튼을 보여준다
			SingletonTimerMan.GetInstance().DelayedCall( DelayMarkHide, 2.0f);
			// Only when the first-card index is 10 or more does the dealer run CardConfirm first,
			// and the index is then reset to 0. Both paths reach EndCardConfirm.
			if( BLACKJACK_VIEW.gs_oDealCardAni.gs_iDealerCardFirstIndex >= 10 )
			{
				BLACKJACK_VIEW.gs_oGameDealer.CardConfirm( EndCardConfirm, null );
				BLACKJACK_VIEW.gs_oDealCardAni.gs_iDealerCardFirstIndex = 0;
			}
			else
			{
				EndCardConfirm(null);
			}
		}

		/// <summary>
		/// 카드 중앙으로 이동 애니 동작 후 요청 보내기
		/// </summary>
		/// <param name="obj"></param>
		void EndCardConfirm( object obj )
		{
			// Hands control back to the game's call queue, passing a label that names this step.
			InGameManager.Instance.CallQueue ("CPairResultAni - EndCardConfirm");
		}

		/// <summary>
		/// 참여 안내 마크를 숨김
		/// </summary>
		private void DelayMarkHide()
		{
			// 숨김 후 참여 버튼을 보여준다
			for( int i=0; i < BLACKJACK_VIEW.gs_vGamePlayerUI.Count; i++ )
			{
				BLACKJACK_VIEW.gs_vGamePlayerUI[i].HideMark( 1, 5);
			}
		}
		
		/// <summary>
		/// 준비완료 처리
		/// </summary>
		public void SendIamReady()
		{
			// Skipped when every player has blackjack; otherwise reports ready for the pair-bet
			// state.
			if( !BLACKJACK_MODEL.gs_bAllPlayerBlackjack )
			{
				BLACKJACK_MODEL.SendIamReady( (int)BlackjackDefine.e_EM_BJ_STATE.EM_STATE_PAIRBET );
			}
		}

		/// <summary>
		/// 지는 사람은 없애 줌
		/// </summary>
		public bool LoseProcess()
		{
			bool flag = false;

			int i = 0;
			int loseCount = 0;
			int winCount = 0;

			// 이긴사람 이뻐줘야 함
			for( i=m_vResult.Count-1; i>=0; i-- )
			{
				// A positive change is a winning pair bet and a negative one a losing bet. A zero
				// change is neither counted nor animated.
				if( m_vResult[i].gs_llChangedMoney > 0 )
				{
					winResult[ (int)m_vResult[i].gs_uiBetSeatId ].Add( m_vResult[i] );
					// Tracks the lowest and highest winning seat ids, which bound the payout walk
					// in OnStartTime.
					loopCount = Mathf.Min( loopCount, (int)m_vResult[i].gs_uiBetSeatId );
					loopEnd = Mathf.Max( loopEnd, (int)m_vResult[i].gs_uiBetSeatId );
					++winCount;

					// Event types other than same-colour and suited fall back to the normal pair
					// mark.
					int type = BlackjackDefine.PAIR_NORMAL;
					if( m_vResult[i].gs_nTypeMegaTMEvent == BlackjackDefine.EVENT_PAIR_SAMECOLORED )
					{
						type = BlackjackDefine.PAIR_SAMECOLOR;
					}
					else if( m_vResult[i].gs_nTypeMegaTMEvent == BlackjackDefine.EVENT_PAIR_SUITED )
					{
						type = BlackjackDefine.PAIR_SUITE;
					}
					BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)m_vResult[i].gs_uiBetSeatId-1 ].ShowPairMark( type );
				}
				else if( m_vResult[i].gs_llChangedMoney < 0 )
				{
					++loseCount;
				}
			}
			// 진 사람이 없으면 이미 결과 처리가 된것이다
			if( loseCount == 0 )
			{
				// With no losing piles to wait for, the winner phase may start straight after the
				// pause.
				m_bWinLoopFlag = true;;
			}
			else
			{
				int loop = 0;

				flag = true;

				// 승자 다 생성 후 패자 (칩) 이동
				for( i=m_vResult.Count-1; i>=0; i-- )
				{
					if( m_vResult[i].gs_llChangedMoney < 0 )
					{
						// loop counts losers in the same order as the first scan, so only the
						// final loser passes true, and its arrival arms the winner phase.
						++loop;
						// 진 플레이어들이랑 이미 칩이 없으면 스윙칩
						ChipMoveToDealer( m_vResult[i].gs_uiBetSeatId, m_vResult[i].gs_uiBetPlayerSeatId, loseCount == loop );
					}
				}
			}
			// No result changed money, so there is nothing to animate and the step ends on the
			// first tick.
			if( loseCount == 0 && winCount == 0)
			{
				End();
			}

			return flag;
		}

		/// <summary>
		/// 칩 딜러에게 가져 가는 움직임
		/// </summary>
		public void ChipMoveToDealer( uint _uiBetSeatId, uint _uiBetPlayerSeatId, bool _bFinished = false )
		{
			// The losing stake pile flies to the dealer's chip area. If either end is missing, a
			// final call arms the winner phase directly so the walk does not stall.
			SChips oPlayerChips = BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)_uiBetSeatId-1 ].GetPairChip( (int)_uiBetPlayerSeatId );
			Transform destPos = BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform;

			if( null != destPos && null != oPlayerChips )
			{
				Hashtable htArgs = new Hashtable();
				htArgs.Add( "playerchips", oPlayerChips);
				htArgs.Add( "bflag", _bFinished);

				var time = 0.2f;
				var timeInterval = 0.025f;
				
				oPlayerChips.gs_bMyChip( false );
				oPlayerChips.PileChipsToMove( destPos, time, timeInterval,
					1,1,
					ChipMoveToDealerEnd, htArgs );

				BLACKJACK_VIEW.ChipSoundPlay (oPlayerChips.GetChipCount(), timeInterval + time, true);
			}
			else if( _bFinished )
			{
				m_bWinLoopFlag = true;
			}
		}

		/// <summary>
		/// 칩 다시 회수
		/// </summary>
		public void ChipMoveToDealerEnd(System.Object _oCallback )
		{
			Hashtable oRes = (Hashtable)_oCallback;

			SChips oPlayerChips = (SChips)oRes[ "playerchips" ];
			bool bFinished = (bool)oRes[ "bflag" ];

			if( null != oPlayerChips )
			{
				// The chip money is read before Destroy and then added to the dealer's take.
				long chipMoney = oPlayerChips.GetChipMoney();
				oPlayerChips.Destroy();

				// 딜러금액 갱신
				if( BLACKJACK_VIEW.gs_oGameDealer )
				{
					BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney( chipMoney );
				}
			}

			if( bFinished )
			{
				m_bWinLoopFlag = true;;
			}
		}

		/// <summary>
		/// Uses the same keys as ChipMoveToDealerEnd: it credits the dealer with the pile's money,
		/// destroys the pile, and arms the winner phase when the call is flagged as final.
		/// </summary>
		public void BezierEnd(System.Object _oCallback )
		{
			Hashtable oRes = (Hashtable)_oCallback;

			SChips oPlayerChip = (SChips)oRes[ "playerchips" ];
			bool bFinished = (bool)oRes[ "bflag" ];

			// 먼저 딜러금액 갱신 (보내는 되돌림)
			if( BLACKJACK_VIEW.gs_oGameDealer )
				BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney( oPlayerChip.GetChipMoney() );

			// 칩 제거
			if( null != oPlayerChip )
			{
				oPlayerChip.Destroy();
			}

			if( bFinished )
			{
				m_bWinLoopFlag = true;;
			}
		}

		/// <summary>
		/// 칩 승자에게 가는 움직임
		/// </summary>
		public void ChipMoveToUserEnd(System.Object _oCallback )
		{
			// First stage of the winner chain. The combined total of payout and stake is shown on
			// the payout pile, and the move to the player follows 0.35 s later.
			Hashtable htRes = (Hashtable)_oCallback;
			SChips oDealerChips = (SChips)htRes[ "dealerchips" ];
			long chipMoney = (long)htRes[ "money" ];
			uint betseatid = (uint)htRes[ "betseatid" ];
			uint betplayerseatid   = (uint)htRes[ "betplayerseatid" ];
			SChips oPlayerChips = BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betseatid-1 ].GetPairChip( (int)betplayerseatid );
			if( null == oPlayerChips )
				return;
			oPlayerChips.ShowMoneyText( false );
			// For example, a payout of 5000 on a stake pile holding 1000 gives 6000, and integer
			// division passes 60 to ConvertResource.
			long llTotal = chipMoney + oPlayerChips.GetChipMoney();
			string dispwinPlayMoney = Utility.ConvertResource( llTotal / 100 );
			oDealerChips.SetNewMoneyText( (Vector3)htRes[ "textPos" ], dispwinPlayMoney, true );
			// The total rides along in the same table so ChipMoveToUser can read it.
			htRes.Add( "llTotalMoney", llTotal );
			SingletonTimerMan.GetInstance().DelayedCall( () => {ChipMoveToUser( htRes );}, 0.35f );
		}

		public void ChipMoveToUser(System.Object _oCallback )
		{
			Hashtable htRes = (Hashtable)_oCallback;
			SChips oDealerChips = (SChips)htRes[ "dealerchips" ];
			long chipMoney 		= (long)htRes[ "money" ];
			uint betseatid 		= (uint)htRes[ "betseatid" ];
			uint betplayerseatid   = (uint)htRes[ "betplayerseatid" ];
			long llTotal			= (long)htRes[ "llTotalMoney" ];
			SChips oPlayerChips = BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betseatid-1 ].GetPairChip( (int)betplayerseatid );

			if( null == oPlayerChips )
				return;

			float fIntervalTime = 0.025f;
			// Both piles leave for the bettor's take-chip spots. Only the stake pile's move has a
			// callback, so ChipMoveToUserEnd0 runs once per payout.
			Transform destPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[ (int)betplayerseatid ].transform;

			Hashtable htArgs = new Hashtable();
			htArgs.Add( "playerchips", oPlayerChips);
			htArgs.Add( "dealerchips", oDealerChips);
			htArgs.Add( "totalmoney", llTotal);
			htArgs.Add( "betplayerseatid", betplayerseatid);
			htArgs.Add("textPos", destPos.TransformPoint(Define.TEXT_POS));
			htArgs.Add("last", htRes["last"]);
			oPlayerChips.PileChipsToMove( destPos, 0.2f, fIntervalTime,
				1,1,
				ChipMoveToUserEnd0, htArgs );

			SChips actionedChip = null;
			actionedChip = oPlayerChips;
			if( oDealerChips )
			{
				destPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip2[ (int)betplayerseatid ].transform;

				oDealerChips.PileChipsToMove( destPos, 0.2f, fIntervalTime,
					1,1,
					null, null );
			
				actionedChip = oDealerChips;
			}


			// The sound follows the payout pile's chip count when that pile exists, else the stake
			// pile's.
			BLACKJACK_VIEW.ChipSoundPlay (actionedChip.GetChipCount(), fIntervalTime + 0.2f, true);
		}

		public void ChipMoveToUserEnd0(System.Object _oCallback )
		{
			Hashtable htRes = (Hashtable)_oCallback;

			SChips oPlayerChips = (SChips)htRes[ "playerchips" ];
			SChips oDealerChips = (SChips)htRes[ "dealerchips" ];
			long total = (long)htRes[ "totalmoney" ];
			uint betplayerseatid = (uint)htRes[ "betplayerseatid" ];
			// Without a payout pile the stake text is shown again. With one, the total goes on the
			// payout pile and the stake text stays hidden.
			if( null == oDealerChips )
			{
				oPlayerChips.ShowMoneyText( true );
			}
			else
			{
				string dispTotal = Utility.ConvertResource( total / 100 );
				oDealerChips.SetNewMoneyText( (Vector3)htRes[ "textPos" ], dispTotal, true );
				oPlayerChips.ShowMoneyText( false );
			}

			if( oPlayerChips )
			{
				oPlayerChips.Destroy();
				// This block credits the total to the bettor only when there is no payout pile,
				// and the block below credits it otherwise, so one arrival never credits twice.
				if( null == oDealerChips )
				{
					if( BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betplayerseatid-1 ] )
					{
						BLACKJACK_VIEW.OnUpdateUserMoneyPlus( (int)betplayerseatid, total );
					}
				}
			}

			if( oDealerChips )
			{
				DeleteChip( oDealerChips );

				if( BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betplayerseatid-1 ] )
				{
					BLACKJACK_VIEW.OnUpdateUserMoneyPlus( (int)betplayerseatid, total );
				}
			}

			// End runs only for the pile marked last in WinAnimation.
			if( (bool)htRes[ "last" ] )
			{
				    End();
			}
		}

		/// <summary>
		/// Variant of ChipMoveToUserEnd0 that handles the stake pile alone. It destroys that pile
		/// and credits the total only when no payout pile exists.
		/// </summary>
		public void OnBezierPlayerChipsEnd(System.Object _oCallback )
		{
			Hashtable htRes = (Hashtable)_oCallback;

			SChips oPlayerChips = (SChips)htRes[ "playerchips" ];
			SChips oDealerChips = (SChips)htRes[ "dealerchips" ];
			long total = (long)htRes[ "totalmoney" ];
			uint betplayerseatid = (uint)htRes[ "betplayerseatid" ];

			if( oPlayerChips )
			{
				oPlayerChips.Destroy();
				if( null == oDealerChips )
				{
					if( BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betplayerseatid-1 ] )
					{
						BLACKJACK_VIEW.OnUpdateUserMoneyPlus( (int)betplayerseatid, total );
					}
				}
			}

		}

		/// <summary>
		/// The payout-pile counterpart: removes the payout pile and credits the total to the
		/// bettor.
		/// </summary>
		public void OnBezierDealerChipsEnd(System.Object _oCallback )
		{
			Hashtable htRes = (Hashtable)_oCallback;

			SChips oPlayerChips = (SChips)htRes[ "playerchips" ];
			SChips oDealerChips = (SChips)htRes[ "dealerchips" ];
			uint betplayerseatid = (uint)htRes[ "betplayerseatid" ];
			long total = (long)htRes[ "totalmoney" ];

			if( oDealerChips )
			{
				DeleteChip( oDealerChips );

				if( BLACKJACK_VIEW.gs_vGamePlayerUI[ (int)betplayerseatid-1 ] )
				{
					BLACKJACK_VIEW.OnUpdateUserMoneyPlus( (int)betplayerseatid, total );
				}
			}

		}

		/// <summary>
		/// Destroys the pile and then takes its object out of the PILE_DEALER pool.
		/// </summary>
		void DeleteChip( SChips _oChips )
		{
			_oChips.Destroy();
			ObjectPool.RemoveTo( e_POOLTYPE.PILE_DEALER, _oChips.gameObject );
			ObjectPool.Remove( e_POOLTYPE.PILE_DEALER, _oChips.gameObject );
		}
	}
}
