/*
 * Extends the poker framework game model with room, player and result data for FBCommon tables.
 * The type overrides name the FBCommonFramework RoomInfo, GameResult and EndGameNoti classes, and
 * OnPacketRoomInfoNoti relies on the room info being of that class. The packet handlers copy
 * server messages into these objects and into the matching PlayerInfo entries, which they find by
 * player ID. After updating state, each handler raises its optional callback, if one is set,
 * passing either null, a value, or a Hashtable of fields. The table deposit is set from game
 * results and zeroed on every lifecycle call.
 */
using Telsavex.Quatano.FBCommon.Room;

namespace FBCommonFramework.Model
{
    /// <summary>
    /// 게임 모델.
    /// </summary>
    public class GameModel : PokerFramework.Model.GameModel
    {
        /// <summary>
        /// 게임 클래스.
        /// </summary>
        public const string FBCOMMONFRAMEWORK = "fbcommonframework";

        /// <summary>
        /// 예치금 부족 알림 콜백.
        /// </summary>
        protected global::Model.BaseModel.ModelCallbackDelegate m_fFBCommonCallBack_NotEnoughDeposit_Noti = null;
        /// <summary>
        /// 새로운 플레이어 입장 알림 콜백.
        /// </summary>
        protected global::Model.BaseModel.ModelCallbackDelegate m_fFBCommonCallBack_JoinedPlayerInfo_Noti = null;
        /// <summary>
        /// 첫베팅준비 완료 응답 콜백.
        /// </summary>
        protected global::Model.BaseModel.ModelCallbackDelegate m_fFBCommonCallBack_InitBettingComplete_Ans = null;
        /// <summary>
        /// 게임결과 알림 콜백.
        /// </summary>
        protected global::Model.BaseModel.ModelCallbackDelegate m_fFBCommonCallBack_GameResult_Noti = null;
        /// <summary>
        /// 게임결과 알림에서 각각의 정보 알림 콜백.
        /// </summary>
        protected global::Model.BaseModel.ModelCallbackDelegate m_fFBCommonCallBack_GameResult_Noti_SubInfo = null;
        /// <summary>
        /// 현재 테이블 총 예치금.
        /// </summary>
        protected long m_llCurTableDeposit = 0;

        #region Public or Protected Function.
        /// <summary>
        /// 생성자.
        /// </summary>
        public GameModel()
        {
        }

        /// <summary>
        /// 초기화.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Init, Clear, Reset and Destroy each call the base first and then zero the table
            // deposit, so a deposit from the previous table does not survive any of them.
            m_llCurTableDeposit = 0;
        }

