/*
 * Animates chips between a player's avatar and the main and pair betting spots for normal bets,
 * rebets and undo, then updates the seat's chip piles and releases the view's input locks when
 * each move finishes. ChipBetting takes one pooled CChipsMove for both legs and records a
 * Hashtable per leg in m_vMainChipObject. BettingChipsEnd drops that record and returns the mover
 * to the pool only once no record still points at it. RebetChipBetting uses a separate pooled
 * SChips pile per leg, tracked in m_vBettingObject2. Setting gs_iRebetCount resets the per-batch
 * call counter that decides when the rebet lock is released. Undo carries existing piles back to
 * the avatar and refunds the shown balance.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

namespace BRATAZA
{
	public class CChipsBettingAni : CAnimationBase
    {
        // 재베팅 갯수
        private int m_iRebetCount;
        // ui 갯수 체크
        private int m_uiRebetCount;
        
        /// <summary>
        /// main, side 베팅을 할때 칩
        /// </summary>
        private List<CChipsMove> m_vBettingObject = new List<CChipsMove>();

        /// <summary>
        /// 베팅을 할때 칩의 오브젝트와 배팅하는 시트ID와 베팅당한 시트ID가 저장됨
        /// </summary>
        private List<Hashtable> m_vMainChipObject = new List<Hashtable>();

        /// <summary>
        /// 재베팅을 할때 칩 오브젝트
        /// </summary>
        private List<SChips> m_vBettingObject2 = new List<SChips>();

        /// <summary>
        /// 베팅을 Undo할때 칩 오브젝트
        /// </summary>
        private List<SChips> m_vUndoObject = new List<SChips>();

        /// <summary>
        /// 재베팅할때 베팅되는 칩의 쿠인터간의 딜레이
        /// </summary>
        private float m_nChipMoveDelayTime = 0.025f;

        /// <summary>
        /// Chip count of each rebet pile, in the order RebetChipBetting created them;
        /// PlayBetChipSound picks its sound from these counts.
        /// </summary>
        private List<int> m_vBetChipCount = new List<int>();

		/**
         * 생성자
         * @param oBlackjackGameView
         */
		public CChipsBettingAni(InGameSceneController oBlackjackGameView) : base(oBlackjackGameView)
        {

        }
        
        /**
         * 자원 해제	
         */
        public override void Destroy()
        {
            // Lets the base class release its own resources before this class empties its lists.
            base.Destroy();

            // The lists are emptied without resetting or pooling their objects, unlike ExitClear.
            m_vBettingObject.Clear();
            m_vBettingObject2.Clear();
            m_vUndoObject.Clear();

            // After this, PlayBetChipSound returns at its null check instead of reading the list.
            m_vBetChipCount = null;
        }

        /// <summary>
        /// exit로 게임을 나갈시 veriable clear로 초기화
        /// </summary>
        private void ExitClear()
        {
            // Resets each mover before its reference is dropped, so a pooled object is not left
            // mid-animation; the records in m_vMainChipObject are left for OnClearChip.
            for(int i = 0; i < m_vBettingObject.Count; i++)
            {
                m_vBettingObject[i].Reset();
            }

            for (int i = 0; i < m_vUndoObject.Count; i++)
            {
                // Undo piles are cleared through SChips.Clear rather than destroyed.
                m_vUndoObject[i].Clear();
            }

            m_vBettingObject.Clear();
            m_vUndoObject.Clear();

            m_vBetChipCount.Clear();
            // Resets the rebet call counter so the next batch counts from zero, the same effect as
            // the gs_iRebetCount setter.
            m_uiRebetCount = 0;
        }
        
        /// <summary>
        /// 일반 베팅시 칩 이펙트 나오게 하는 함수
        /// </summary>
        /// <param name="_oInitBettingAns"></param>
        /// <param name="_bReBetting"></param>
        /// <param name="_bMyFlag"></param>
        public void ChipBetting(Data.SInitBettingAns _oInitBettingAns, bool _bReBetting = false, bool _bMyFlag = false)
        {
            // uiBetSeatId is the seat being bet on and uiBetPlayerSeatId is the player placing the
            // bet; both are 1-based indexes into gs_vGamePlayerUI, hence the "- 1" below.
            int uiBetSeatId = (int)_oInitBettingAns.gs_uiBetSeatId;
			int uiBetPlayerSeatId = (int)_oInitBettingAns.gs_uiBetPlayerSeatId;
            long llBetMoney = _oInitBettingAns.gs_llBetMoney;
			long llPairBetMoney = _oInitBettingAns.gs_llPairBetMoney;
            string strBetPlayerId = _oInitBettingAns.gs_strBetPlayerId;

            Vector3 vBettingTargetPos = Vector3.zero;
            // gs_vAvartarPos is indexed by the seat id itself, with no "- 1", unlike
            // gs_vGamePlayerUI.
            Transform pTransAvatarUI = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[uiBetPlayerSeatId].transform;
            Vector3 vInitPos = pTransAvatarUI.position;
            SChips chip = null;
            Vector3 vChipPos = Vector3.zero;
            float nChipHeight = 0f;

            // Local delay used for both legs here; rebets use the slower-starting
            // m_nChipMoveDelayTime of 0.025 instead.
            float nChipMoveDelayTime = 0.045f;

            // pair 베팅을 하지 않을 시 처리를 위해 존재해야 한다.
            CChipsMove moveChipsSetion = ObjectPool.Get(e_POOLTYPE.MOVE).GetComponent<CChipsMove>();

            // Only a mover that was found is parented to the avatar, placed at its position and
            // tracked in m_vBettingObject.
            if (null != moveChipsSetion)
            {
                moveChipsSetion.Init();
                // The parent is set first and the world position after it, so the mover starts
                // exactly on the avatar whatever the parent's transform is.
                moveChipsSetion.transform.SetParent(pTransAvatarUI);
                moveChipsSetion.transform.position = vInitPos;

                m_vBettingObject.Add(moveChipsSetion);
            }

            if (llBetMoney > 0)
            {
                // The main pile for hand 1 is set to 0 with _bMoneyPass true before the move; the
                // real amount is applied by BettingChipsEnd when the chips arrive.
                BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetMainChips(0, 1, uiBetPlayerSeatId, _bMoneyPass: true);

                Transform pBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(uiBetSeatId, 1, uiBetPlayerSeatId).transform;
                chip = BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].GetMainChip(1, uiBetPlayerSeatId);

                if (null != chip)
                {
                    // The current pile height lets the new chips land on top of chips already on
                    // the spot.
                    nChipHeight = chip.GetPileChipPosY();
                }

                // The target lies in the bet spot's local up direction, converted to world space;
                // with a pile height of 12 it is 17 local units above the spot.
                vBettingTargetPos = pBetPos.TransformPoint(Vector3.up * (nChipHeight + 5f));

                // BettingChipsEnd reads these keys back with unboxing casts, so "money" must stay
                // a long, the seat ids ints and the flags bools.
                Hashtable saveData = new Hashtable();
                saveData.Add("betplayerseatid", uiBetPlayerSeatId);
                saveData.Add("betseatid", uiBetSeatId);
                saveData.Add("strtype", "main");
                saveData.Add("money", llBetMoney);
                saveData.Add("chips", moveChipsSetion);
                saveData.Add("bmyflag", _bMyFlag);
                saveData.Add("brebet", _bReBetting);
                saveData.Add("playerid", strBetPlayerId);

                // The record is stored before the animation starts, so IsChipsMoveInUse can see it
                // when either leg finishes.
                m_vMainChipObject.Add(saveData);

                moveChipsSetion.ChipsMoveAni(llBetMoney, vInitPos, vBettingTargetPos, 
                                             .5f, 1f, .2f, nChipMoveDelayTime, 
                                             BettingChipsEnd, saveData);

                // The sound is delayed by 0.045 + 0.2 = 0.245, matching the start of the chip
                // movement.
                BLACKJACK_VIEW.ChipSoundPlay(1, nChipMoveDelayTime + .2f, true);

                // On a rebet the bet info is left alone; only a fresh bet writes it to the betting
                // player's UI.
                if (!_bReBetting)
                {
                    BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetPlayerSeatId - 1].SetBetInfo(llBetMoney, uiBetSeatId, "main", uiBetPlayerSeatId);
                }
            }

            // The pair leg reuses the same mover as the main leg, so both records refer to one
            // object when both amounts are positive.
            if (llPairBetMoney > 0)
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetPairChips(0, uiBetPlayerSeatId, true);

                Transform pBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetPairChipPos(uiBetSeatId, uiBetPlayerSeatId).transform;
                vBettingTargetPos = pBetPos.position;

                chip = BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].GetPairChip(uiBetPlayerSeatId);
                
                if (null != chip)
                {
                    nChipHeight = chip.GetPileChipPosY();
                }

                vBettingTargetPos = pBetPos.TransformPoint(Vector3.up * (nChipHeight + 5f));

                Hashtable oHttpSaveInfo = new Hashtable();
                oHttpSaveInfo.Add("betplayerseatid", uiBetPlayerSeatId);
                oHttpSaveInfo.Add("betseatid", uiBetSeatId);
                oHttpSaveInfo.Add("strtype", "pair");
                oHttpSaveInfo.Add("money", llPairBetMoney);
                oHttpSaveInfo.Add("chips", moveChipsSetion);
                oHttpSaveInfo.Add("bmyflag", _bMyFlag);
                oHttpSaveInfo.Add("brebet", _bReBetting);
                oHttpSaveInfo.Add("playerid", strBetPlayerId);

                m_vMainChipObject.Add(oHttpSaveInfo);

                // Same call as the main leg except the third timing argument, .5 instead of .2.
                moveChipsSetion.ChipsMoveAni(llPairBetMoney, vInitPos, vBettingTargetPos, 
                                             .5f, 1f, .5f, nChipMoveDelayTime, 
                                             BettingChipsEnd, oHttpSaveInfo);

                BLACKJACK_VIEW.ChipSoundPlay(1, nChipMoveDelayTime + .2f, true);

                if (!_bReBetting)
                {
                    BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetPlayerSeatId - 1].SetBetInfo(llPairBetMoney, uiBetSeatId, "pair", uiBetPlayerSeatId);
                }
            }
        }

        /// <summary>
        /// remove를 했으므로 nullreferance에러 발생, 해쉬정보를 토대로 지정해서 지워준다.
        /// </summary>
        /// <param name="_oCallbackData"></param>
        private void BettingChipsEnd(object _oCallbackData)
        {
            // A callback without data has nothing to clean up.
            if (null == _oCallbackData)
            {
                return;
            }

            Hashtable oHttpSaveInfo = (Hashtable)_oCallbackData;

            // Each cast must match the boxed type stored in ChipBetting, or an
            // InvalidCastException is thrown.
            int uiBetPlayerSeatId = (int)oHttpSaveInfo["betplayerseatid"];
            int uiBetSeatId = (int)oHttpSaveInfo["betseatid"];
            CChipsMove pChipsMove = (CChipsMove)oHttpSaveInfo["chips"];
            long llDecreaseMoney = (long)oHttpSaveInfo["money"];
            string strType = (string)oHttpSaveInfo["strtype"];
            bool bMyFlag = (bool)oHttpSaveInfo["bmyflag"];
            bool bReBet = (bool)oHttpSaveInfo["brebet"];

            // The record is removed before the in-use check, so only the other leg's record can
            // keep the shared mover alive. With main and pair both bet, the first callback still
            // finds the pair record and skips pooling; the second finds none and pools it.
            RemoveStorageChip(_oCallbackData);
            
            if (null != pChipsMove && !IsChipsMoveInUse(pChipsMove))
            {
                // When both main and pair are bet, both callbacks reach this point with the same
                // move object, so it is reset and pooled only after the last one ends.
                pChipsMove.Reset();

                // The mover goes back to the pool and is then dropped from m_vBettingObject, so
                // ExitClear will not reset it again.
                ObjectPool.Remove(e_POOLTYPE.MOVE, pChipsMove.gameObject);
                RemoveBettingObject(pChipsMove);
            }

            if (strType == "main")
            {
                if (BLACKJACK_VIEW != null)
                {
                    // Now the real amount is added to the main pile, with _bMoneyPass false this
                    // time.
                    BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetMainChips(llDecreaseMoney, 1, uiBetPlayerSeatId, _bMoneyPass: false);
                }
            }
            else if (strType == "pair")
            {
                if (BLACKJACK_VIEW != null)
                {
                    BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetPairChips(llDecreaseMoney, uiBetPlayerSeatId);
                }
            }

            // Only the local player's own bets touch the locks. A rebet unlocks gs_bReBetLock,
            // while a normal bet decrements gs_iLockReferenceCount once per leg, so a bet with
            // both main and pair decrements it twice.
            if (bMyFlag)
            {
                if (bReBet)
                {
                    BLACKJACK_VIEW.gs_bReBetLock = false;
                }
                else
                {
                    BLACKJACK_VIEW.gs_iLockReferenceCount -= 1;
                }
            }
        }

        /// <summary>
        /// exit를 누르거나 캔슬을 누를때 사용됨
        /// </summary>
        public void OnClearChip()
        {
            // Called on exit or cancel; every pending record's mover is reset, handed to the pool
            // and untracked, and then all records are dropped.
            int nCount = m_vMainChipObject.Count;
            object hashInfo = null;

            for (int i = 0; i < nCount; i++)
            {
                hashInfo = m_vMainChipObject[i];

                if (hashInfo != null)
                {
                    Hashtable hashTableInfo = (Hashtable)hashInfo;
                    // A mover shared by a main and a pair record is reached once for each record.
                    CChipsMove chips = (CChipsMove)hashTableInfo["chips"];

                    if (null != chips)
                    {
                        chips.Reset();
                    }

                    ObjectPool.RemoveTo(e_POOLTYPE.MOVE, chips.gameObject);

                    ObjectPool.Remove(e_POOLTYPE.MOVE, chips.gameObject);
                    RemoveBettingObject(chips);
                }
            }
            // With the records gone, IsChipsMoveInUse reports false for every mover afterwards.
            m_vMainChipObject.Clear();
        }

        /// <summary>
        /// 저장후 해당 주소 삭제
        /// </summary>
        /// <param name="oData"></param>
        private void RemoveStorageChip(object oData)
        {
            int i;
            int nCount = m_vMainChipObject.Count;
            object dData = null;

            for (i = 0; i < nCount; i++)
            {
                dData = m_vMainChipObject[i];

                // Compares references, so only the exact Hashtable instance handed to the
                // animation matches; only the first match is removed.
                if (oData == dData)
                {
                    m_vMainChipObject.RemoveAt(i);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Returns true while a stored bet record still uses the given move object.
        /// </summary>
        /// <param name="_oChipsMove"></param>
        private bool IsChipsMoveInUse(CChipsMove _oChipsMove)
        {
            for (int i = 0; i < m_vMainChipObject.Count; i++)
            {
                // Every stored record must have a "chips" entry that is a CChipsMove or null; a
                // null entry casts without error.
                if ((CChipsMove)m_vMainChipObject[i]["chips"] == _oChipsMove)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 오브젝트풀에 넣은 오브젝트 삭제
        /// </summary>
        /// <param name="_oDeleteObject"></param>
        private void RemoveBettingObject(CChipsMove _oDeleteObject)
        {
            if (m_vBettingObject != null)
            {
                for (int i = 0; i < m_vBettingObject.Count; i++)
                {
                    // Removes the first occurrence by reference; an object not in the list leaves
                    // it unchanged.
                    if (m_vBettingObject[i] == _oDeleteObject)
                    {
                        m_vBettingObject.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// undo버튼 누른경우 실행 되는 메소드
        /// </summary>
        /// <param name="_uiBetSeatId"></param>
        /// <param name="_uiBetPlayerSeatId"></param>
        /// <param name="_llMainMoney"></param>
        /// <param name="_llPairMoney"></param>
        public void ReturnBetChipUndo(int _uiBetSeatId, int _uiBetPlayerSeatId, long _llMainMoney, long _llPairMoney, bool _bMyFlag = false)
        {
            // Only a negative amount, which is money being taken back, starts the main undo; zero
            // or a positive value skips it, for example -500 runs and 0 does not.
            if (_llMainMoney < 0 && _llMainMoney != 0)
            {
                SChips oMainChip = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetMainChip(1, _uiBetPlayerSeatId);
                // Tracked so ReturnBetChipUndoEnd can drop it through RemoveUndoObject before
                // destroying it.
                m_vUndoObject.Add(oMainChip);

                Hashtable oHttpSaveInfo = new Hashtable();
                oHttpSaveInfo.Add("betplayerseatid", _uiBetPlayerSeatId);
                oHttpSaveInfo.Add("betseatid", _uiBetSeatId);
                // The key here is "type", not "strtype" as in the betting records, and
                // ReturnBetChipUndoEnd reads "type".
                oHttpSaveInfo.Add("type", "main");
                oHttpSaveInfo.Add("money", _llMainMoney);
                oHttpSaveInfo.Add("chips", oMainChip);
                oHttpSaveInfo.Add("bmyflag", _bMyFlag);

                // The existing pile itself travels back to the betting player's avatar, rather
                // than a new pile.
                oMainChip.PileChipsToMove(BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[_uiBetPlayerSeatId].transform, .2f, .025f, 1f, 0f, 
                                          ReturnBetChipUndoEnd, oHttpSaveInfo);

                // The sound is played for the pile's chip count, after a 0.2 delay.
                BLACKJACK_VIEW.ChipSoundPlay(oMainChip.GetChipCount(), .2f, true);
            }

            if (_llPairMoney < 0 && _llPairMoney != 0)
            {
                SChips oPairChip = null;

				oPairChip = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].GetPairChip(_uiBetPlayerSeatId);         

                // The pair pile is first set to the positive undo amount, so -200 becomes a 200
                // pile before it moves; the main pile is moved as it stands.
                oPairChip.SetChipMoney(System.Math.Abs(_llPairMoney));
                m_vUndoObject.Add(oPairChip);

                Hashtable oHttpSaveInfo = new Hashtable();
                oHttpSaveInfo.Add("betplayerseatid", _uiBetPlayerSeatId);
                oHttpSaveInfo.Add("betseatid", _uiBetSeatId);
                oHttpSaveInfo.Add("type", "pair");
                // The negative amount is stored; the end callback passes it to ChipUndo as is and
                // refunds its absolute value.
                oHttpSaveInfo.Add("money", _llPairMoney);
                oHttpSaveInfo.Add("chips", oPairChip);
                oHttpSaveInfo.Add("bmyflag", _bMyFlag);

                oPairChip.PileChipsToMove(BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[_uiBetPlayerSeatId].transform, .2f, .025f, 1f, 0f,
                                          ReturnBetChipUndoEnd, oHttpSaveInfo);

                BLACKJACK_VIEW.ChipSoundPlay(oPairChip.GetChipCount(), .2f, true);
            }
        }

        /// <summary>
        /// undo 끝나면 칩과 칩값을 null, 0으로 초기화함
        /// </summary>
        /// <param name="_oCallbackData"></param>
        private void ReturnBetChipUndoEnd(object _oCallbackData)
        {
            // A callback without data returns before any UI change.
            if (null == _oCallbackData)
            {
                return;
            }

            Hashtable oHttpSaveInfo = (Hashtable)_oCallbackData;

            int uiBetPlayerSeatId = (int)oHttpSaveInfo["betplayerseatid"];
            int uiBetSeatId = (int)oHttpSaveInfo["betseatid"];
            string strType = (string)oHttpSaveInfo["type"];
            long llDecreaseMoney = (long)oHttpSaveInfo["money"];
            SChips pChipsMove = (SChips)oHttpSaveInfo["chips"];
            bool bMyFlag = (bool)oHttpSaveInfo["bmyflag"];

            // The seat's chips are reduced through ChipUndo with the signed amount and the "main"
            // or "pair" type.
            BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].ChipUndo(uiBetPlayerSeatId, strType, llDecreaseMoney);

            // Dropped from the undo list before Destroy, so the list never holds a destroyed pile.
            RemoveUndoObject(pChipsMove);

            if (pChipsMove != null)
            {
                pChipsMove.Destroy();
            }

            // The betting player's shown balance gets the absolute amount back, so an undo of -500
            // adds 500.
            BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(System.Math.Abs(llDecreaseMoney), false, false);

            // For the local player, one lock reference is released only while the undo lock is
            // set, and a pending clear lock is lifted.
            if (bMyFlag)
            {
                if (BLACKJACK_VIEW.gs_bUndoLock)
                {
                    BLACKJACK_VIEW.gs_iLockReferenceCount -= 1;
                }
                if (BLACKJACK_VIEW.gs_bClearLock)
                {
                    BLACKJACK_VIEW.gs_bClearLock = false;
                }
            }
        }

        /// <summary>
        /// undo 모션의 쓰는 리스트를 초기화
        /// </summary>
        /// <param name="_oDeleteObject"></param>
        private void RemoveUndoObject(SChips _oDeleteObject)
        {
            if (m_vUndoObject != null)
            {
                for (int i = 0; i < m_vUndoObject.Count; i++)
                {
                    if (m_vUndoObject[i] == _oDeleteObject)
                    {
                        m_vUndoObject.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 재 베팅시 애니메이션 연출
        /// </summary>
        /// <param name="_oInitBettingAns"> 베팅 정보 </param>
        /// <param name="_bReBetting"> 재베팅 여부 </param>
        /// <param name="_bMyFlag"> 내 베팅 여부 </param>
        public void RebetChipBetting(Data.SInitBettingAns _oInitBettingAns, bool _bReBetting = false, bool _bMyFlag = false)
        {
            int uiBetSeatId = (int)_oInitBettingAns.gs_uiBetSeatId;
			int uiBetPlayerSeatId = (int)_oInitBettingAns.gs_uiBetPlayerSeatId;
			long llBetMoney = _oInitBettingAns.gs_llBetMoney;
			long llPairBetMoney = _oInitBettingAns.gs_llPairBetMoney;

            // ui check loof
            m_uiRebetCount++;

            if (llBetMoney > 0)
            {
				// As in ChipBetting, the pile is zeroed with the pass flag first and filled when
				// the chips arrive.
				BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetMainChips(0, 1, uiBetPlayerSeatId, true);

                Transform pTransAvatarUI = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[uiBetPlayerSeatId].transform;

                Transform pBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(uiBetSeatId, 1, uiBetPlayerSeatId).transform;

                if (null != pBetPos)
                {
                    // Each rebet leg gets its own pooled pile holding the full amount, starting on
                    // the avatar.
                    SChips chip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER).GetComponent<SChips>();
                    chip.Init(Vector2.zero, BLACKJACK_VIEW);
                    chip.SetChipMoney(llBetMoney);
                    chip.transform.SetParent(pTransAvatarUI);
                    chip.transform.position = pTransAvatarUI.position;

                    m_vBettingObject2.Add(chip);

                    // Same keys as in ChipBetting minus "playerid"; RebetChipBettingEnd does not
                    // read it.
                    Hashtable oHttpSaveInfo = new Hashtable();
					oHttpSaveInfo.Add("betplayerseatid", uiBetPlayerSeatId);
                    oHttpSaveInfo.Add("betseatid", uiBetSeatId);
                    oHttpSaveInfo.Add("strtype", "main");
                    oHttpSaveInfo.Add("money", llBetMoney);
                    oHttpSaveInfo.Add("chips", chip);
                    oHttpSaveInfo.Add("bmyflag", _bMyFlag);
                    oHttpSaveInfo.Add("brebet", _bReBetting);

                    // The chip step delay is m_nChipMoveDelayTime; the last two timing arguments
                    // are .5 and 1, where the undo move uses 1 and 0.
                    chip.PileChipsToMove(pBetPos, 0.2f, m_nChipMoveDelayTime, .5f, 1f, 
                                         RebetChipBettingEnd, oHttpSaveInfo);

                    // The count is read after the pile was given its money, so it reflects the
                    // chips shown for this leg.
                    m_vBetChipCount.Add(chip.GetChipCount());

                    if (!_bReBetting)
                    {
						BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetPlayerSeatId - 1].SetBetInfo(llBetMoney, uiBetSeatId, "main", uiBetPlayerSeatId);
                    }
                }
            }

            if (llPairBetMoney > 0)
            {
                // pair 칩이 움서일때 나갔다 들어오면 이상하게됨
				BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetPairChips(0, uiBetPlayerSeatId, true);

                Vector3 vBettingTargetPos = Vector3.zero;
                Transform pTransAvatarUI = BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[uiBetPlayerSeatId].transform;

                Transform pBetPos = BLACKJACK_VIEW.gs_oGameUIPos.GetPairChipPos(uiBetSeatId, uiBetPlayerSeatId).transform;

                if (null != pBetPos)
                {
                    // The pair leg gets a second pile of its own, also tracked in
                    // m_vBettingObject2.
                    SChips chip = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER).GetComponent<SChips>();
                    chip.Init(Vector2.zero, BLACKJACK_VIEW);
                    chip.SetChipMoney(llPairBetMoney);
                    chip.transform.SetParent(pTransAvatarUI);
                    chip.transform.position = pTransAvatarUI.position;

                    m_vBettingObject2.Add(chip);

                    Hashtable oHttpSaveInfo = new Hashtable();
					oHttpSaveInfo.Add("betplayerseatid", uiBetPlayerSeatId);
                    oHttpSaveInfo.Add("betseatid", uiBetSeatId);
                    oHttpSaveInfo.Add("strtype", "pair");
                    oHttpSaveInfo.Add("money", llPairBetMoney);
                    oHttpSaveInfo.Add("chips", chip);
                    oHttpSaveInfo.Add("bmyflag", _bMyFlag);
                    oHttpSaveInfo.Add("brebet", _bReBetting);

                    chip.PileChipsToMove(pBetPos, 0.2f, m_nChipMoveDelayTime, .5f, 1f, 
                                         RebetChipBettingEnd, oHttpSaveInfo);

                    m_vBetChipCount.Add(chip.GetChipCount());

                    if (!_bReBetting)
                    {
						BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetPlayerSeatId - 1].SetBetInfo(llPairBetMoney, uiBetSeatId, "pair", uiBetPlayerSeatId);
                    }
                }
            }
        }

        /// <summary>
        /// ui는 플에어가 확인하는것인데 굳이 2번 돌릴 필요가 없다
        /// </summary>
        public int gs_iRebetCount
        {
            // Returns the expected number of rebet calls in the current batch.
            get
            {
                return m_iRebetCount;
            }

            set
            {
                // Setting a new expected count also restarts the call counter at zero.
                m_iRebetCount = value;
                m_uiRebetCount = 0;
            }
        }

        /// <summary>
        /// 재베팅시 애니메이션에서 칩 오브젝트를 삭제!
        /// </summary>
        /// <param name="_oCallbackData"></param>
        private void RebetChipBettingEnd(object _oCallbackData)
        {
            if (null == _oCallbackData)
            {
                return;
            }

            Hashtable oHttpSaveInfo = (Hashtable)_oCallbackData;

            // Each cast must match the boxed types stored in RebetChipBetting.
            int uiBetPlayerSeatId = (int)oHttpSaveInfo["betplayerseatid"];
            int uiBetSeatId = (int)oHttpSaveInfo["betseatid"];
            string strType = (string)oHttpSaveInfo["strtype"];
            long llDecreaseMoney = (long)oHttpSaveInfo["money"];
            SChips pChip = (SChips)oHttpSaveInfo["chips"];
            bool bMyFlag = (bool)oHttpSaveInfo["bmyflag"];
            bool bReBet = (bool)oHttpSaveInfo["brebet"];

            // The moving pile is destroyed first and then untracked; the seat's own pile then
            // receives the amount.
            pChip.Destroy();

            RemoveBettingObject2(pChip);

            if (strType == "main")
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetMainChips(llDecreaseMoney, 1, uiBetPlayerSeatId, false, false);
            }
            else if (strType == "pair")
            {
                BLACKJACK_VIEW.gs_vGamePlayerUI[uiBetSeatId - 1].SetPairChips(llDecreaseMoney, uiBetPlayerSeatId, false);
            }

            if (bMyFlag)
            {
                // The rebet lock opens only when the call counter equals the expected count. An
                // own rebet callback arriving before that, or an own non-rebet one, decrements
                // gs_iLockReferenceCount instead.
                if (bReBet && m_uiRebetCount == m_iRebetCount)
                {
                    BLACKJACK_VIEW.gs_bReBetLock = false;
                }
                else
                {
                    BLACKJACK_VIEW.gs_iLockReferenceCount -= 1;
                }
            }
        }

        /// <summary>
        /// 재베팅시 오브젝트를 삭제
        /// </summary>
        /// <param name="_oDeleteObject"></param>
        private void RemoveBettingObject2(SChips _oDeleteObject)
        {
            if (m_vBettingObject2 != null)
            {
                for (int i = 0; i < m_vBettingObject2.Count; i++)
                {
                    if (m_vBettingObject2[i] == _oDeleteObject)
                    {
                        m_vBettingObject2.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 재베팅 사운드 플레이
        /// </summary>
        public void PlayBetChipSound()
        {
            // A list set to null by Destroy, or an empty list, plays nothing.
            if (m_vBetChipCount == null)
            {
                return;
            }

            if (m_vBetChipCount.Count == 0)
            {
                return;
            }

            // The view's once-flag stops repeat plays; this method sets it and never clears it.
            if (BLACKJACK_VIEW.gs_bRebettingSoundOnce == true)
            {
                return;
            }
                
            BLACKJACK_VIEW.gs_bRebettingSoundOnce = true;

            // Plays a sound sized to the first pile with more than one chip and stops; with counts
            // 1, 3, 5 it plays 3. If every pile has one chip, a single-chip sound plays after the
            // loop. The delay is 0.025 + 0.2 = 0.225.
            for (int i = 0; i < m_vBetChipCount.Count; i++)
            {
                if (1 < m_vBetChipCount[i])
                {
                    BLACKJACK_VIEW.ChipSoundPlay(m_vBetChipCount[i], m_nChipMoveDelayTime + .2f, true);
                    return;
                }
            }

            BLACKJACK_VIEW.ChipSoundPlay(1, m_nChipMoveDelayTime + .2f, true);
        }
    }
}
