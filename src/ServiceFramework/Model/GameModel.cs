/*
 * Keeps the client-side state of one game room (room settings, per-player records, the seat
 * layout, the last game results) and updates it from server answer and notification packets, then
 * tells view code about each change through ModelCallbackDelegate fields. Player records live in a
 * map keyed by player ID, while a seat list maps display positions, counted relative to the local
 * player's seat, to those IDs, and a second list holds spectators. Subclasses supply the concrete
 * record types through the GetClass methods, which the lazy accessors and handlers instantiate
 * with Activator. Send methods build request packets from this state and the global MyInfo and
 * pass them to the network client. SendJoinChannel and SendJoinTable read IDs that the login and
 * channel answers store in MyInfo, so they depend on those answers having succeeded first.
 */
using UnityEngine;
using System.Collections;
using Telsavex.Quatano.Service.Common;
using Telsavex.Quatano.Service.Room;
using Telsavex.Quatano.Service.Lobby;
using System.Collections.Generic;
using ServiceFramework.Data;
using System;
using Telsavex.Quatano;
using BRATAZA;
using QuickEngine.Common;
using Telsavex.Quatano.FBCommon.Room;
using Telsavex.Quatano.FBCommon.Channel;
using Telsavex.Quatano.Blackjack.Room;
using Telsavex.Quatano.Blackjack.Lobby;
using RoomInfo_Noti = Telsavex.Quatano.Blackjack.Room.RoomInfo_Noti;
using EndGame_Noti = Telsavex.Quatano.Blackjack.Room.EndGame_Noti;
using StartGame_Noti = Telsavex.Quatano.Blackjack.Room.StartGame_Noti;
using _GamePlayerInfo = Telsavex.Quatano.Service.Room._GamePlayerInfo;
using GameResult_Noti = Telsavex.Quatano.Service.Room.GameResult_Noti;

namespace ServiceFramework.Model
{
    /// <summary>
    /// Concrete subclasses must override GetClassPlayerInfo, GetClassRoomInfo, GetClassEndGameNoti
    /// and GetClassGameResult. Clear, Reset and most packet handlers reach those methods through
    /// the lazy accessors and would otherwise throw.
    /// </summary>
    public class GameModel : global::Model.BaseModel
    {
        #region - 전역 변수 - 

        /// <summary>
        /// Player records keyed by player ID, holding both seated players and spectators. Values
        /// are instances of the type from GetClassPlayerInfo, stored as object and cast back to
        /// PlayerInfo at each use.
        /// </summary>
        private Dictionary<string, System.Object> m_mapPlayerContainer = null;
        /// <summary>
        /// Allocated lazily by gs_oEndGameNoti; read it through that property, not directly.
        /// </summary>
        private EndGameNoti m_oEndGameNoti = null;
        /// <summary>
        /// Allocated lazily by gs_myRoominfo. MAX_PLAYER and MAX_VIEWER read this field directly,
        /// so they return 0 until something has touched gs_myRoominfo.
        /// </summary>
        private RoomInfo m_oRoomInfo = null;

        /// <summary>
        /// Player IDs from the latest StartGame notification, in packet order; emptied by Clear and
        /// at each new StartGame.
        /// </summary>
        protected List<string> m_vGameStartNotiId = new List<string>();


        /// <summary>
        /// 디스플레이 시트 정보 인덱스가 인원 이라고 생각하면됨.
        /// </summary>
        protected List<string> m_vGamePlayers = null;
        /// <summary>
        /// 관전자
        /// </summary>
        protected List<string> m_vSpectaters = new List<string>();

        /// <summary>
        /// The setter replaces the whole list, so a list shorter than MAX_PLAYER + 1 would make
        /// MakePlayerSeated index past its end for the highest player number.
        /// </summary>
        public List<string> gs_vGamePlayers
        {
            get { return m_vGamePlayers; }
            set { m_vGamePlayers = value; }
        }

        /// <summary>
        /// 선 플레이어 찾기 해서 넣어두기
        /// </summary>
        protected int m_nFirstTurnContenderNo;

        /// <summary>
        /// Holds GameResult objects built by OnPacketGameResultNoti. It is created in Init, so it
        /// is null before Init and after Destroy.
        /// </summary>
        protected System.Collections.ArrayList m_aGameResult = null;
        /// <summary>
        /// Set after SendExitRoom or SendExitMatching has sent its request; cleared by Clear.
        /// </summary>
        protected bool m_bMyExitRoomReq = false;
        /// <summary>
        /// Set by SendStandUp only when the local player was alive, and cleared when the local
        /// player's own SitDown answer succeeds.
        /// </summary>
        protected bool m_bMyStandUpReq = false;

        /// <summary>
        /// Game key from the last StartGame notification. It is 0 after Clear or GameDataClear, and
        /// also after a successful stand-up by the local player.
        /// </summary>
        protected int m_iGameKey = 0;

        #region - Service Callback Functions -
        //////////////////////////////////////////////////////////////////////////////////////////////
        //  Service Callback Functions
        protected ModelCallbackDelegate m_fServiceCallBack_StandUpAns = null;
        /// <summary>
        /// Each callback receives a single object: a Hashtable of named fields, a raw result code,
        /// a player ID string or null, depending on the handler that invokes it.
        /// </summary>
        protected ModelCallbackDelegate m_fServiceCallBack_SitDownAns = null;
        protected ModelCallbackDelegate m_fServiceCallBack_ExitRoomAns = null;
        protected ModelCallbackDelegate m_fServiceCallBack_JoinedPlayerInfo_Noti = null;
        protected ModelCallbackDelegate m_fServiceCallBack_ChangeRoomInfo_Ans = null;
        protected ModelCallbackDelegate m_fServiceCallBack_ChangeRoomInfo_Noti = null;

        protected ModelCallbackDelegate m_fServiceCallBack_ChatMsg_Ans = null;


        protected ModelCallbackDelegate m_fServiceCallBack_CStartGame_Noti = null;
        protected ModelCallbackDelegate m_fServiceCallBack_CGameResult_Noti = null;

        protected ModelCallbackDelegate m_fServiceCallBack_IamReadyForGameState_Ans;


        protected ModelCallbackDelegate m_fServiceCallBack_Login_Ans;
        protected ModelCallbackDelegate m_fServiceCallBack_JoinChannel_Ans;
        protected ModelCallbackDelegate m_fServiceCallBack_JoinTable_Ans;
        protected ModelCallbackDelegate m_fServiceCallBack_InfoMsgNoti;
        #endregion

        #endregion

        #region - 프로퍼티 - 


        public const string SERVICEFRAMEWORK = "serviceframework";
        public RoomInfo gs_myRoominfo
        {
            get
            {
                // The first read creates the room object through AllocRoomInfo, so it throws if
                // the subclass has not overridden GetClassRoomInfo.
                if (m_oRoomInfo == null)
                    m_oRoomInfo = AllocRoomInfo();
                return m_oRoomInfo;
            }
        }