        /// <summary>
        /// 게임을 종료한다.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_llCurTableDeposit = 0;
        }

        /// <summary>
        /// 유저 정보를 모두 초기화한다.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            m_llCurTableDeposit = 0;
        }

        /// <summary>
        /// 파괴.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_llCurTableDeposit = 0;
        }
        #endregion

        #region Model Data Class Type.
        /// <summary>
        /// 룸 시작 전의 룸 정보의 타입을 반환한다.
        /// </summary>
        /// <returns>룸 시작 전 룸 정보 타입.</returns>
        protected override System.Type GetClassRoomInfo()
        {
            // Kept in step with the cast in OnPacketRoomInfoNoti, which reads gs_myRoominfo as
            // this class.
            return typeof(FBCommonFramework.Data.RoomInfo);
        }

        /// <summary>
        /// 게임 결과 클래스 타입을 반환한다.
        /// </summary>
        /// <returns>게임 결과 클래스 타입.</returns>
        protected override System.Type GetClassGameResult()
        {
            // The entries that OnPacketGameResult_Noti builds and adds to gs_aGameResult are of
            // this class as well.
            return typeof(FBCommonFramework.Data.GameResult);
        }

        /// <summary>
        /// 게임이 끝났을 때 전달받은 정보 클래스의 타입을 반환한다.
        /// </summary>
        /// <returns>게임이 끝났을 때 받는 클래스 타입.</returns>
        protected override System.Type GetClassEndGameNoti()
        {
            return typeof(FBCommonFramework.Data.EndGameNoti);
        }
        #endregion

        #region Thread Packet Sending and Callback.
        /// <summary>
        /// 베이스 연결을 설정한다.
        /// </summary>
        public override void SetBaseConnector()
        {
            base.SetBaseConnector();
        }
        #endregion

        #region Packet Processing.
        /// <summary>
        /// 현재 좌석에 위치한 플레이어 정보 처리.
        /// </summary>
        /// <param name="oMsgRes">정보 전달 메시지.</param>
        public override void OnPacketRoomInfoNoti(Telsavex.Quatano.Blackjack.Room.RoomInfo_Noti oMsgRes)
        {
            // Base handling runs first. Only afterwards are the FBCommon player fields copied, and
            // the second loop updates only the players that GetPlayerInfoWithID can find.
            base.OnPacketRoomInfoNoti(oMsgRes);

            // If gs_myRoominfo is not this class, the as-cast yields null and the Clear call below
            // throws NullReferenceException.
            FBCommonFramework.Data.RoomInfo oRoomInfo = gs_myRoominfo as FBCommonFramework.Data.RoomInfo;
            // The list is rebuilt from each notification, so it holds exactly the players in this
            // message and none from an earlier one.
            oRoomInfo.gs_vFBCommonPlayerInfo.Clear();
            foreach (Telsavex.Quatano.FBCommon.Room._GamePlayerInfo info in oMsgRes.lstFBCommonPlayerInfo)
            {
                // Server fields are copied one by one, and counters that are not int in the
                // message, such as level, game count and win count, are cast to int.
                FBCommonFramework.Data.GamePlayerInfo gamePlayerInfo = new FBCommonFramework.Data.GamePlayerInfo();
                gamePlayerInfo.gs_strPlayerID = info.strPlayerId;
                gamePlayerInfo.gs_strName = info.strName;
                gamePlayerInfo.gs_strFBId = info.strFBId;
                gamePlayerInfo.gs_iLevelId = (int)info.nLevelId;
                gamePlayerInfo.gs_iAccountSite = info.nAccountSite;
                gamePlayerInfo.gs_llNetProfitInRoom = info.llNetProfitInRoom;
                gamePlayerInfo.gs_iGameCountInRoom = (int)info.nGameCountInRoom;
                gamePlayerInfo.gs_iWinCountInRoom = (int)info.nWinCountInRoom;
                gamePlayerInfo.gs_bInitBettingCompleted = info.bInitBettingCompleted;
                gamePlayerInfo.gs_uiUserTableCount = info.nUserTableCount;
                gamePlayerInfo.gs_strAvatarId = info.strAvatarInfo;
                gamePlayerInfo.gs_nRMWinCnt = info.RTMWinCnt; //레이턴시에 새로 추가됨. 
                gamePlayerInfo.gs_nLeagueInfo = info.nLeagueInfo;
                oRoomInfo.gs_vFBCommonPlayerInfo.Add(gamePlayerInfo);
            }

            FBCommonFramework.Data.GamePlayerInfo tPlayerInfo = null;
            FBCommonFramework.Data.PlayerInfo playerInfo = null;
            // The second pass pushes the copied values onto the PlayerInfo objects returned by
            // GetPlayerInfoWithID, matched by player ID.
            for (int i = 0; i < oRoomInfo.gs_vFBCommonPlayerInfo.Count; ++i)
            {
                tPlayerInfo = oRoomInfo.gs_vFBCommonPlayerInfo[i];
                if (tPlayerInfo != null)
                {
                    playerInfo = GetPlayerInfoWithID(tPlayerInfo.gs_strPlayerID) as FBCommonFramework.Data.PlayerInfo;
                    // A player in the message with no PlayerInfo is skipped, keeping only its
                    // GamePlayerInfo entry.
                    if (playerInfo != null)
                    {
                        playerInfo.gs_iAccountSite = tPlayerInfo.gs_iAccountSite;
                        playerInfo.gs_strName = tPlayerInfo.gs_strName;
                        playerInfo.gs_strFBId = tPlayerInfo.gs_strFBId;
                        playerInfo.gs_iLevel = tPlayerInfo.gs_iLevelId;
                        playerInfo.gs_uiUserTableCount = tPlayerInfo.gs_uiUserTableCount;

                        playerInfo.gs_nRoundWinCnt = tPlayerInfo.gs_nRMWinCnt;//레이턴시에 새로 추가됨. 하지만 혹시 몰라서 상속받은 클래스에서 정의. 
                    
                        //BRATAZA.AvatarManager에서 게임 플레이어의 사진을 다 들고오도록 한다.
                        BRATAZA.AvatarManager.Instance.GetFBPicture(playerInfo.gs_strFBId);
                        
                        //게임 마다 FacebookAvatar를 사용안함 (Text공통 이미지로 들고옴.)
                        if (string.Empty == tPlayerInfo.gs_strAvatarId)
                        {
                            // An empty avatar string maps to avatar 0.
                            playerInfo.gs_iAvatarId = 0;
                        }
                        else
                        {
                            // A numeric string such as "12" gives 12. A non-numeric string makes
                            // Convert.ToInt32 throw FormatException, which leaves this handler.
                            playerInfo.gs_iAvatarId = System.Convert.ToInt32(tPlayerInfo.gs_strAvatarId);
                        }
                    }
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// 게임 결과 알림 패킷 처리.
        /// </summary>
        /// <param name="msg">게임 결과를 전달한 메시지.</param>
        protected void OnPacketGameResult_Noti(GameResult_Noti msg)
        {
            GameResult_Noti oMsgRes = msg as GameResult_Noti;
            // The table deposit is updated before any result entry is processed, so the callbacks
            // below already see the new value.
            gs_llCurTableDeposit = oMsgRes.llCurTableDeposit;

            Telsavex.Quatano.FBCommon.Room._GameResult kGameResult = null;
            FBCommonFramework.Data.GameResult tGameResult = null;
            FBCommonFramework.Data.PlayerInfo tPlayerInfo = null;
            // Each result entry becomes a new GameResult in gs_aGameResult, which holds only this
            // notification's entries.
            gs_aGameResult.Clear();
            for (int i = 0; i < oMsgRes.lstFBGameResult.Count; ++i)
            {
                kGameResult = oMsgRes.lstFBGameResult[i];

                tGameResult = new FBCommonFramework.Data.GameResult();

                //플레이어 ID에 맞는 좌석번호 가져옴.
                tPlayerInfo = GetPlayerInfoWithID(kGameResult.strPlayerId) as FBCommonFramework.Data.PlayerInfo;
                // A result for a player who cannot be found by ID is still added, with seat 0 and
                // an error log.
                if (null != tPlayerInfo)
                {
                    tPlayerInfo.gs_llTotalMoney = kGameResult.llTotalMoney;
                    tPlayerInfo.gs_llPlayingMoney = kGameResult.llBuyinMoney;
                    tPlayerInfo.gs_iLevel = (int)kGameResult.nLevelId;
                    // This is the sum of total money and buy-in money; for example, 10000 total
                    // and 2000 buy-in give 12000.
                    tPlayerInfo.gs_llGameResultToTotalMoney = kGameResult.llTotalMoney + kGameResult.llBuyinMoney;
                    tGameResult.gs_uiSeatID = tPlayerInfo.gs_uiSeatID;
                }
                else
                {
                    tGameResult.gs_uiSeatID = 0;
                    CustomDebug.Log("Error", "OnPacketGameResultNoti : " + kGameResult.strPlayerId);
                }

                tGameResult.gs_strPlayerID = kGameResult.strPlayerId;
                tGameResult.gs_iWinCountInRoom = (int)kGameResult.nWinCountInRoom;
                tGameResult.gs_iGameCountInRoom = (int)kGameResult.nGameCountInRoom;
                tGameResult.gs_llTotalMoney = kGameResult.llTotalMoney;
                tGameResult.gs_llBuyinMoney = kGameResult.llBuyinMoney;
                tGameResult.gs_llNetProfitInRoom = kGameResult.llNetProfitInRoom;
                tGameResult.gs_llTotalMoneyInRoom = kGameResult.llTotalMoneyInRoom;
                tGameResult.gs_nMinLevelExp = kGameResult.llMinLevelExp;
                tGameResult.gs_nMaxLevelExp = kGameResult.llMaxLevelExp;
                // Experience is cast to int, while the minimum and maximum experience above are
                // assigned without a cast.
                tGameResult.gs_iLevelExp = (int)kGameResult.llLevelExp;
                tGameResult.gs_iLevelId = (int)kGameResult.nLevelId;
                tGameResult.gs_llLevelUpBonusMoney = kGameResult.llLevelUpBonusMoney;

                FBCommonFramework.Data.LevelExpInfo tLevelExpInfo = null;
                tGameResult.gs_vLevelExpInfo.Clear();
                // Level-experience entries are copied in message order, and the double rate is
                // narrowed to float.
                foreach (Telsavex.Quatano.FBCommon.Room._LevelExpInfo info in kGameResult.lstLevelExpInfo)
                {
                    tLevelExpInfo = new FBCommonFramework.Data.LevelExpInfo();

                    tLevelExpInfo.gs_nExpAdditionalRate = (float)info.dExpAdditionalRate;
                    tLevelExpInfo.gs_iHandRanking = info.nHandRanking;

                    tGameResult.gs_vLevelExpInfo.Add(tLevelExpInfo);
                }

                gs_aGameResult.Add(tGameResult);

                // The per-entry callback fires right after each entry is added, so it sees
                // gs_aGameResult filled up to and including this entry.
                if (null != m_fFBCommonCallBack_GameResult_Noti_SubInfo)
                {
                    m_fFBCommonCallBack_GameResult_Noti_SubInfo(tGameResult);
                }
            }

            if (null != m_fFBCommonCallBack_GameResult_Noti)
            {
                // The summary callback fires once, after all entries, with null, so listeners read
                // gs_aGameResult for the data.
                m_fFBCommonCallBack_GameResult_Noti(null);
            }
        }

        /// <summary>
        /// 첫베팅준비 완료 응답 패킷 처리.
        /// </summary>
        /// <param name="msg">첫베팅준비 완료 응답 메시지.</param>
        protected void OnPacketInitBettingCompleteAns(InitBettingComplete_Ans msg)
        {
            InitBettingComplete_Ans oMsgRes = msg;

            if (null != m_fFBCommonCallBack_InitBettingComplete_Ans)
            {
                // The Hashtable is built only when a listener is set. Listeners must read the
                // exact keys "result", "breadystate" and "strPlayerID".
                System.Collections.Hashtable htResults = new System.Collections.Hashtable();
                htResults.Add("result", oMsgRes.eResult);
                htResults.Add("breadystate", oMsgRes.bReadyState);
                htResults.Add("strPlayerID", oMsgRes.strPlayerId);

                m_fFBCommonCallBack_InitBettingComplete_Ans(htResults);
            }
        }

        /// <summary>
        /// 예치금 부족 알림 패킷 처리.
        /// </summary>
        /// <param name="msg">예치금 부족 알림을 전달한 메시지.</param>
        protected void OnPacketNotEnoughDepositNoti(NotEnoughDeposit_Noti msg)
        {
            NotEnoughDeposit_Noti oMsgRes = msg as NotEnoughDeposit_Noti;
            if (null != m_fFBCommonCallBack_NotEnoughDeposit_Noti)
            {
                // Passes only the deposit value from the message; nothing in the model is changed.
                m_fFBCommonCallBack_NotEnoughDeposit_Noti(oMsgRes.llCurDeposit);
            }
        }
        #endregion

        #region Packet Processing.
        public override void OnPacketEndGameNoti(Telsavex.Quatano.Blackjack.Room.EndGame_Noti msg)
        {
            // Defers to the base handler and adds no FBCommon-specific handling.
            base.OnPacketEndGameNoti(msg);
        }

        /// <summary>
        /// 플레이어가 들어왔을 때 받는 정보 처리.
        /// </summary>
        /// <param name="msg">플레이어 정보.</param>
        public override void OnPacketJoinedPlayerInfoNoti(JoinedPlayerInfo_Noti msg)
        {
            // Base handling runs first, and then the joining player's FBCommon fields are filled
            // in by ID.
            base.OnPacketJoinedPlayerInfoNoti(msg);
            JoinedPlayerInfo_Noti oMsgRes = msg;

            FBCommonFramework.Data.PlayerInfo tPlayerInfo = null;
            tPlayerInfo = GetPlayerInfoWithID(oMsgRes.strPlayerId) as FBCommonFramework.Data.PlayerInfo;
            // If the player is not found, nothing is updated, but the callback below still fires
            // with the message's ID and name.
            if (null != tPlayerInfo)
            {
                tPlayerInfo.gs_iAccountSite = oMsgRes.nAccountSite;
                tPlayerInfo.gs_strFBId = oMsgRes.strFBId;
                tPlayerInfo.gs_strName = oMsgRes.strName;
                tPlayerInfo.gs_iLevel = (int)oMsgRes.nLevelId;

                //BRATAZA.AvatarManager에서 게임 플레이어의 사진을 다 들고오도록 한다.
                BRATAZA.AvatarManager.Instance.GetFBPicture(tPlayerInfo.gs_strFBId);
            }

            if (null != m_fFBCommonCallBack_JoinedPlayerInfo_Noti)
            {
                // Listeners read the keys "strPlayerID" and "playername".
                System.Collections.Hashtable htResults = new System.Collections.Hashtable();
                htResults.Add("strPlayerID", oMsgRes.strPlayerId);
                htResults.Add("playername", oMsgRes.strName);

                m_fFBCommonCallBack_JoinedPlayerInfo_Noti(htResults);
            }
        }
        #endregion

        #region User Send Packet.
        /// <summary>
        /// 첫베팅준비완료 요청 패킷 전송.
        /// </summary>
        /// <param name="_bState">첫베팅준비완료 준비상태 값.</param>
        public void SendInitBettingComplete(bool _bState)
        {
            // Builds the ready request from the model's own player ID and game ID and sends it
            // through the shared game client. The matching answer type is handled by
            // OnPacketInitBettingCompleteAns.
            InitBettingComplete_Req req = new InitBettingComplete_Req();
            req.strPlayerId = m_strMyPlayerID;
            req.strGameId = m_strGameID;
            req.bReadyState = _bState;
            BRATAZA.NetworkManager.Instance.GameClient.Send(req);
        }
        #endregion

        #region Property.
        /// <summary>
        /// 현재 테이블 총 예치금.
        /// </summary>
        public long gs_llCurTableDeposit
        {
            // This is the same field that the lifecycle methods zero and OnPacketGameResult_Noti
            // sets.
            get { return m_llCurTableDeposit; }
            set { m_llCurTableDeposit = value; }
        }
        #endregion
    }
}
