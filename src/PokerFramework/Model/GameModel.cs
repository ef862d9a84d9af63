using System;
using System.Collections.Generic;
using UnityEngine;
using Model;
using ServiceFramework;
using BRATAZA;
using PokerFramework.Data;
using Telsavex.Quatano.Poker.Room;
using Telsavex.Quatano;
using Telsavex.Quatano.Blackjack.Room;
using RoomInfo_Noti = Telsavex.Quatano.Blackjack.Room.RoomInfo_Noti;
using EndGame_Noti = Telsavex.Quatano.Blackjack.Room.EndGame_Noti;
using BettingInfo_Ans = Telsavex.Quatano.Poker.Room.BettingInfo_Ans;
using BettingInfo_Noti = Telsavex.Quatano.Poker.Room.BettingInfo_Noti;
using BettingInfo_Req = Telsavex.Quatano.Poker.Room.BettingInfo_Req;
using DealCard_Noti = Telsavex.Quatano.Poker.Room.DealCard_Noti;

namespace PokerFramework.Model
{
    /// <summary>
    /// 포커 게임 모델(홀덤, 식스, 7포커 등에 공통으로 사용되는 변수들만 작성)
    /// </summary>
    public class GameModel : ServiceFramework.Model.GameModel
    {
        //====================================================
        //변수 선언 영역
        //====================================================
        /// <summary>
        /// 메인게임(홀덤,식스,7포커)의 아이디
        /// </summary>
        public const string POKERFRAMEWORK = "pokerframework";

        /// <summary>
        /// 처음 딜러
        /// </summary>
        public int m_iFirstDealer;

        /// <summary>
        /// 배팅 정보(배팅버튼 활성화,POT카운트 설정 등에 필요하다)
        /// </summary>
        private BettingInfo m_oBettingInfo;

        /// <summary>
        /// 베팅 결과((레이즈)배팅금액 전송, 레이즈카운트 설정,(체크,콜,다이) 출력, (공개)베팅결과를 저장한다)
        /// </summary>
        private List<BettingResult> m_vBettingResult;

        /// <summary>
        /// 상단바 수치값
        /// </summary>
        protected Jackpot m_oJackpot;

		//Poker_BettingInfo_Ans을 핸들링하기 위한 delegate
		protected ModelCallbackDelegate m_fPokerCallBack_BettingInfo_Ans;
		//Poker_DealCard_Noti을 핸들링하기 위한 delegate
		protected ModelCallbackDelegate m_fPokerCallBack_DealCard_Noti;
		//Poker_StartGameInfo_Noti을 핸들링하기 위한 delegate
		protected ModelCallbackDelegate m_fPokerCallBack_StartGameInfoNoti;
		//Poker_Jackpot_Noti을 핸들링하기 위한 delegate
		protected ModelCallbackDelegate m_fPokerCallBack_JackpotNoti;
		//Poker_ShuffleCardsState_Noti을 핸들링하기 위한 delegate
		protected ModelCallbackDelegate m_fPokerCallBack_ShuffleCardsState_Noti;

        /// <summary>
        /// Lists and the jackpot are only created in Init. Until Init runs, Reset, SendBettingInfo
        /// and OnPacketBettingInfoAns will hit null.
        /// </summary>
        public GameModel()
        { }

        //====================================================
        //초기화 함수 영역
        //====================================================

        public override void Init()
        {
            // The base class is set up first, and only then the poker-specific objects.
            base.Init();

            m_oJackpot = new Jackpot();
            m_vBettingResult = new List<BettingResult>();
        }

        /// <summary>
        /// 클래스의 변수들을 초기화 하는 메서드
        ///  ,라운드가 끝날때 초기화
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            //초기화
            m_iFirstDealer = 0;
            //카드만큼 생성하는데 매 라운드마다 카드가 변하기 때문에 초기화시킨다.
            gs_BettingInfo.Clear();
            //베팅 결과 정보 초기화 => 베팅 결과 메시지는 별개의 패킷이기 때문에 라운드마다 초기화해주는게 맞다