        /// <summary>
        /// Creates the result list and the player map that the rest of the class uses without null
        /// checks. Call it before any handler or lookup.
        /// </summary>
        public override void Init()
        {
            base.Init();
            m_aGameResult = new System.Collections.ArrayList();
            m_mapPlayerContainer = new Dictionary<string, System.Object>();
        }

        /// <summary>
        /// Full wipe for a new room: request flags, room fields, every player record and all seats,
        /// the end-game data, the game key and the start list. The first-turn number becomes -1.
        /// OnPacketRoomInfoNoti calls this before rebuilding from the packet.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_bMyExitRoomReq = false;
            m_bMyStandUpReq = false;

            gs_myRoominfo.Clear();

            if (m_mapPlayerContainer != null)
                m_mapPlayerContainer.Clear();

            // Blanks the seat entries but keeps the list's length, so player numbers stay valid
            // indexes until ReallocRoomPlayerArrayLists resizes it.
            ClearSeatInfo();

            gs_oEndGameNoti.Clear();
            m_iGameKey = 0;
            m_nFirstTurnContenderNo = -1;

            if (m_vGameStartNotiId != null)
                m_vGameStartNotiId.Clear();
        }

        /// <summary>
        /// Lighter than Clear: per-game data and room state are reset, but every player record
        /// stays in the map and only has its own Reset called, so seats and spectators are kept.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            GameDataClear();
            gs_myRoominfo.Reset();