            if (m_vBettingResult != null)
            {
                // The null check lets Clear run before Init or after Destroy. Reset has no such
                // guard.
                m_vBettingResult.Clear();
            }
        }

        /// <summary>
        /// 클래스의 상태를 다시 초기화 하는 메서드.
        ///  ,클래스 변수들 초기화 시킨 후에 WIN 데이터가 넘어옴
        /// </summary>
        public override void Reset()
        {
            // Unlike Clear, BettingInfo is kept here, so a betting key that is still pending
            // survives a Reset.
            base.Reset();
            m_iFirstDealer = 0;
            //베팅 결과 정보 초기화 => 베팅 결과 메시지는 별개의 패킷이기 때문에 라운드마다 초기화해주는게 맞다
            m_vBettingResult.Clear();
        }

        public override void Destroy()
        {
            base.Destroy();

            // After Destroy, gs_BettingInfo builds a new instance on the next access, but the
            // jackpot and the result list stay null.
            m_oJackpot = null;
            m_oBettingInfo = null;
            //베팅 결과 정보
            m_vBettingResult = null;
        }

        //====================================================
        //네트워크 수신 메시지
        //====================================================
        protected virtual Type GetClassBettingInfo()
        {
            // Derived games can override this to put a subclass of BettingInfo in gs_BettingInfo.
            // The returned type must derive from BettingInfo and have a public parameterless
            // constructor.
            return typeof(BettingInfo);
        }

        protected virtual Type GetClassBettingResult()
        {
            return typeof(BettingResult);
        }

        protected Type GetClassEndGamePlayerInfo()
        {
            return typeof(EndGamePlayerInfo);
        }

        protected override Type GetClassEndGameNoti()
        {
            return typeof(EndGameNoti);
        }

        //====================================================
        //네트워크 수신 메시지 처리부분
        //====================================================
        /// <summary>
        /// 배팅 정보(베팅가능 income, 버튼 활성화,Pot카운트 설정 등을 할때 사용함)
        /// </summary>
        public BettingInfo gs_BettingInfo
        {
            get
            {
                // Created lazily, so the getter never returns null, even before Init or after
                // Destroy.
                if (m_oBettingInfo == null)
                {
                    Type tClassType = GetClassBettingInfo();
                    m_oBettingInfo = (BettingInfo)Activator.CreateInstance(tClassType);
                }
                return m_oBettingInfo;
            }
        }

        public override void OnPacketRoomInfoNoti(RoomInfo_Noti oMsgRes)
        {
			// The base handler runs first, so players and room are filled before the poker fields
			// are added on top.
			base.OnPacketRoomInfoNoti (oMsgRes);

			//RoomInfo * 패킷 다시 수신시 필요없는 부분들 처리한다
			RoomInfo oRoomInfo = (RoomInfo)gs_myRoominfo;

			//datas from RoomInfo
			oRoomInfo.gs_iBossSeatId = (int)oMsgRes.clPokerRoomInfo.nBossSeatId;
			oRoomInfo.gs_iGameMode = oMsgRes.clPokerRoomInfo.nGameMode;
			oRoomInfo.gs_llTotalPotMoney = oMsgRes.clPokerRoomInfo.llTotalPotMoney;
			oRoomInfo.gs_llSeedMoney = oMsgRes.clPokerRoomInfo.llSeedMoney;

			long llTotalBet = 0;
			//datas from GamePlayerInfo
			for (int i = 0; i < oMsgRes.lstPokerGamePlayerInfo.Count; ++i)
			{
				_GamePlayerInfo oPlayerInfo_Packet = oMsgRes.lstPokerGamePlayerInfo[i];

				//SetPlayerAttribute
				PlayerInfo oPlayerInfo = (PlayerInfo)GetPlayerInfoWithID (oPlayerInfo_Packet.strPlayerId);
				// The player looked up by ID is used without a null check here, unlike in
				// StartGameInfo.
				oPlayerInfo.gs_llTotalBetMoney = oPlayerInfo_Packet.llTotalBetMoney;
				oPlayerInfo.gs_llPrevBetMoney = oPlayerInfo_Packet.llPrevBetMoney;
				oPlayerInfo.gs_iPrevBetButton = oPlayerInfo_Packet.nPrevBetButton;
				oPlayerInfo.gs_lstUiTakeCard = oPlayerInfo_Packet.lstCards;

				if (m_strGameID == Define.GAMEID_HOLDEM)
				{
					// Only in hold'em is the money already on the table taken off the playing
					// money. Any other game keeps the value as it is.
					llTotalBet = oPlayerInfo_Packet.llTotalBetMoney + oPlayerInfo_Packet.llPrevBetMoney;
					oPlayerInfo.gs_llPlayingMoney = oPlayerInfo.gs_llPlayingMoney - llTotalBet;
				}

				//방 진입 후 내가 게임 중인지 여부 체크
				if (oPlayerInfo.gs_uiSeatID > 0 && oPlayerInfo.gs_uiSeatID <= 9)
				{
					if (oPlayerInfo.gs_bIsAlive == true)
					{                        
						oRoomInfo.gs_strGamePlayerID = oPlayerInfo.gs_strPlayerID;
					}
				}
			}
		}