            foreach (KeyValuePair<string, object> it in m_mapPlayerContainer)
            {
                ResetPlayerInfo(it.Value);
            }
        }

        /// <summary>
        /// Drops every collection and cached object. After this the map is null, so Init must run
        /// again before any handler, lookup or Clear.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            m_mapPlayerContainer.Clear();
            m_mapPlayerContainer = null;

            m_oRoomInfo = null;
            m_oEndGameNoti = null;

            m_vGamePlayers = null;
            m_vSpectaters = null;

            m_vGameStartNotiId = null;

            m_aGameResult = null;
        }

        /// <summary>
        /// Map values may be null; those entries are skipped.
        /// </summary>
        private void ResetPlayerInfo(System.Object obj)
        {
            if (obj == null)
                return;
            PlayerInfo playerinfo = (PlayerInfo)obj;

            playerinfo.Reset();
        }

        /// <summary>
        /// Resets only per-game data: the end-game record, the game key, and the first-turn number,
        /// which becomes -1.
        /// </summary>
        private void GameDataClear()
        {
            gs_oEndGameNoti.Clear();
            m_iGameKey = 0;
            m_nFirstTurnContenderNo = -1;
        }

        /// <summary>
        /// Type used to create player records in GetPlayerData; it must derive from PlayerInfo, or
        /// the casts throughout the class fail.
        /// </summary>
        protected virtual System.Type GetClassPlayerInfo()
        {
            throw (new System.Exception("this is a pure virtual function. you should override this function."));
        }

        /// <summary>
        /// Type instantiated by AllocRoomInfo; it must derive from RoomInfo.
        /// </summary>
        protected virtual System.Type GetClassRoomInfo()
        {
            throw (new System.Exception("this is a pure virtual function. you should override this function."));
        }

        /// <summary>
        /// Type instantiated by AllocEndGameNoti; it must derive from EndGameNoti.
        /// </summary>
        protected virtual System.Type GetClassEndGameNoti()
        {
            throw (new System.Exception("this is a pure virtual function. you should override this function."));
        }

        /// <summary>
        /// Type instantiated once per result entry in OnPacketGameResultNoti; it must derive from
        /// GameResult.
        /// </summary>
        protected virtual System.Type GetClassGameResult()
        {
            throw (new System.Exception("this is a pure virtual function. you should override this function."));
        }

        public override void SetBaseConnector()
        {
            base.SetBaseConnector();

        }

        /// <summary>
        /// Empties the player map and builds a fresh seat list with one more slot than the maximum
        /// player count, each slot an empty string. For a maximum of 5 this gives indexes 0..5,
        /// which is why MakePlayerSeated accepts a player number equal to MAX_PLAYER. Spectators
        /// are cleared too.
        /// </summary>
        public void ReallocRoomPlayerArrayLists(int _iMaxContenderCnt)
        {
            m_mapPlayerContainer.Clear();
            m_vGamePlayers = null;
            if (m_vGamePlayers == null)
            {
                m_vGamePlayers = new List<string>();
                for (int i = 0; i < _iMaxContenderCnt + 1; i++)
                    m_vGamePlayers.Add(string.Empty);
            }
            m_vSpectaters.Clear();
        }

        /// <summary>
        /// Creates the subclass's room type and clears it before returning, so a new room object
        /// never carries constructor defaults into use.
        /// </summary>
        protected RoomInfo AllocRoomInfo()
        {
            System.Type objClass = GetClassRoomInfo();
            RoomInfo myClass = (RoomInfo)System.Activator.CreateInstance(objClass);
            myClass.Clear();
            return myClass;
        }

        /// <summary>
        /// Same pattern as AllocRoomInfo, using the subclass's end-game type.
        /// </summary>
        protected EndGameNoti AllocEndGameNoti()
        {
            System.Type objClass = GetClassEndGameNoti();
            EndGameNoti myClass = (EndGameNoti)System.Activator.CreateInstance(objClass);
            myClass.Clear();
            return myClass;
        }


        /// <summary>
        /// Reads the cached room directly and returns 0 before room info exists.
        /// GetPlayerNoWithSeatID divides by this value.
        /// </summary>
        public int MAX_PLAYER
        {
            get
            {
                if (m_oRoomInfo == null) return 0;
                return m_oRoomInfo.gs_iMaxPlayerCount;
            }
        }
        public int MAX_VIEWER
        {
            get
            {
                if (m_oRoomInfo == null) return 0;
                return m_oRoomInfo.gs_iMaxViewerCnt;
            }
        }

        /// <summary>
        /// Lazily allocated on first read. Clear and GameDataClear go through here, so they
        /// allocate the object if needed.
        /// </summary>
        public EndGameNoti gs_oEndGameNoti
        {
            get
            {
                if (m_oEndGameNoti == null)
                    m_oEndGameNoti = AllocEndGameNoti();
                return m_oEndGameNoti;
            }
        }
        /// <summary>
        /// Looks up the local player by the inherited m_strMyPlayerID. If that ID is not in the
        /// map, it logs an error and returns null.
        /// </summary>
        public PlayerInfo gs_myUserinfo
        {
            get
            {
                PlayerInfo KeyValuePair = GetPlayerInfoWithID(m_strMyPlayerID);
                if (KeyValuePair == null)
                    CustomDebug.Log("ERROR", "gs_myUserinfo is null");
                return KeyValuePair;
            }
        }
        /// <summary>
        /// 현재 살아있는 플레이 수를 리턴
        /// </summary>
        public int GetLiveUserCount()
        {
            // Counts records whose alive flag is set. Records with a null value are not counted.
            int nLiveUserCount = 0;
            foreach (KeyValuePair<string, object> it in m_mapPlayerContainer)
            {
                PlayerInfo oPlayer = (PlayerInfo)it.Value;
                if (it.Value != null && oPlayer.gs_bIsAlive == true)
                    nLiveUserCount += 1;
            }
            return nLiveUserCount;
        }
        /// <summary>
        /// Quatano Seat ID / DisplaySeat No(게임 로직상 게임에 참가하고 있는 플레이어의 시트 번호 0 이면 남은 사람이 선이 된다.
        /// </summary>
        protected virtual int GetPlayerNoWithSeatID(int _iSeatID)
        {
            // Converts a server seat ID into a display player number relative to the local player.
            // It needs the local player's record to be in the map.
            int iSelfSeatID = (int)gs_myUserinfo.gs_uiSeatID;

            // The local player has no seat (a spectator), so seat IDs map straight to 0-based
            // numbers: seat 3 gives 2.
            if (iSelfSeatID == 0)
            {
                return _iSeatID - 1;
            }

            // Rotates seats so the local player's own seat becomes 0. With MAX_PLAYER 5 and own
            // seat 3: seat 3 gives (3-3+5)%5 = 0, seat 1 gives (1-3+5)%5 = 3, and seat 5 gives
            // (5-3+5)%5 = 2.
            return Math.Abs(_iSeatID - iSelfSeatID + MAX_PLAYER) % MAX_PLAYER;
        }
        /// <summary>
        /// 플레이어 아이디를 넣어 해당 플레이어 정보를 리턴한다
        /// </summary>
        public PlayerInfo GetPlayerInfoWithID(string strPlayerID)
        {
            // A null ID returns null before the map is touched, because Dictionary lookups reject
            // null keys.
            if (strPlayerID == null) return null;

            if (m_mapPlayerContainer.ContainsKey(strPlayerID))
                return (PlayerInfo)m_mapPlayerContainer[strPlayerID];
            else
                return null;
        }
        /// <summary>
        /// Removes only the map entry. Seat and spectator lists are left as they are;
        /// RemoveRoomUserInfo takes care of those.
        /// </summary>
        public void RemovePlayerInfoWithID(string strPlayerID)
        {
            if (m_mapPlayerContainer.ContainsKey(strPlayerID))
                m_mapPlayerContainer.Remove(strPlayerID);
        }

        /// <summary>
        /// Linear scan that returns the first record whose seat ID matches. Seat 0 matches any
        /// unseated player, so callers normally pass 1 or more.
        /// </summary>
        public PlayerInfo GetPlayerInfoWithSeatID(int _iSeatID)
        {
            if (m_mapPlayerContainer == null)
                return null;

            foreach (var pair in m_mapPlayerContainer)
            {
                PlayerInfo player = (PlayerInfo)pair.Value;
                if (player != null && player.gs_uiSeatID == _iSeatID)
                    return player;
            }
            return null;
        }

        /// <summary>
        /// Order matters here: the player is taken out of the seat and spectator lists while the ID
        /// is still known, then the record is cleared, and only then is it dropped from the map.
        /// </summary>
        protected void RemoveRoomUserInfo(string strPlayerID)
        {
            if (m_mapPlayerContainer == null) return;

            PlayerInfo oUser = GetPlayerInfoWithID(strPlayerID);
            if (oUser != null)
            {
                MakePlayerLeave(strPlayerID);

                oUser.Clear();

                RemovePlayerInfoWithID(strPlayerID);
            }
        }

        /// <summary>
        /// 플레이어 아이디로 플레이어 정보를 알아낸다.
        /// </summary>
        public PlayerInfo GetPlayerWithID(string strPlayerID)
        {
            // Alias of GetPlayerInfoWithID.
            return GetPlayerInfoWithID(strPlayerID);
        }

        /// <summary>
        /// 0-base시트 인덱스를 넣으면 시트에 앉아 있는 플레이어를 리턴한다(- 1이면 NULL리턴), 관전자는 찾을 수 없다.
        /// </summary>
        public PlayerInfo GetPlayer(int nPlayerNo)
        {
            // An nPlayerNo of -1 or past the list end returns null.
            if (m_vGamePlayers == null || nPlayerNo < 0 || nPlayerNo >= m_vGamePlayers.Count || m_vGamePlayers[nPlayerNo] == null || String.Empty == m_vGamePlayers[nPlayerNo])
            {
                // Seat entries may hold null (after ClearSeatInfo or MakePlayerLeave) or an empty
                // string (after ReallocRoomPlayerArrayLists), so both count as an empty seat.
                return null;
            }
            // The seat list stores only IDs, so a stale ID whose record has left the map also
            // yields null here.
            return (PlayerInfo)GetPlayerInfoWithID(m_vGamePlayers[nPlayerNo]);
        }


        /// <summary>
        /// 플에이어 아이디로 표시 시트 contender 번호를 알아낸다.
        /// </summary>
        public int GetContenderNo(string strPlayerID)
        {
            // Returns the first index whose ID is equal to the argument, or -1 when the player is
            // not seated, which MakePlayerLeave uses to fall back to the spectator list.
            int iSeatNo = -1;
            for (int i = 0; i < m_vGamePlayers.Count; i++)
            {
                if (m_vGamePlayers[i] == strPlayerID)
                {
                    iSeatNo = i;
                    break;
                }
            }
            return iSeatNo;
        }

        /// <summary>
        /// 게임 플레이어 정보 설정
        /// </summary>
        protected bool MakePlayerSeated(string strPlayerID, int nPlayerNo)
        {
            // The record must already exist in the map (normally created by GetPlayerData), since
            // the seat list only stores IDs.
            if (GetPlayerWithID(strPlayerID) == null)
            {
                Debug.Assert(false); // 같이 앉아 있지 않고서는 불가능하다.
                return false;
            }
            // Accepts 0 through MAX_PLAYER inclusive, matching the MAX_PLAYER + 1 slots made by
            // ReallocRoomPlayerArrayLists. It does not remove the player from any other seat or
            // from the spectator list; callers do that first.
            if (nPlayerNo < 0 || nPlayerNo > MAX_PLAYER)
            {
                Debug.Assert(false);
                return false;
            }
            // Overwrites whatever ID held this slot.
            m_vGamePlayers[nPlayerNo] = strPlayerID;
            return true;
        }

        /// <summary>
        /// 관전자 등록
        /// </summary>
        protected bool MakePlayerSpectate(string strPlayerID)
        {
            // As with seating, a map record must exist first.
            if (GetPlayerWithID(strPlayerID) == null)
            {
                Debug.Assert(false); // 같이 앉아 있지 않고서는 불가능하다.
                return false;
            }
            // Appends without checking whether the ID is already listed.
            m_vSpectaters.Add(strPlayerID);
            return true;
        }


        /// <summary>
        /// 플레이어 제거
        /// </summary>
        protected void MakePlayerLeave(string strPlayerID)
        {
            // 좌석 찾기
            int nContenderNo = GetContenderNo(strPlayerID);
            // A seated player's slot is set to null; the list keeps its length.
            if (nContenderNo >= 0)
            {
                m_vGamePlayers[nContenderNo] = null;
            }
            else      // 관전자 찾기
            {
                // Removes only the first matching spectator entry.
                for (int i = 0; i < m_vSpectaters.Count; i++)
                {
                    if (strPlayerID == m_vSpectaters[i])
                    {
                        m_vSpectaters.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both lists are null-checked because Destroy sets them to null.
        /// </summary>
        protected void ClearSeatInfo()
        {
            if (m_vGamePlayers != null)
            {
                for (int i = 0; i < m_vGamePlayers.Count; i++)
                {
                    m_vGamePlayers[i] = null;
                }
            }

            if (m_vSpectaters != null)
                m_vSpectaters.Clear();
        }

        /// <summary>
        /// Rebuilds both seat lists from every record's seat ID. It is needed whenever the local
        /// player's own seat changes, since all display numbers are relative to it.
        /// </summary>
        protected void ReassignPlayerSeat()
        {
            ClearSeatInfo();

            foreach (KeyValuePair<string, System.Object> it in m_mapPlayerContainer)
            {
                ReassignEachPlayer(it.Value);
            }
        }

        private void ReassignEachPlayer(System.Object obj)
        {
            if (obj == null)
                return;

            PlayerInfo player_info = (PlayerInfo)obj;
            // Seat ID 0 means not seated, so the player becomes a spectator; any positive seat is
            // mapped through GetPlayerNoWithSeatID.
            if (player_info.gs_uiSeatID > 0)
            {
                MakePlayerSeated(player_info.gs_strPlayerID, GetPlayerNoWithSeatID((int)(player_info.gs_uiSeatID)));
            }
            else
            {
                MakePlayerSpectate(player_info.gs_strPlayerID);
            }
        }

        /// <summary>
        /// 자원을 해제하기 전 게임의 결과를 초기화한다.
        /// </summary>
        public virtual void GameResultClear()
        {
            // Goes through gs_aGameResult, so it needs Init to have run.
            gs_aGameResult.Clear();
        }

        /// <summary>
        /// Zeroes each player's per-game result money so values from the previous game do not carry
        /// into the next one; called at StartGame.
        /// </summary>
        private void RestAllPlayerGameResultNotiMoney()
        {
            foreach (KeyValuePair<string, object> it in m_mapPlayerContainer)
            {
                PlayerInfo oPlayer = (PlayerInfo)it.Value;
                if (oPlayer != null)
                {
                    oPlayer.gs_llGameResultToTotalMoney = 0;
                }
            }
        }

        protected virtual void OnPacketLogin_Ans(IDarMsg msg)
        {
            Login_Ans rsp_data;
            rsp_data = (Login_Ans)msg;
            CustomDebug.Log("Log", "OnPacketLogin_Ans");

            // Result 0 is success. Only then are the login fields copied into the global MyInfo
            // and the room's game ID.
            if (rsp_data.eResult == 0)
            {
                MyInfo myinfo = GlobalInfo.GetInstance().gs_oMyInfo;
                myinfo.gs_strPlayerID = rsp_data.strPlayerId;
                myinfo.gs_strNick = rsp_data.strNickname;
                myinfo.gs_llTotalMoney = rsp_data.llMoney;
                myinfo.gs_iLevelId = (int)rsp_data.nLevelId;
                myinfo.gs_strLevel = rsp_data.strLevelName;
                myinfo.gs_iLevelExp = (int)rsp_data.llLevelExp;
                myinfo.gs_strGameId = rsp_data.strGameId;
                gs_myRoominfo.gs_strGameId = rsp_data.strGameId;
            }

            // The callback receives the raw result code whether the login succeeded or failed.
            if (m_fServiceCallBack_Login_Ans != null)
                m_fServiceCallBack_Login_Ans(rsp_data.eResult);

        }

        protected virtual void OnPacketJoinChannel_Ans(IDarMsg msg, bool bRequarByteOrder)
        {
            // Unlike the typed handlers, this one decodes the raw message itself through
            // RecvPacketData, passing the byte-order flag through.
            JoinChannel_Ans rsp_data = (JoinChannel_Ans)RecvPacketData(msg, typeof(JoinChannel_Ans), bRequarByteOrder);
            // On success this stores the player, game and channel IDs that SendJoinTable and later
            // requests read from MyInfo.
            if (rsp_data.eResult == 0)
            {
                MyInfo myinfo = GlobalInfo.GetInstance().gs_oMyInfo;
                myinfo.gs_strPlayerID = rsp_data.strPlayerId;
                myinfo.gs_strGameId = rsp_data.strGameId;
                myinfo.gs_iChannelID = rsp_data.nChannelId;
            }

            if (m_fServiceCallBack_JoinChannel_Ans != null)
                m_fServiceCallBack_JoinChannel_Ans(rsp_data.eResult);

        }

        protected void OnPacketJoinTable_Ans(JoinTable_Ans oMsgRes)
        {
            var MyInfo = GlobalInfo.GetInstance().gs_oMyInfo;

            // On success this records the table and room IDs in MyInfo; the callback still gets
            // the result code on failure.
            if (oMsgRes.eResult == 0)
            {
                MyInfo.gs_strPlayerID = oMsgRes.strPlayerId;
                MyInfo.gs_iChannelID = oMsgRes.nChannelId;
                MyInfo.gs_llTableId = oMsgRes.llTableId;
                MyInfo.gs_iRoomID = oMsgRes.nRoomId;
            }

            if (m_fServiceCallBack_JoinTable_Ans != null)
                m_fServiceCallBack_JoinTable_Ans(oMsgRes.eResult);
        }


        public virtual void OnPacketRoomInfoNoti(RoomInfo_Noti oMsgRes)
        {
            // The notification describes the whole room, so all prior state is wiped first. This
            // also empties the player map, so every listed player gets a new record below.
            Clear();
            RoomInfo oRoomInfo = gs_myRoominfo;

            oRoomInfo.gs_iRoomID = (int)oMsgRes.clRoomInfo.nRoomId;
            oRoomInfo.gs_strRoomTitle = oMsgRes.clRoomInfo.strRoomTitle;
            oRoomInfo.gs_strRoomHost = oMsgRes.clRoomInfo.strRoomHost;
            oRoomInfo.gs_bIsLockRoom = oMsgRes.clRoomInfo.bIsLockRoom;
            oRoomInfo.gs_iMaxPlayerCount = (int)oMsgRes.clRoomInfo.nMaxPlayerCount;
            oRoomInfo.gs_iMaxViewerCnt = (int)oMsgRes.clRoomInfo.nMaxViewerCount;
            // A play state of 10 is stored as state 1 with gs_bAllinNext set; every other value is
            // copied unchanged and clears that flag.
            if (oMsgRes.clRoomInfo.nPlayState == 10)
            {
                oRoomInfo.gs_bAllinNext = true;
                oRoomInfo.gs_iPlayState = 1;
            }
            else
            {
                oRoomInfo.gs_bAllinNext = false;
                oRoomInfo.gs_iPlayState = oMsgRes.clRoomInfo.nPlayState;
            }
            oRoomInfo.gs_iCurPlayerSeatID = (int)oMsgRes.clRoomInfo.nCurPlayerSeatId;

            // Sizes the seat list to the new maximum player count before any player is seated.
            ReallocRoomPlayerArrayLists(oRoomInfo.gs_iMaxPlayerCount);

            _GamePlayerInfo GameplayerInfo = null;
            PlayerInfo oEachPlayerInfo = null;

            for (int i = 0; i < oMsgRes.lstGamePlayerInfo.Count; i++)
            {
                GameplayerInfo = oMsgRes.lstGamePlayerInfo[i];
                // GetPlayerData creates the record when the ID is new, which it always is after
                // Clear above.
                oEachPlayerInfo = (PlayerInfo)GetPlayerData(GameplayerInfo.strPlayerId);
                oEachPlayerInfo.Clear();

                oEachPlayerInfo.gs_uiSeatID = GameplayerInfo.nSeatId;
                oEachPlayerInfo.gs_iGameCount = (int)GameplayerInfo.nGameCount;
                oEachPlayerInfo.gs_strPlayerID = GameplayerInfo.strPlayerId;
                oEachPlayerInfo.gs_strNick = GameplayerInfo.strNickname;
                oEachPlayerInfo.gs_bIsAlive = GameplayerInfo.bIsAlive;
                oEachPlayerInfo.gs_bIsPlayer = GameplayerInfo.bIsPlayer;
                oEachPlayerInfo.gs_llTotalMoney = GameplayerInfo.llTotalMoney;
                oEachPlayerInfo.gs_llPlayingMoney = GameplayerInfo.llPlayingMoney;
                // The gauge is scaled by 0.01 and truncated: 250 becomes 2, and 99 becomes 0.
                // OnPacketStartGameNoti copies the gauge without scaling.
                oEachPlayerInfo.gs_nBettingGauge = (int)(GameplayerInfo.nBettingGauge * 0.01);

            }
            // Seats are placed only after every record exists, because seating checks that each ID
            // is already in the map.
            ReassignPlayerSeat();
        }

        protected void OnPacketExitRoomAns(ExitRoom_Ans exitRoomAns)
        {
            ExitRoom_Ans oMsgRes = exitRoomAns;

            if (oMsgRes.eResult == 0)
            {
                // FindPlayerData does not create a record, so an exit answer for an unknown player
                // changes nothing and fires no callback.
                PlayerInfo oUser = (PlayerInfo)(FindPlayerData(oMsgRes.strPlayerId));
                if (oUser != null)
                {
                    oUser.gs_bIsAlive = false;

                    // Seat and name are read now because RemoveRoomUserInfo below clears the
                    // record.
                    int iSeatID = (int)oUser.gs_uiSeatID;
                    string strName = oUser.gs_strName;

                    if (m_fServiceCallBack_ExitRoomAns != null)
                    {
                        System.Collections.Hashtable param = new System.Collections.Hashtable();
                        param.Add("strPlayerID", oMsgRes.strPlayerId);
                        param.Add("roomid", oMsgRes.nRoomId);
                        param.Add("iSeatID", iSeatID);
                        param.Add("strName", strName);
                        param.Add("errorcode", 0);
                        // The callback runs before the player is removed, so a listener can still
                        // look them up by ID.
                        m_fServiceCallBack_ExitRoomAns(param);
                    }

                    RemoveRoomUserInfo(oMsgRes.strPlayerId);
                }
            }
            else
            {
                CustomDebug.Log("Error", "방퇴장(ExitRoom) 실패:" + oMsgRes.strPlayerId);
            }
        }


        public void OnPacketSitDownAns(SitDown_Ans msg)
        {
            SitDown_Ans oMsgRes = msg;
            long lBuyinMoney = 0;

            if (oMsgRes.eResult == 0)
            {
                // A successful answer with seat 0 is treated as a failure and only logged.
                if (oMsgRes.nSeatId > 0)
                {
                    PlayerInfo oUser = GetPlayerWithID(oMsgRes.strPlayerId);
                    // If the player is unknown, only a log line is written and the seat update
                    // below is skipped.
                    if (oUser == null)
                    {
                        CustomDebug.Log("Error", "SitDown_Ans Error");
                    }
                    else
                    {
                    // Reset clears per-game data before the new seat and money are applied.
                    oUser.Reset();
                    oUser.gs_uiSeatID = oMsgRes.nSeatId;
                    oUser.gs_llPlayingMoney = oMsgRes.llBuyinMoney;
                    oUser.gs_bIsPlayer = true;
                    oUser.gs_uiLeagueGroup = oMsgRes.nLeagueInfo;
                    oUser.gs_nRoundWinCnt = oMsgRes.RTMWinCnt;
                    oUser.gs_iNetworkPing = oMsgRes.nPing;

                    if(!string.IsNullOrEmpty(oMsgRes.avatarInfo))
                    {

                        // The avatar text is parsed as a decimal integer; a missing or empty value
                        // gives avatar 0.
                        oUser.gs_iAvatarId = Convert.ToInt32(oMsgRes.avatarInfo);
                    }
                    else
                    {
                        oUser.gs_iAvatarId = 0;
                    }

                    // When the local player sits, every display number shifts relative to the new
                    // seat, so all seats are rebuilt. For anyone else only that player is moved.
                    if (gs_myUserinfo.gs_strPlayerID == oMsgRes.strPlayerId)
                    {
                        ReassignPlayerSeat();
                        gs_bMyStandUpReq = false;
                    }
                    else
                    {
                        int iPlayerNo = GetPlayerNoWithSeatID((int)oMsgRes.nSeatId);
                        // The player is removed from any seat or spectator entry first, so they
                        // are not listed twice.
                        MakePlayerLeave(oMsgRes.strPlayerId);
                        MakePlayerSeated(oMsgRes.strPlayerId, iPlayerNo);
                    }

                    // Only a successful seat update sets this; in every other case the callback
                    // reports 0.
                    lBuyinMoney = oUser.gs_llPlayingMoney;
                    }
                }
                else
                {
                    CustomDebug.Log("Error", "SitDown Failed (oMsgRes.nSeatId == 0) :" + oMsgRes.strPlayerId);
                }
            }
            else if (oMsgRes.eResult == 404)
            {
                CustomDebug.Log("Error", "SitDown Failed : who sit down.");
            }
            else
            {
                CustomDebug.Log("Error", "SitDown Failed (oMsgRes.eResult == " + oMsgRes.eResult + " ) :" + oMsgRes.strPlayerId);
            }

            // The callback runs for every outcome and carries the result code, so listeners must
            // check "result" themselves.
            if (m_fServiceCallBack_SitDownAns != null)
            {
                System.Collections.Hashtable param = new System.Collections.Hashtable();
                param.Add("result", oMsgRes.eResult);
                param.Add("strPlayerID", oMsgRes.strPlayerId);
                param.Add("iSeatID", oMsgRes.nSeatId);
                param.Add("buyinmoney", lBuyinMoney);
                m_fServiceCallBack_SitDownAns(param);
            }
        }

        protected void OnPacketStandUpAns(StandUp_Ans msg)
        {
            StandUp_Ans oMsgRes = msg;


            if (oMsgRes.eResult == 0)
            {
                string strName = string.Empty;

                MyInfo myInfo = GlobalInfo.GetInstance().gs_oMyInfo;
                if (myInfo.gs_strPlayerID == oMsgRes.strPlayerId)
                {
                    // The local player standing up ends their part in the current game, so the
                    // game key is dropped.
                    m_iGameKey = 0;
                }
                if (oMsgRes.nSeatId > 0)
                {
                    PlayerInfo oUser = GetPlayerInfoWithID(oMsgRes.strPlayerId);
                    if (oUser == null)
                    {
                        // An unknown player here throws instead of logging, unlike the sit-down
                        // answer.
                        throw new System.Exception();
                    }

                    strName = oUser.gs_strName;

                    // Seat 0 marks the record as unseated, which is what ReassignEachPlayer and
                    // GetPlayerNoWithSeatID rely on.
                    oUser.gs_uiSeatID = 0;
                    oUser.gs_bIsAlive = false;
                    oUser.gs_bIsPlayer = false;
                    // The local player's own stand-up switches display numbering to the spectator
                    // rule (seat ID minus 1), so all seats are rebuilt. Another player is simply
                    // moved to spectators.
                    if (gs_myUserinfo.gs_strPlayerID == oMsgRes.strPlayerId)
                    {
                        ReassignPlayerSeat();
                    }
                    else
                    {
                        MakePlayerLeave(oMsgRes.strPlayerId);
                        MakePlayerSpectate(oMsgRes.strPlayerId);
                    }
                    if (m_fServiceCallBack_StandUpAns != null)
                    {
                        System.Collections.Hashtable param = new System.Collections.Hashtable();
                        param.Add("strPlayerID", oMsgRes.strPlayerId);
                        param.Add("iSeatID", oMsgRes.nSeatId);
                        param.Add("strName", strName);
                        m_fServiceCallBack_StandUpAns(param);
                    }
                }
                else
                {
                    CustomDebug.Log("Error", "StandUp Failed (oMsgRes.nSeatId == 0) :" + oMsgRes.strPlayerId);
                }
            }
            else
            {
                CustomDebug.Log("Error", "StandUp Failed (oMsgRes.eResult == 0) :" + oMsgRes.strPlayerId);
            }
        }

        // 응답(2)브로드캐스팅으로 옴(4)
        public void OnPacketStartGameNoti(StartGame_Noti oMsgRes)
        {

            // Per-game data and result money are reset before the new game's values are stored.
            GameDataClear();
            RestAllPlayerGameResultNotiMoney();

            m_iGameKey = (int)oMsgRes.nKey;

            // Converted to a display number, so it depends on the local player's seat at the time
            // this notification arrives.
            m_nFirstTurnContenderNo = GetPlayerNoWithSeatID((int)oMsgRes.nFirstTurnSeatId);

            int nGamePlayerCnt = oMsgRes.lstGamePlayerInfo.Count;

            m_vGameStartNotiId.Clear();

            for (int i = 0; i < nGamePlayerCnt; i++)
            {
                _GamePlayerInfo oEachPlayer = oMsgRes.lstGamePlayerInfo[i];
                var oUser = GetPlayerInfoWithID(oEachPlayer.strPlayerId);

                // Any listed player without a record aborts the handler with an exception, leaving
                // the updates made so far in place.
                if (oUser == null)
                    throw (new System.Exception("onPacketStartGameNoti 유저정보없음" + oEachPlayer.strPlayerId));

                m_vGameStartNotiId.Add(oEachPlayer.strPlayerId);
                if (oUser != null)
                {
                    oUser.gs_uiSeatID = oEachPlayer.nSeatId;
                    oUser.gs_iGameCount = (int)oEachPlayer.nGameCount;
                    oUser.gs_bIsAlive = oEachPlayer.bIsAlive;
                    oUser.gs_bIsPlayer = oEachPlayer.bIsPlayer;
                    oUser.gs_llTotalMoney = oEachPlayer.llTotalMoney;
                    oUser.gs_llPlayingMoney = oEachPlayer.llPlayingMoney;
                    // The round money starts equal to the playing money at the start of the game.
                    oUser.gs_llRoundMoneyOnly = oEachPlayer.llPlayingMoney;
                    oUser.gs_nBettingGauge = (int)oEachPlayer.nBettingGauge;
                }
            }

            // Play state 1 is set at game start; OnPacketEndGameNoti sets 2.
            gs_myRoominfo.gs_iPlayState = 1;

            if (m_fServiceCallBack_CStartGame_Noti != null)
                m_fServiceCallBack_CStartGame_Noti(null);
        }

        protected void OnPacketGameResultNoti(IDarMsg msg, bool bRequarByteOrder)
        {
            // Decodes the raw message itself with the given byte-order flag, like
            // OnPacketJoinChannel_Ans.
            GameResult_Noti oMsgRes = (GameResult_Noti)RecvPacketData(msg, typeof(GameResult_Noti), bRequarByteOrder);

            // Results from the previous game are discarded; the list always reflects only the
            // latest notification.
            m_aGameResult.Clear();

            PlayerInfo oPlayer;
            Type objClass = GetClassGameResult();

            for (int i = 0; i < oMsgRes.lstGameResult.Count; i++)
            {
                GameResult oGameResult = (GameResult)System.Activator.CreateInstance(objClass);
                oPlayer = GetPlayerInfoWithID(oMsgRes.lstGameResult[i].strPlayerId);
                // Known players get their money updated from the result. Unknown players are
                // logged but still get a result entry, with seat 0.
                if (oPlayer != null)
                {
                    oPlayer.gs_llPlayingMoney = oMsgRes.lstGameResult[i].llBuyinMoney;
                    oPlayer.gs_llTotalMoney = oMsgRes.lstGameResult[i].llTotalMoney;
                }
                else
                {
                    CustomDebug.Log("Error", "OnPacketGameResultNoti PlayerInfo is NULL : " + oMsgRes.lstGameResult[i].strPlayerId);
                }
                oGameResult.gs_strPlayerID = oMsgRes.lstGameResult[i].strPlayerId;
                oGameResult.gs_llBuyinMoney = oMsgRes.lstGameResult[i].llBuyinMoney;
                oGameResult.gs_llTotalMoney = oMsgRes.lstGameResult[i].llTotalMoney;
                if (oPlayer != null)
                {
                    oGameResult.gs_uiSeatID = oPlayer.gs_uiSeatID;
                }
                else
                {
                    oGameResult.gs_uiSeatID = 0;
                }
                m_aGameResult.Add(oGameResult);
            }

            if (m_fServiceCallBack_CGameResult_Noti != null)
                m_fServiceCallBack_CGameResult_Noti(null);
        }

        public virtual void OnPacketEndGameNoti(EndGame_Noti oMsgRes)
        {
            // A nonzero result is logged and the handler returns without touching the end-game
            // record or the play state.
            if (oMsgRes.eResult != 0)
            {
                CustomDebug.Log("Error", "Service:EndGameNoti Failed , eResult=" + oMsgRes.eResult);
                return;
            }

            gs_oEndGameNoti.gs_bIsAbstentionWin = oMsgRes.bIsAbstentionWin;
            // Stores the packet's winner list itself, not a copy.
            gs_oEndGameNoti.gs_vWinners = oMsgRes.lstWinners;
            gs_oEndGameNoti.gs_bIsLastResult = oMsgRes.bIsLastResult;

            gs_myRoominfo.gs_iPlayState = 2;
        }

        protected void OnPacketChatMsgAns(ChatMsg_Ans msg)
        {
            ChatMsg_Ans oMsgRes = msg;

            string laPlayerId = oMsgRes.strPlayerId;
            PlayerInfo oUser = GetPlayerInfoWithID(laPlayerId);
            string strName = string.Empty;
            int iSeatID = 0;
            // A sender not in the map still reaches the callback, with an empty name and seat 0.
            if (oUser != null)
            {
                strName = oUser.gs_strName;
                iSeatID = (int)oUser.gs_uiSeatID;
            }
            if (m_fServiceCallBack_ChatMsg_Ans != null)
            {
                System.Collections.Hashtable param = new System.Collections.Hashtable();
                param.Add("strPlayerID", oMsgRes.strPlayerId);
                param.Add("iSeatID", iSeatID);
                param.Add("strName", strName);
                param.Add("strMsg", oMsgRes.strMsg);
                m_fServiceCallBack_ChatMsg_Ans(param);
            }
        }

        public virtual void OnPacketJoinedPlayerInfoNoti(JoinedPlayerInfo_Noti oMsgRes)
        {
            // Creates the record if the ID is new, or reuses and clears an existing one, then
            // fills it and lists the player as a spectator.
            PlayerInfo oSpectator = (PlayerInfo)GetPlayerData(oMsgRes.strPlayerId);
            oSpectator.Clear();

            oSpectator.gs_strPlayerID = oMsgRes.strPlayerId;
            oSpectator.gs_strNick = oMsgRes.strNickname;
            oSpectator.gs_llTotalMoney = oMsgRes.llTotalMoney;
            oSpectator.gs_llPlayingMoney = oMsgRes.llPlayingMoney;

            MakePlayerSpectate(oSpectator.gs_strPlayerID);

            if (m_fServiceCallBack_JoinedPlayerInfo_Noti != null)
            {
                System.Object param = oMsgRes.strPlayerId;
                m_fServiceCallBack_JoinedPlayerInfo_Noti(param);
            }
        }

        /// <summary>
        /// Neither room-info change handler copies anything from the packet; both just signal
        /// listeners with a null argument.
        /// </summary>
        protected void OnPacketChangeRoomInfoAns(ChangeRoomInfo_Ans oMsgRes)
        {

            if (m_fServiceCallBack_ChangeRoomInfo_Ans != null)
            {
                m_fServiceCallBack_ChangeRoomInfo_Ans(null);
            }
        }

        protected void OnPacketChangeRoomInfoNoti(ChangeRoomInfo_Noti oMsgRes)
        {
            if (m_fServiceCallBack_ChangeRoomInfo_Noti != null)
            {
                m_fServiceCallBack_ChangeRoomInfo_Noti(null);
            }
        }

        /// <summary>
        /// Empty hook for subclasses; the base class ignores server time.
        /// </summary>
        protected virtual void OnPacketServerTime_Noti(IDarMsg msg, bool bRequarByteOrder)
        {

        }

        /// <summary>
        /// Get-or-create: an unknown ID gets a new record of the subclass's player type, added to
        /// the map before it is returned. FindPlayerData below is the lookup-only variant.
        /// </summary>
        protected System.Object GetPlayerData(string strPlayerID)
        {
            if (m_mapPlayerContainer.ContainsKey(strPlayerID))
                return m_mapPlayerContainer[strPlayerID];


            Type objClass = GetClassPlayerInfo();
            System.Object newPlayerInfo = System.Activator.CreateInstance(objClass);

            m_mapPlayerContainer.Add(strPlayerID, newPlayerInfo);

            return newPlayerInfo;

        }
        protected System.Object FindPlayerData(string strPlayerID)
        {
            if (m_mapPlayerContainer.ContainsKey(strPlayerID))
                return m_mapPlayerContainer[strPlayerID];
            return null;
        }

        //////////////////////////////////////////////////////////////////////////////////////////////
        //	Send Functions

        public virtual void SendSitDown(int iSeatID, long _llMoney)
        {
            // The buy-in is taken from the local player's total money, not from _llMoney, and it
            // needs gs_myUserinfo to resolve.
            SitDown_Req msg = new SitDown_Req();
            msg.llBuyinMoney = gs_myUserinfo.gs_llTotalMoney;
            // Room and seat IDs are cast to unsigned for the packet; the room ID comes from
            // gs_myRoominfo, which allocates it if needed.
            msg.nRoomId = ((uint)gs_myRoominfo.gs_iRoomID);
            msg.nSeatId = ((uint)iSeatID);
            msg.strGameId = m_strGameID;
            msg.strPlayerId = m_strMyPlayerID;

            NetworkManager.Instance.GameClient.Send(msg);
        }

        public virtual void SendExitRoom()
        {
            ExitRoom_Req msg = new ExitRoom_Req();
            msg.nRoomId = ((uint)gs_myRoominfo.gs_iRoomID);
            msg.strGameId = m_strGameID;
            msg.strPlayerId = m_strMyPlayerID;

            NetworkManager.Instance.GameClient.Send(msg);
            // The flag is set after the request is handed to the network client, and it stays set
            // until Clear.
            m_bMyExitRoomReq = true;

        }

        public virtual void SendExitMatching()
        {
            ExitMatching_Req msg = new ExitMatching_Req();
            msg.nRoomId = ((uint)gs_myRoominfo.gs_iRoomID);
            msg.strGameId = m_strGameID;
            msg.strPlayerId = m_strMyPlayerID;

            NetworkManager.Instance.GameClient.Send(msg);
            // Uses the same exit flag as SendExitRoom, so listeners cannot tell these two requests
            // apart by the flag.
            m_bMyExitRoomReq = true;

        }

        public void SendStandUp()
        {
            // Nothing is sent unless the local player is in the map and marked as a player.
            if (gs_myUserinfo == null) return;
            if (!gs_myUserinfo.gs_bIsPlayer) return;

            StandUp_Req msg = new StandUp_Req();
            msg.nRoomId = ((uint)gs_myRoominfo.gs_iRoomID);
            msg.nSeatId = gs_myUserinfo.gs_uiSeatID;
            msg.strGameId = m_strGameID;
            msg.strPlayerId = m_strMyPlayerID;

            NetworkManager.Instance.GameClient.Send(msg);
            // The stand-up flag is set only when the player was alive, so standing up between
            // games does not mark a pending request.
            if (gs_myUserinfo.gs_bIsAlive)
                m_bMyStandUpReq = true;
        }

        public void SendChat(string _strChat)
        {
            // Splitting on carriage returns and joining with nothing removes every carriage
            // return: "a\r\nb" becomes "a\nb".
            string[] strTemp = _strChat.Split('\r');
            string strNewMsg = string.Join(string.Empty, strTemp);

            ChatMsg_Req msg = new ChatMsg_Req();
            msg.strGameId = m_strGameID;
            msg.strMsg = strNewMsg;
            msg.strPlayerId = m_strMyPlayerID;
            NetworkManager.Instance.GameClient.Send(msg);
        }

        public void SendIamReady(int _iStateId)
        {
            IamReadyForGameState_Req msg = new IamReadyForGameState_Req();
            msg.nStateId = _iStateId;
            msg.strGameId = m_strGameID;
            msg.strPlayerId = m_strMyPlayerID;

            NetworkManager.Instance.GameClient.Send(msg);
        }

        public void SendChangeRoomInfo(string _strTitle, string _strPwd)
        {
            ChangeRoomInfo_Req oMsg = new ChangeRoomInfo_Req();
            oMsg.nRoomId = ((uint)gs_myRoominfo.gs_iRoomID);
            // Unlike the other senders, this one takes the player ID from the auth response's uid
            // and uses a fixed game ID constant, not m_strMyPlayerID and m_strGameID.
            oMsg.strPlayerId = GameManager.Instance.Auth_Res.uid.ToString();
            oMsg.strGameId = Define.GAMEID_BLACKJACK;
            oMsg.strRoomTitle = _strTitle;
            oMsg.strRoomPwd = _strPwd;

            NetworkManager.Instance.GameClient.Send(oMsg);
        }


        /// <summary>
        /// 로그인 패킷 전송
        /// </summary>
        public void SendLogIn()
        {
            CustomDebug.Log("Log", "SendLogIn");

            MyInfo myinfo = GlobalInfo.GetInstance().gs_oMyInfo;

            Login_Req loginreq = new Login_Req();

            // The player ID is the global UID as text, and the password field carries the global
            // auth token.
            loginreq.strPlayerId = GlobalInfo.GetInstance().gs_llUID.ToString();
            loginreq.strGameId = myinfo.gs_strGameId;
            loginreq.strPlayerPwd = GlobalInfo.GetInstance().gs_strOdinAuthToken;
            // Inner IP and MAC address are sent empty, with a fixed client version of 1.0.
            loginreq.strInnerIp = string.Empty;
            loginreq.strMacAddress = string.Empty;
            loginreq.dClientVersion = 1.0;
            loginreq.ePlayerType = Player.Type.Flash;


            NetworkManager.Instance.GameClient.Send(loginreq);

        }

        /// <summary>
        /// 채널 참가 패킷
        /// </summary>
        public void SendJoinChannel()
        {

            MyInfo oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;

            JoinChannel_Req oJoinChannel_Req = new JoinChannel_Req();

            // These IDs come from MyInfo as filled by the login answer, so this must follow a
            // successful login.
            oJoinChannel_Req.strPlayerId = oMyInfo.gs_strPlayerID;
            oJoinChannel_Req.strGameId = oMyInfo.gs_strGameId;
            oJoinChannel_Req.nChannelId = oMyInfo.gs_iChannelID;

            NetworkManager.Instance.GameClient.Send(oJoinChannel_Req);
        }


        /// <summary>
        /// 게임방_로그인(테이블접속) 테이블은 클라에서 고유하게(중복되지 않도록) 생성해 줌(GetUniqKey())
        /// </summary>
        public void SendJoinTable()
        {
            var oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;

            JoinTable_Req oJoinTable_Req = new JoinTable_Req();

            oJoinTable_Req.strPlayerId = oMyInfo.gs_strPlayerID;
            oJoinTable_Req.strGameId = oMyInfo.gs_strGameId;
            // The table ID is read from MyInfo as it stands; a successful OnPacketJoinTable_Ans
            // later overwrites it with the server's value.
            oJoinTable_Req.llTableId = oMyInfo.gs_llTableId;

            NetworkManager.Instance.GameClient.Send(oJoinTable_Req);

        }

        private string GetTempAvatarURL(string strID)
        {
            // UnityEngine.Random.Range with int bounds excludes the upper bound, so the number is
            // 1 through 999; strID is not used.
            int nValue = UnityEngine.Random.Range(1, 1000);

            string strURL = "http://ih0.redbubble.net/avatar." + nValue + ".45x45.jpg";

            return strURL;
        }
        /// <summary>
        /// 전체 유저 상태 다 변파 
        /// //게임도중 한번만 호출시킴 _bFlag = true  게임 다시 시작
        /// </summary>
        public void AllPlayerAliveFlagSet(bool _bFlag)
        {
            // Sets every record's alive flag at once; records with a null value are skipped.
            foreach (KeyValuePair<string, object> it in m_mapPlayerContainer)
            {
                PlayerInfo oPlayer = (PlayerInfo)it.Value;
                if (oPlayer != null)
                {
                    oPlayer.gs_bIsAlive = _bFlag;
                }
            }
        }
        /// <summary>
        /// 로컬 유저가 하트시트에 앉았을때 이미 게임중이면 씨트에 앉은 사람이 살아 있는지 체크 용도로 사용 
        /// </summary>
        public PlayerInfo GetAlivePlayer()
        {
            // Returns the first alive record in the dictionary's enumeration order, or null when
            // none is alive.
            foreach (KeyValuePair<string, object> it in m_mapPlayerContainer)
            {
                PlayerInfo oPlayer = (PlayerInfo)it.Value;
                if (oPlayer != null)
                {
                    if (oPlayer.gs_bIsAlive)
                    {
                        return oPlayer;
                    }
                }
            }
            return null;
        }
        #endregion

        #region - 프로퍼티 리턴 - 
        public bool gs_bMyExitRoomReq
        {
            get { return m_bMyExitRoomReq; }
            set { m_bMyExitRoomReq = value; }
        }
        public bool gs_bMyStandUpReq
        {
            get { return m_bMyStandUpReq; }
            set { m_bMyStandUpReq = value; }
        }


        /// <summary>
        /// Returns the live list object, so clearing it through this property also clears what
        /// OnPacketGameResultNoti filled.
        /// </summary>
        public System.Collections.ArrayList gs_aGameResult
        {
            get { return m_aGameResult; }
        }

        #endregion
    }

}