        /// <summary>
        /// BettingInfo_Noti 패킷의 내용을 PokerFramework.Data.BettingInfo에 저장한다
        /// </summary>
        /// <param name="msg">리시브 패킷</param>
        public virtual void OnPacketBettingInfoNoti(IDarMsg msg, bool bRequarByteOrder)
        {
            BettingInfo_Noti oMsgRes = (BettingInfo_Noti)RecvPacketData(msg, typeof(BettingInfo_Noti), bRequarByteOrder);

            // The key is kept in both the model and BettingInfo. SendBettingInfo reads it from
            // BettingInfo.
            m_iGameKey = (int)oMsgRes.nKey;

            gs_BettingInfo.gs_iKey = (int)oMsgRes.nKey;
            gs_BettingInfo.gs_strPlayerID = oMsgRes.strPlayerId;
            gs_BettingInfo.gs_llAbletoBetMoney = oMsgRes.llAbletoBetMoney;
            gs_BettingInfo.gs_llPotMoney = oMsgRes.llPotMoney;
            // The list reference from the packet is stored directly, not a copy.
            gs_BettingInfo.gs_vEnableButtons = oMsgRes.lstEnableButtons;
        }

        /// <summary>
        /// 베팅 결과(레이즈)배팅금액 전송,레이즈카운트 설정,(체크,콜,다이) 출력, (공개)베팅결과를 저장한다
        /// </summary>
        /// <param name="msg"></param>
        public void OnPacketBettingInfoAns(BettingInfo_Ans msg)
        {
            BettingInfo_Ans oMsgRes = msg;
            //하나의 정보가 되기 때문에 변수형을 List로 변경한다
            Type tClassObj = GetClassBettingResult();
            // The type comes from GetClassBettingResult, so a derived game gets its own result
            // subclass.
            BettingResult oBettingResult = (BettingResult)Activator.CreateInstance(tClassObj);
            oBettingResult.gs_strPlayerID = oMsgRes.strPlayerId;
            oBettingResult.gs_iBettingButton = oMsgRes.nBettingButton;
            oBettingResult.gs_llRealBetMoney = oMsgRes.llRealBetMoney;
            oBettingResult.gs_llOringRaiseMoney = oMsgRes.llOringRaiseMoney;
            // Results build up in order for the whole round and are only cleared by Clear or
            // Reset.
            m_vBettingResult.Add(oBettingResult);

			if (m_fPokerCallBack_BettingInfo_Ans != null)
			{
				// The callback is invoked after the result has been stored, so a handler already
				// sees it in gs_vBettingResult.
				m_fPokerCallBack_BettingInfo_Ans (oBettingResult);
			}
        }

        /// <summary>
        /// 무조건 게임 진행 중 실행됨.
        /// 게임중 종료를 대비한 메서드. 앞 라운드 정보를 초기화해준다.
        /// 빅칩배팅후 승리한 경우 게임 종료되고 EndGame_Noti가 와서 초기화 하지 않으면 DealCard_Noti 후 Deal 하지 않는 버그 발생
        /// </summary>
        /// <param name="msg"></param>
        public override void OnPacketEndGameNoti(EndGame_Noti msg)
        {
			EndGameNoti oEndGameNoti = (EndGameNoti)gs_oEndGameNoti;

			// Clears the previous winners before the base handler fills in the new result. Without
			// this, stale data stays and the next DealCard is not dealt.
			oEndGameNoti.Clear ();

			base.OnPacketEndGameNoti (msg);
        }

        /// <summary>
        /// 손카드 수신
        /// </summary>
        /// <param name="msg"></param>
        public virtual void OnPacketDealCardNoti(IDarMsg msg, bool bRequarByteOrder)
        {
            DealCard_Noti oMsgRes = (DealCard_Noti)RecvPacketData(msg, typeof(DealCard_Noti), bRequarByteOrder);

            //처음 딜러 seat id 를 player id로 변환하여 저장
            m_iFirstDealer = GetPlayerNoWithSeatID((int)oMsgRes.nFirstDealPlayerSeatId);

            PlayerInfo oUserInfo = (PlayerInfo)gs_myUserinfo;
            // Only a player still in the game stores hand cards and ranking; a spectator's values
            // stay unchanged.
            if (oUserInfo.gs_bIsAlive == true)
            {
				oUserInfo.gs_iHandRanking = oMsgRes.nHandRanking;
				oUserInfo.gs_lstUiTakeCard = oMsgRes.lstCardId;
				oUserInfo.gs_lstUiRankTopCard = oMsgRes.lstRankTopCards;
				oUserInfo.gs_lstUiOnlyRankCard = oMsgRes.lstOnlyRankCards;
			}

			if (m_fPokerCallBack_DealCard_Noti!= null)
			{
				m_fPokerCallBack_DealCard_Noti (oMsgRes.lstCardId);
			}
		}

        /// <summary>
        /// 게임 시작 정보를 처리한다
        /// </summary>
        /// <param name="msg"></param>
        public virtual void OnPacketStartGameInfoNoti(IDarMsg msg, bool bRequarByteOrder)
        {
            StartGameInfo_Noti oMsgRes = (StartGameInfo_Noti)RecvPacketData(msg, typeof(StartGameInfo_Noti), bRequarByteOrder);

            //넘어온 플레이어 정보를 처리한다.
            PlayerInfo oPlayerInfo = null;
            _StartGamePlayerInfo oReciveInfo = null;

            RoomInfo oRoomInfo = (RoomInfo)gs_myRoominfo;
            for (int i = 0; i < oMsgRes.lstGamePlayerInfo.Count; i++)
            {
                oReciveInfo = oMsgRes.lstGamePlayerInfo[i];
                oPlayerInfo = (PlayerInfo)GetPlayerInfoWithID(oReciveInfo.strPlayerId);
                // IDs with no matching player are skipped, so their blinds are not added to the
                // pot.
                if (oPlayerInfo == null) { continue ; }
	                
                oPlayerInfo.gs_bIsEndGameNotiReceive = false;

                oPlayerInfo.gs_llPlayingMoney = oReciveInfo.llPlayingMoney;
                oPlayerInfo.gs_llBlindBetMoney = oReciveInfo.llBlindBetMoney;

                // Adds to the existing pot instead of replacing it. For example, blinds of 100 and
                // 200 on an empty pot give 300.
                gs_BettingInfo.gs_llPotMoney += oReciveInfo.llBlindBetMoney;
                oRoomInfo.gs_llGameTotalPotMoney += oReciveInfo.llBlindBetMoney;

            }
            
            oPlayerInfo = null;
            //딜러가 오픈한 카드 정보
            oPlayerInfo = (PlayerInfo)gs_myUserinfo;
            // The open card list is stored only on the local user.
            oPlayerInfo.gs_lstUiTakeCard = oMsgRes.clCardsInfo.lstCardId;

            //처음 딜러 seat id 를 player id로 변환하여 저장
            m_iFirstDealer = GetPlayerNoWithSeatID((int)oMsgRes.clCardsInfo.nFirstDealPlayerSeatId);
            oRoomInfo.gs_llSeedMoney = oMsgRes.llSeedMoney;

			if (m_fPokerCallBack_StartGameInfoNoti != null)
			{
				m_fPokerCallBack_StartGameInfoNoti (null);
			}
		}

        /// <summary>
        /// 자신의 오픈 카드 할 손패 이미지정보 수신
        /// </summary>
        /// <param name="msg">수신받은 Packet</param>
        protected void OnPacketSelectOpenCardAns(IDarMsg msg, bool bRequarByteOrder)
        {
            SelectOpenCard_Ans oMsgRes = (SelectOpenCard_Ans)RecvPacketData(msg, typeof(SelectOpenCard_Ans), bRequarByteOrder);

            // On a failure result only a log is written, and the player's card IDs are left
            // unchanged.
            if (oMsgRes.eResult == (int)Define.SelectOpenCard_eResult.SelectOpenCard_eResult_Success)
            {
                PlayerInfo oPlayerInfo = (PlayerInfo)GetPlayerInfoWithID(oMsgRes.strPlayerId);
                oPlayerInfo.gs_iDropCardID = (int)oMsgRes.nDropCardId;
                oPlayerInfo.gs_iSelectedCardID = (int)oMsgRes.nSelectedCardId;
            }
            else
            {
                CustomDebug.Log("Error", "OnPacketSelectOpenCardAns 에러 SelectOpenCard_Ans.eResult=" + oMsgRes.eResult);
            }
        }

        #region 서버의 Poker게임 리시브 패킷을 처리하는 메서드.(부모창이 필요하다)
        protected void OnPacketShowCardsAns(IDarMsg msg, bool bRequarByteOrder)
        {
		}


		protected void OnPacketShuffleCardsStateNoti(ShuffleCardsState_Noti msg)
		{
			if (m_fPokerCallBack_ShuffleCardsState_Noti != null)
			{
				m_fPokerCallBack_ShuffleCardsState_Noti (null);
			}
		}
        #endregion 서버의 Poker게임 리시브 패킷을 처리하는 메서드.(부모창이 필요하다)

        //====================================================
        //네트워크 전송 메시지
        //====================================================

        /// <summary>
        /// 레이즈 배팅금액, 각 배팅 버튼 정보를 전송한다.
        /// </summary>
        /// <param name="nBetBut">배팅 버튼 정보</param>
        /// <param name="llBetMoney">레이즈 배팅금액</param>
        public virtual void SendBettingInfo(int nBetBut, long llBetMoney)
        {
            // A key of 0 means no bet is pending, and the send is refused. Because this reads the
            // field directly, it throws if BettingInfo was never created.
            if (m_oBettingInfo.gs_iKey == 0)
            {
                CustomDebug.Log("Error", "키값이 없는데 베팅 했습니다");
                return;
            }

            //베팅 패킷 정보를 넘겨준다.
            BettingInfo_Req oBettingInfo = new BettingInfo_Req();
            oBettingInfo.strPlayerId = m_strMyPlayerID;
            oBettingInfo.strGameId = m_strGameID;
            oBettingInfo.nKey = (uint)m_oBettingInfo.gs_iKey;

            oBettingInfo.nBettingButton = nBetBut;
            // A zero or negative amount leaves llTrytoBetMoney at its default; only raises need a
            // positive amount.
            if (llBetMoney > 0)
            {
                oBettingInfo.llTrytoBetMoney = llBetMoney;
            }

            // The key is cleared right after sending, so a second send before the next BettingInfo
            // is refused even if no answer ever comes.
            NetworkManager.Instance.GameClient.Send(oBettingInfo);
            //리스폰 하지 못했을 경우를 대비하여 일단 초기해 합니다
            gs_BettingInfo.gs_iKey = 0;
        }

        //====================================================
        //기타 함수
        //====================================================
        public void CompleteDealCards()
        {
        }

        public void Timeout()
        {
        }

		public List<BettingResult> gs_vBettingResult
        {
            get { return m_vBettingResult; }
            // The setter replaces the list that Clear, Reset and the answer handler work on;
            // setting it to null makes Reset throw.
            set { m_vBettingResult = value; }
        }

        public Jackpot gs_oJackpot { get { return m_oJackpot; } }

    }
}
