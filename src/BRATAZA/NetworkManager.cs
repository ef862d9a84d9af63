using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DoozyUI;
using Telsavex.Quatano;
using BJ = Telsavex.Quatano.Blackjack.Room;
using SR = Telsavex.Quatano.Service.Room;
using SL = Telsavex.Quatano.Service.Lobby;
using FR = Telsavex.Quatano.FBCommon.Room;
using FC = Telsavex.Quatano.FBCommon.Channel;
using PR = Telsavex.Quatano.Poker.Room;
using GLS = Telsavex.Quatano.GLSServer;
using EC = Telsavex.Quatano.ESS.Common;
using EA = Telsavex.Quatano.ESS.Auth;
using EH = Telsavex.Quatano.ESS.HostManager;
using CS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using UM = Telsavex.Quatano.Odin.UserManager;

namespace BRATAZA
{
	/// <summary>
	/// 블랙잭 클라이언트 모델(BLACKJACK_MODEL): GLS, ESS, 게임서버 세 연결을 만들고 매 프레임 돌린다.
	/// 로그인 응답마다 GameManager에 네트워크 이벤트를 올리고, 게임 알림은 모델에 반영한 뒤 InGameManager 큐로 넘긴다.
	/// </summary>
	public class NetworkManager : FBCommonFramework.Model.GameModel
	{
		/// <summary>
		/// 게임서버 포트(게임서버 호스트는 ESS 서버 목록의 호스트).
		/// </summary>
		public const int GAMESERVER_PORT = 14400;
		/// <summary>
		/// Seconds between the client's own alive checks on ESS. Time is counted only while logged
		/// in.
		/// </summary>
		private const float ALIVECHECK_INTERVAL = 5f;

		private static NetworkManager s_oInstance = null;

		public static NetworkManager Instance
		{
			get
			{
				// The first access creates the object and keeps it across scene loads. s_oInstance
				// is set only here.
				if (s_oInstance == null)
				{
					GameObject go = new GameObject("NetworkManager");
					DontDestroyOnLoad(go);
					s_oInstance = go.AddComponent<NetworkManager>();
				}
				return s_oInstance;
			}
		}

		private IDar2Client m_oGLSClient = null;
		private IDar2Client m_oESSClient = null;
		private IDar2Client m_oGameClient = null;

		/// <summary>
		/// Each property creates all three clients on first use, so any of them may be read first.
		/// </summary>
		public IDar2Client GLSClient { get { CreateClients(); return m_oGLSClient; } }
		public IDar2Client ESSClient { get { CreateClients(); return m_oESSClient; } }
		public IDar2Client GameClient { get { CreateClients(); return m_oGameClient; } }

		public EReasonForDisconnect ReasonForDisconnect = EReasonForDisconnect.NONE;
		public bool _doReLogin = false;

		/// <summary>
		/// Set from the alive-check round trip (TickCount milliseconds) or from the server's ping
		/// notice, whichever came last.
		/// </summary>
		public uint _ping = 0;
		public uint _pingLimit = 1000;
		public event Action PingCheckEvent;
		private float m_fAliveCheckTime = 0f;

		private bool m_bLogin = false;
		private bool m_bGameLogin = false;
		private bool m_bJoinTableReq = false;
		/// <summary>
		/// NextSeqKey increments before returning, so the first key sent is 1 and 0 is never sent.
		/// </summary>
		private uint m_uiSeqKey = 0;

		/// <summary>
		/// 로그인 중 받은 ESS 서버 정보와 게임서버 주소.
		/// </summary>
		public GLS.ServerStatusEx gs_oESSServerInfo = null;
		public Telsavex.Quatano.Odin.HostManager.GameServerInfo gs_oGameServerInfo = new Telsavex.Quatano.Odin.HostManager.GameServerInfo();
		public EH.GetChannelInfoListAll2_Res GetChannelInfoListAll2_Res = null;
		public Telsavex.Quatano.CALVOBEX.CasinoStar.GetPromotionInfoList_Res GetPromotionInfoList_Res = null;
		public CS.GetUserConfigEntry_Res GetUserConfigEntry_Res = null;
		public CS.GetAdInfo_Res GetAdInfo_Res = null;

		#region Blackjack state
		public List<Data.SIntermediateResult> gs_vBlackJackResult = new List<Data.SIntermediateResult>();
		public List<List<Data.SEndGamePlayerInfo>> gs_vEndGameGroupInfo = new List<List<Data.SEndGamePlayerInfo>>();
		public Data.SEndGame gs_oEndGameInfo = new Data.SEndGame();
		public Data.SRoundTournamentResultInfo gs_oRoundTournamentResult = null;
		public List<Data.SInsuranceInfo> gs_vInsuranceQueue = new List<Data.SInsuranceInfo>();
		public List<uint> gs_vEndGameReceiveSeatId = new List<uint>();
		public bool gs_bAllPlayerBlackjack = false;
		public bool gs_bMySelectInsuranceReceived = false;
		public bool gs_bRoundTournamentRock = false;
		public bool RecvDealCardNoti = false;
		public bool RecvSitDownAllNoti = false;
		#endregion

		public NetworkManager()
		{
			Init();
		}

		public override void Init()
		{
			base.Init();

			// Framework answers arrive at these callbacks. Most of them forward to InGameManager's
			// queue under a NetworkEvent name.
			m_fServiceCallBack_SitDownAns = OnSitDownAns;
			m_fServiceCallBack_StandUpAns = delegate (object o) { Notify(NetworkEvent.BLACKJACK_STANDUP, o); };
			m_fServiceCallBack_ExitRoomAns = OnExitRoomAns;
			m_fServiceCallBack_ChatMsg_Ans = delegate (object o) { Notify(NetworkEvent.BLACKJACK_USERCHAT, o); };
			m_fServiceCallBack_CStartGame_Noti = delegate (object o) { Notify(NetworkEvent.BLACKJACK_STARTGAMENOTI, o); };
			m_fServiceCallBack_Login_Ans = OnLoginAns;
			m_fServiceCallBack_JoinChannel_Ans = OnJoinChannelAns;
			m_fServiceCallBack_JoinTable_Ans = OnJoinTableAns;
			m_fFBCommonCallBack_GameResult_Noti_SubInfo = OnGameResultSubInfo;
			// The results are copied into a new list, so the queued event keeps this round's
			// results even if gs_aGameResult is refilled.
			m_fFBCommonCallBack_GameResult_Noti = delegate (object o) { Notify(NetworkEvent.BLACKJACK_GAMERESULTNOTI, new ArrayList(gs_aGameResult)); };
			m_fFBCommonCallBack_InitBettingComplete_Ans = delegate (object o) { Notify(NetworkEvent.BLACKJACK_INITBETTINGCOMPLETE_ANS, o); };
			m_fFBCommonCallBack_NotEnoughDeposit_Noti = OnNotEnoughDeposit;
		}

		/// <summary>
		/// Resets the round state kept here. The login flags and the three clients are left
		/// untouched.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			gs_vBlackJackResult.Clear();
			gs_vEndGameGroupInfo.Clear();
			gs_oEndGameInfo.Clear();
			gs_oRoundTournamentResult = null;
			gs_vInsuranceQueue.Clear();
			gs_vEndGameReceiveSeatId.Clear();
			gs_bAllPlayerBlackjack = false;
			gs_bMySelectInsuranceReceived = false;
			gs_bRoundTournamentRock = false;
			RecvDealCardNoti = false;
			RecvSitDownAllNoti = false;
		}

		protected override Type GetClassPlayerInfo() { return typeof(Data.SPlayerInfo); }
		protected override Type GetClassRoomInfo() { return typeof(Data.SRoomInfo); }
		protected override Type GetClassEndGameNoti() { return typeof(Data.SEndGameNoti); }

		private void CreateClients()
		{
			// The GLS client stands for all three, because they are always created together.
			if (m_oGLSClient != null)
				return;
			m_oGLSClient = ClientManager.AddClient();
			m_oESSClient = ClientManager.AddClient();
			m_oGameClient = ClientManager.AddClient();
			// All three connections hand their packets to this object's OnPacket overloads.
			m_oGLSClient.SetOnPacketHandler(this);
			m_oESSClient.SetOnPacketHandler(this);
			m_oGameClient.SetOnPacketHandler(this);
			// GLS gets no Connected or Closed handler; its server list answer disconnects it
			// directly.
			m_oESSClient.Connected += ESSClient_Connected;
			m_oESSClient.Closed += ESSClient_Closed;
			m_oESSClient.Error += Client_Error;
			m_oGameClient.Connected += GameClient_Connected;
			m_oGameClient.Closed += GameClient_Closed;
			m_oGameClient.Error += Client_Error;
		}

		private void Update()
		{
			ClientManager.Update();

			// m_bLogin is tested first. It becomes true only after the ESS login, so m_oESSClient
			// exists whenever it is read here.
			if (m_bLogin && m_oESSClient.IsConnected)
			{
				m_fAliveCheckTime += Time.deltaTime;
				if (m_fAliveCheckTime >= ALIVECHECK_INTERVAL)
				{
					m_fAliveCheckTime = 0f;
					// The tick comes back in AliveCheck_Res, where the round trip is computed. The
					// unsigned subtraction there absorbs TickCount wrapping.
					m_oESSClient.Send(new EC.AliveCheck_Req() { tick = (uint)Environment.TickCount });
				}
			}
		}

		public bool IsLogin()
		{
			return m_bLogin;
		}

		private uint NextSeqKey()
		{
			return ++m_uiSeqKey;
		}

		private UM.UserKey MyUserKey()
		{
			// Uses GlobalInfo's uid, which Auth_Res sets.
			return new UM.UserKey() { uid = GlobalInfo.GetInstance().gs_llUID };
		}

		private void Notify(string strName, object oBody)
		{
			InGameManager.Instance.SendNotification(strName, oBody, string.Empty);
		}

		#region Login chain (GLS -> ESS)

		/// <summary>
		/// 연결을 끊고 GLS부터 다시 로그인한다. 로그인이 끝나면(GetUserConfigEntry_Res) _doReLogin이 풀린다.
		/// </summary>
		public void ReLogin(EReasonForDisconnect _eReason)
		{
			ReasonForDisconnect = _eReason;
			_doReLogin = true;
			m_bLogin = false;
			m_bGameLogin = false;
			// m_bLogin is already false, so the ESS close that follows shows no error popup unless
			// the reason is BANISH.
			if (ESSClient.IsConnected)
				ESSClient.Disconnect("relogin");
			if (GameClient.IsConnected)
				GameClient.Disconnect("relogin");
			CheckVersionPhp php = GameManager.Instance.CheckVersionPhp;
			GLSClient.Connect(php.wsGatewayIP, php.wsGatewayPort, php.wsGatewayIP, 14200);
		}

		public void OnPacket(IDar2Client session, GLS.GMS_ServerListEx_Ans msg)
		{
			GameManager.SendNetworkEvent("GMS_ServerListEx_Ans");
			// The GLS connection only serves the server list, so it is closed on this answer,
			// success or not.
			session.Disconnect("GMS_ServerListEx_Ans");
			// On an error or an empty list, the login chain stops here after the event has gone
			// out.
			if (msg.nLastError != 0 || msg.sv_list.Count == 0)
			{
				CustomDebug.Log("Error", "GMS_ServerListEx_Ans nLastError=" + msg.nLastError + " count=" + msg.sv_list.Count);
				return;
			}

			// The first listed server is used. The game server shares its host and uses the fixed
			// GAMESERVER_PORT.
			gs_oESSServerInfo = msg.sv_list[0];
			gs_oGameServerInfo.ip = gs_oESSServerInfo.strIP;
			gs_oGameServerInfo.port = GAMESERVER_PORT;

			CheckVersionPhp php = GameManager.Instance.CheckVersionPhp;
			ESSClient.Connect(php.wsGatewayIP, php.wsGatewayPort, gs_oESSServerInfo.strIP, (int)gs_oESSServerInfo.nPort);
		}

		private void ESSClient_Connected(object sender, EventArgs e)
		{
			GameManager.SendNetworkEvent("ESSClient_Connected");
			// First step of the login chain on a new ESS connection. Session, auth, master, asset,
			// user info, channels, UTC time, promotions and config follow, each sent from the
			// previous answer.
			EC.InitSession_Req req = new EC.InitSession_Req();
			req.seqKey = NextSeqKey();
			req.uid = Convert.ToInt64(GameManager.Instance.AuthMobilePhp.uid);
			ESSClient.Send(req);
		}

		private void ESSClient_Closed(object sender, EventArgs e, string reason)
		{
			CustomDebug.Log("Log", "ESSClient closed: " + reason);
			bool bWasLogin = m_bLogin;
			m_bLogin = false;
			// A session that the client did not close (the server dropped it, or banished the player) ends
			// with an error popup, and its button logs out to the title.
			if ((bWasLogin && null == reason) || ReasonForDisconnect == EReasonForDisconnect.BANISH)
			{
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, I2.Loc.LocalizationManager.GetTranslation("158"), () => GameManager.Instance.LogOut());
			}
		}

		private void GameClient_Closed(object sender, EventArgs e, string reason)
		{
			CustomDebug.Log("Log", "GameClient closed: " + reason);
			// The game login must be redone after a reconnect; StartJoinTable checks this flag.
			m_bGameLogin = false;
		}

		private void Client_Error(object sender, WebSocketSharp.ErrorEventArgs e)
		{
			CustomDebug.Log("Error", "client error: " + e.Message);
		}

		public void OnPacket(IDar2Client session, EC.InitSession_Res msg)
		{
			GameManager.SendNetworkEvent("InitSession_Res");
			// A refused session ends the chain after the event, and no retry is made here.
			if (msg.errorCode != 0)
				return;

			EA.Auth_Req req = new EA.Auth_Req();
			req.seqKey = NextSeqKey();
			req.uid = msg.uid;
			req.accessToken = GameManager.Instance.AuthMobilePhp.odinAccessToken;
			req.marketType = SocialManager.Instance.GetMarketType(false);
			session.Send(req);
		}

		public void OnPacket(IDar2Client session, EA.Auth_Res msg)
		{
			// The answer is stored even on failure, so the event's listeners can read its error
			// code.
			GameManager.Instance.Auth_Res = msg;
			if (msg.errorCode == 0)
			{
				m_bLogin = true;
				// MyUserKey reads this uid for every later request.
				GlobalInfo.GetInstance().gs_llUID = msg.uid;
				GlobalInfo.GetInstance().gs_strOdinAuthToken = msg.accessToken;
				GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID = msg.uid.ToString();
			}
			GameManager.SendNetworkEvent("Auth_Res");
			if (msg.errorCode != 0)
				return;

			CS.GetGameUserMaster_Req req = new CS.GetGameUserMaster_Req();
			req.seqKey = NextSeqKey();
			req.userKey = MyUserKey();
			session.Send(req);
		}

		public void OnPacket(IDar2Client session, CS.GetGameUserMaster_Res msg)
		{
			GameManager.Instance.GetGameUserMaster_Res = msg;
			GameManager.SendNetworkEvent("GetGameUserMaster_Res");
			GameManager.Instance.GetGameUserAssetInfo(Define.SEQKEY_GET_MY_ASSET_INFO_IN_LOGIN);
		}

		public void OnPacket(IDar2Client session, CS.GetGameUserAssetInfo_Res msg)
		{
			GameManager.Instance.GetGameUserAssetInfo_Res = msg;
			// The first answer is kept here; later answers replace only the current one.
			if (GameManager.Instance.prevGameUserAssetInfo_Res == null)
				GameManager.Instance.prevGameUserAssetInfo_Res = msg;
			MyInfo oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;
			oMyInfo.gs_llTotalMoney = msg.gameUserAssetInfo.totalMoney;
			oMyInfo.gs_iLevelId = msg.gameUserAssetInfo.level;
			GameManager.SendNetworkEvent("GetGameUserAssetInfo_Res");

			// Only the login's asset request goes on to the user info. Other asset refreshes stop
			// at the event.
			if (msg.seqKey == Define.SEQKEY_GET_MY_ASSET_INFO_IN_LOGIN)
				SendGetGameUserInfoEx_Req();
		}

		public void SendGetGameUserInfoEx_Req()
		{
			CS.GetGameUserInfoEx_Req req = new CS.GetGameUserInfoEx_Req();
			req.seqKey = NextSeqKey();
			req.userKey = MyUserKey();
			ESSClient.Send(req);
		}

		public void OnPacket(IDar2Client session, CS.GetGameUserInfoEx_Res msg)
		{
			// A login from the title goes on to the channels, also after a logout (which leaves the last answer set).
			bool bInLogin = (GameManager._getGameUserInfoEx_Res == null || GameManager.Instance._titleSceneController != null);
			GameManager.Instance.GetGameUserInfoEx_Res = msg;
			GameManager.SendNetworkEvent("GetGameUserInfoEx_Res");

			// A relogin from the lobby also continues here, because it needs the remaining steps.
			if (bInLogin || _doReLogin)
			{
				EH.GetChannelInfoListAll2_Req req = new EH.GetChannelInfoListAll2_Req();
				req.seqKey = NextSeqKey();
				session.Send(req);
			}
		}

		public void OnPacket(IDar2Client session, EH.GetChannelInfoListAll2_Res msg)
		{
			GetChannelInfoListAll2_Res = msg;
			GameManager.SendNetworkEvent("GetChannelInfoListAll2_Res");

			EC.GetUTCTime_Req req = new EC.GetUTCTime_Req();
			req.seqKey = NextSeqKey();
			session.Send(req);
		}

		public void OnPacket(IDar2Client session, EC.GetUTCTime_Res msg)
		{
			EC.Time t = msg.currentUTCTime;
			// A year of 0 leaves the stored server time as it was, since DateTime cannot hold year
			// 0.
			if (t.year > 0)
				GameManager.Instance.UTCTimeFromServer = new DateTime(t.year, t.month, t.day, t.hour, t.mininute, t.second, DateTimeKind.Utc);
			TimeManager.Instance.OnGetUTCTime_Res(msg);
			GameManager.SendNetworkEvent("GetUTCTime_Res");

			CS.GetPromotionInfoList_Req req = new CS.GetPromotionInfoList_Req();
			req.seqKey = NextSeqKey();
			req.userKey = MyUserKey();
			session.Send(req);
		}

		public void OnPacket(IDar2Client session, Telsavex.Quatano.CALVOBEX.CasinoStar.GetPromotionInfoList_Res msg)
		{
			GetPromotionInfoList_Res = msg;
			ContentsManager.Instance.OnGetPromotionInfoList_Res(msg);
			GameManager.SendNetworkEvent("GetPromotionInfoList_Res");

			CS.GetUserConfigEntry_Req req = new CS.GetUserConfigEntry_Req();
			req.seqKey = NextSeqKey();
			req.configKey = string.Empty;
			req.userKey = MyUserKey();
			session.Send(req);
		}

		public void OnPacket(IDar2Client session, CS.GetUserConfigEntry_Res msg)
		{
			GetUserConfigEntry_Res = msg;
			GameManager.SendNetworkEvent("GetUserConfigEntry_Res");
			// A relogin from the lobby ends here: the loading overlay that GameManager.ReLogin showed closes.
			UINotification oLoading = _doReLogin ? UIManager.NotificationManager.GetUINotification("PopLoading") : null;
			if (null != oLoading)
				oLoading.HideNotification();
			// The flag is cleared even when no overlay was found, so later user info answers no
			// longer continue the chain.
			_doReLogin = false;
		}

		public void OnPacket(IDar2Client session, EC.AliveCheck_Req msg)
		{
			// The server's own alive check is echoed back with its tick unchanged.
			session.Send(new EC.AliveCheck_Res() { tick = msg.tick });
		}

		public void OnPacket(IDar2Client session, EC.AliveCheck_Res msg)
		{
			_ping = (uint)Environment.TickCount - msg.tick;
			if (PingCheckEvent != null)
				PingCheckEvent();
		}

		public void OnPacket(IDar2Client session, EC.Ping_Ntf msg)
		{
			_ping = msg.ping;
			if (PingCheckEvent != null)
				PingCheckEvent();
		}

		public void OnPacket(IDar2Client session, EC.BanishUser_Ntf msg)
		{
			// BANISH is set before the disconnect, so ESSClient_Closed shows the error popup even
			// though m_bLogin is already cleared.
			ReasonForDisconnect = EReasonForDisconnect.BANISH;
			m_bLogin = false;
			session.Disconnect("banish " + msg.banishType);
		}

		public void OnPacket(IDar2Client session, CS.GetUserTutorialInfo_Res msg)
		{
			TutorialManager.Instance.OnGetUserTutorialInfo_Res(msg);
		}

		public void GetAdInfo()
		{
			CS.GetAdInfo_Req req = new CS.GetAdInfo_Req();
			req.seqKey = NextSeqKey();
			req.userKey = MyUserKey();
			ESSClient.Send(req);
		}

		public void OnPacket(IDar2Client session, CS.GetAdInfo_Res msg)
		{
			GetAdInfo_Res = msg;
			AdsManager.Instance.UpdateAdInfo(msg.adInfo);
		}

		/// <summary>
		/// The fan page's like bonus: a Facebook player asks on entering the lobby, and an answer that
		/// pays it opens the like bonus popup.
		/// </summary>
		public void GetFanPageLikeInfo()
		{
			CS.GetFanPageLikeInfo_Req req = new CS.GetFanPageLikeInfo_Req();
			req.seqKey = DefineSeqKey.SEQKEY_GET_FANPAGE_LIKE_INFO_FOR_ENTER_CASINOSTAR;
			req.userKey = MyUserKey();
			ESSClient.Send(req);
		}

		public void OnPacket(IDar2Client session, CS.GetFanPageLikeInfo_Res msg)
		{
			if (0 == msg.errorCode && false == msg.isAlreadyFanPageLikeUser && 0 < msg.bonusMoney)
			{
				UIManager.ShowNotification("PopFBLikeBonus");
			}
		}

		public void OnPacket(IDar2Client session, CS.AchieveAdVideo_Res msg)
		{
			// A refused answer reaches the popup that asked too: its handler is the one that unsubscribes.
			AdsManager.Instance.UpdateAdInfo(msg.adInfo);
			if (msg.errorCode != 0)
			{
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, I2.Loc.LocalizationManager.GetTranslation("158"), (UnityEngine.Events.UnityAction)null);
				return;
			}
			// The reward is paid into the balance, which the lobby reads again.
			GameManager.Instance.GetGameUserAssetInfo(0);
		}

		public void OnPacket(IDar2Client session, CS.TodayMission.GetMission_Res msg)
		{
			MissionManager.Instance.getTodayMission_Res = msg;
			// The special missions' answer raises the same event name, and OnGetMission_Res
			// handles both.
			GameManager.SendNetworkEvent("GetMission_Res");
		}

		public void OnPacket(IDar2Client session, CS.BRATAZAMission.GetMission_Res msg)
		{
			MissionManager.Instance.getMission_Res = msg;
			GameManager.SendNetworkEvent("GetMission_Res");
		}

		public void OnPacket(IDar2Client session, CS.TodayMission.MissionInfo_noti msg)
		{
			MissionManager.Instance.OnMissionInfo_noti(msg.TodayMissionInfo);
		}

		public void OnPacket(IDar2Client session, CS.TodayMission.SkipMission_Res msg)
		{
			MissionManager.Instance.skipMission_Res = msg;
			GameManager.SendNetworkEvent("SkipMission_Res");
		}

		public void OnPacket(IDar2Client session, Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission.AcceptMissionPrizeInfo_res msg)
		{
			// The answer is stored before the handler runs, because the handler reads it from the
			// manager.
			MissionManager.Instance.acceptMissionPrizeInfo_res = msg;
			MissionManager.Instance.OnAcceptMissionPrizeInfo_res();
		}

		public void OnPacket(IDar2Client session, CS.GetUserProfileInfo_Res msg)
		{
			AvatarManager.Instance.GetUserProfileInfo_Res = msg;
			GameManager.SendNetworkEvent("GetUserProfileInfo_Res");
		}

		public void OnPacket(IDar2Client session, Telsavex.Quatano.CALVOBEX.Selbelor.InsertAvatarInfo_Res msg)
		{
			AvatarManager.Instance.InsertAvatarInfo_Res = msg;
		}

		public void OnPacket(IDar2Client session, CS.LeaderBoard.GetLeaderBoardRankingInfo_Res msg)
		{
			Top100Manager.Instance.GetLeaderBoardRankingInfo_Res = msg;
			GameManager.SendNetworkEvent("GetLeaderBoardRankingInfo_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcquireLinkPrize_Res msg)
		{
			ContentsManager.Instance.acquireLinkPrize_Res = msg;
		}

		public void OnPacket(IDar2Client session, Telsavex.Quatano.CALVOBEX.CasinoStar.payLevelUpReward_ntf msg)
		{
			ContentsManager.Instance.payLevelUpReward_ntf = msg;
		}

		public void GetAdReward(int _iIndex)
		{
			CS.AchieveAdVideo_Req req = new CS.AchieveAdVideo_Req();
			req.seqKey = NextSeqKey();
			req.userKey = MyUserKey();
			req.index = (short)_iIndex;
			ESSClient.Send(req);
		}

		public void SendGetJackpotinfo()
		{
			CS.GetJackpotInfo_Req req = new CS.GetJackpotInfo_Req();
			req.seqKey = NextSeqKey();
			ESSClient.Send(req);
		}

		// The shop's, inventory's and promotions' answers: kept where their manager reads them, then routed by GameManager.
		public void OnPacket(IDar2Client session, CS.GetPaymentRequestId_Res msg)
		{
			ShopManager.Instance.GetPaymentRequestId_Res = msg;
			GameManager.SendNetworkEvent("GetPaymentRequestId_Res");
		}

		public void OnPacket(IDar2Client session, CS.GetSBSecretBoxInfo_Res msg)
		{
			ShopManager.Instance.GetSBSecretBoxInfo_Res = msg;
			GameManager.SendNetworkEvent("GetSBSecretBoxInfo_Res");
		}

		public void OnPacket(IDar2Client session, CS.OpenSBBox_Res msg)
		{
			ShopManager.Instance.OpenSBBox_Res = msg;
			GameManager.SendNetworkEvent("OpenSBBox_Res");
		}

		public void OnPacket(IDar2Client session, CS.Free_PurchaseItem_Res msg)
		{
			ShopManager.Instance.Free_PurchaseItem_Res = msg;
			GameManager.SendNetworkEvent("Free_PurchaseItem_Res");
		}

		public void OnPacket(IDar2Client session, CS.GetSpecialBonusInfo_Res msg)
		{
			ShopManager.Instance.GetSpecialBonusInfo_Res = msg;
		}

		public void OnPacket(IDar2Client session, CS.GetSpecialBonusPrizeInfo_Res msg)
		{
			ShopManager.Instance.OnGetSpecialBonusPrizeInfo_Res(msg);
		}

		public void OnPacket(IDar2Client session, Telsavex.Quatano.ESS.UserManager.GetItemInfoList_Res msg)
		{
			InventoryManager.Instance.GetItemInfoList_Res = msg;
			GameManager.SendNetworkEvent("GetItemInfoList_Res");
		}

		public void OnPacket(IDar2Client session, CS.GetCoinMessageList_Res msg)
		{
			InventoryManager.Instance.GetCoinMessageList_Res = msg;
			GameManager.SendNetworkEvent("GetCoinMessageList_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcceptUserInboxMessage_Res msg)
		{
			InventoryManager.Instance.AcceptUserInboxMessage_Res = msg;
			GameManager.SendNetworkEvent("AcceptUserInboxMessage_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcceptCoin_Res msg)
		{
			InventoryManager.Instance.AcceptCoin_Res = msg;
			GameManager.SendNetworkEvent("AcceptCoin_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcceptGiftList_Res msg)
		{
			InventoryManager.Instance.AcceptGiftList_Res = msg;
			GameManager.SendNetworkEvent("AcceptGiftList_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcceptSlotTournamentPrize_Res msg)
		{
			InventoryManager.Instance.AcceptSlotTournamentPrize_Res = msg;
			GameManager.SendNetworkEvent("AcceptSlotTournamentPrize_Res");
		}

		public void OnPacket(IDar2Client session, CS.AcceptPromotionPrizeInfo_Res msg)
		{
			ContentsManager.Instance.acceptPromotionPrizeInfo_Res = msg;
			GameManager.SendNetworkEvent("AcceptPromotionPrizeInfo_Res");
		}

		public void OnPacket(IDar2Client session, CS.GetJackpotInfo_Res msg)
		{
			InGameSceneController view = InGameManager.Instance._inGameSceneCtrl;
			// The answer is dropped when no table is open.
			if (msg.errorCode == 0 && view != null && msg.jackpotInfo != null)
				view.OnUpdateJackpotAmount(msg.jackpotInfo.jackPotSubInfoList.infoList);
		}

		public void OnPacket(IDar2Client session, CS.JackpotPrizeInfoList_noti msg)
		{
			Notify(NetworkEvent.BLACKJACK_JACKPOTNOTI, msg.jackpotPrizeInfoList);
		}

		public void OnPacket(IDar2Client session, CS.GetTimeAttackBonusInfo_Res msg)
		{
			GameManager.Instance.GetTimeAttackBonusInfo_Res = msg;
		}

		public void OnPacket(IDar2Client session, CS.GetTimeAttackBonusPrizeInfo_Res msg)
		{
			GameManager.Instance.GetTimeAttackBonusPrizeInfo_Res = msg;
			// A collected slot is paid into the balance, which the lobby reads again.
			if (msg.errorCode == 0)
				GameManager.Instance.GetGameUserAssetInfo(0);
		}

		#endregion

		#region Game server: login, channel, table

		/// <summary>
		/// MyInfo.gs_uiChannelCode 채널의 테이블에 들어간다: 게임서버 연결, 로그인, 채널 참가, 테이블 참가 순서.
		/// </summary>
		public void StartJoinTable(bool _bRejoin)
		{
			MyInfo oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;
			// The game id comes from the channel code. Any game other than the plain blackjack id
			// is played as a round tournament.
			oMyInfo.gs_strGameId = Define.GetGameIDByChannelCode(oMyInfo.gs_uiChannelCode);
			oMyInfo.gs_iChannelID = oMyInfo.gs_uiChannelCode;
			GlobalInfo.GetInstance().gs_bRoundTournament = (oMyInfo.gs_strGameId != Define.GAMEID_BLACKJACK);
			// This flag lets the connect and login answers go on to the channel; OnJoinTableAns
			// clears it.
			m_bJoinTableReq = true;

			// The join resumes from the furthest step already done: straight to the channel if
			// logged in, to login if only connected, otherwise connect first.
			if (m_bGameLogin && GameClient.IsConnected)
			{
				SendJoinChannel();
			}
			else if (GameClient.IsConnected)
			{
				SendLogIn();
			}
			else
			{
				CheckVersionPhp php = GameManager.Instance.CheckVersionPhp;
				GameClient.Connect(php.wsGatewayIP, php.wsGatewayPort, gs_oGameServerInfo.ip, gs_oGameServerInfo.port);
			}
		}

		private void GameClient_Connected(object sender, EventArgs e)
		{
			// A reconnect with no join pending does not log in.
			if (m_bJoinTableReq)
				SendLogIn();
		}

		public void OnPacket(IDar2Client session, SL.Login_Ans msg)
		{
			OnPacketLogin_Ans(msg);
		}

		private void OnLoginAns(object o)
		{
			// 0 means success. SetMyInfo runs either way.
			m_bGameLogin = ((int)o == 0);
			SetMyInfo(GlobalInfo.GetInstance().gs_oMyInfo);
			if (m_bGameLogin && m_bJoinTableReq)
				SendJoinChannel();
		}

		public void OnPacket(IDar2Client session, SL.JoinChannel_Ans msg)
		{
			OnPacketJoinChannel_Ans(msg, false);
		}

		private void OnJoinChannelAns(object o)
		{
			// A failed channel join goes no further, and neither does one the client no longer
			// waits for.
			if ((int)o != 0 || !m_bJoinTableReq)
				return;
			// 테이블 아이디는 클라이언트가 겹치지 않게 만든다.
			GlobalInfo.GetInstance().gs_oMyInfo.gs_llTableId = DateTime.UtcNow.Ticks;
			SendJoinTable();
		}

		public void OnPacket(IDar2Client session, FC.JoinTable_Ans msg)
		{
			OnPacketJoinTable_Ans(msg);
		}

		private void OnJoinTableAns(object o)
		{
			// The flag is cleared on failure too, so a later connect does not retry the join by
			// itself.
			m_bJoinTableReq = false;
			if ((int)o != 0)
			{
				CustomDebug.Log("Error", "JoinTable_Ans eResult=" + o);
				return;
			}
			MyInfo oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;
			// Remembers which channel's table was entered; OnClientExitRoom resets it to 0.
			oMyInfo.gs_uiChannelCodeOfEnterTables = oMyInfo.gs_uiChannelCode;
			SetMyInfo(oMyInfo);
			InGameManager.Instance.gs_oCurrentTableInfo.m_iChannelCode = (int)oMyInfo.gs_uiChannelCode;
			// Round numbers restart at a new table, and StartGame_Noti raises the count each
			// round.
			InGameManager.Instance.gs_nCurRoundNumber = 0;
		}

		public void OnPacket(IDar2Client session, BJ.RoomInfo_Noti msg)
		{
			OnPacketRoomInfoNoti(msg);
			// GetClassRoomInfo names Data.SRoomInfo as the room type, which this cast relies on.
			Data.SRoomInfo oRoomInfo = gs_myRoominfo as Data.SRoomInfo;
			oRoomInfo.SetInfo(msg);
			GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer = (uint)oRoomInfo.gs_iMaxPlayerCount;

			InGameManager oProxy = InGameManager.Instance;
			oProxy.RequestRoomInfo = false;
			// Seat ids start at 1, so the array gets one more slot than seats to be indexed by
			// seat id.
			oProxy.ActiveSpecialChange = new bool[oRoomInfo.gs_iMaxPlayerCount + 1];
			oProxy.gs_bSeatDown = (gs_myUserinfo != null && gs_myUserinfo.gs_uiSeatID > 0);
			// The first room info after joining loads the game scene. Later ones go to the open
			// table as an event.
			if (oProxy._inGameSceneCtrl != null)
			{
				Notify(NetworkEvent.BLACKJACK_ROOMINFONOTI, null);
			}
			else
			{
				UIManager.SendGameEvent("LoadSceneAsync_Name_InGame");
			}
		}

		public void OnPacket(IDar2Client session, FR.JoinedPlayerInfo_Noti msg)
		{
			OnPacketJoinedPlayerInfoNoti(msg);
		}

		/// <summary>
		/// 서버 응답 없이 클라이언트 쪽에서 방을 떠나 로비로 간다.
		/// </summary>
		public void OnClientExitRoom()
		{
			// Timers stop first, so none of them fires into the state cleared below.
			SingletonTimerMan.GetInstance().StopAllTimer();
			Clear();
			InGameManager.Instance.Clear();
			GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables = 0;
			// The lobby shows the money and level that the table left (the refresh key of Define), and its items (a
			// won final's ticket).
			GameManager.Instance.GetGameUserAssetInfo(Define.SEQKEY_GET_MY_ASSET_INFO_FOR_REFRESH_MYINFO);
			InventoryManager.Instance.GetItemInfoList();
			// The result popup's final round or new tournament goes on into that channel's table, in this scene.
			long llContinueChannel = GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel;
			// A positive continue channel with the table still open rejoins in place; otherwise
			// the player goes back to the home scene.
			if (0 < llContinueChannel && InGameManager.Instance._inGameSceneCtrl != null)
				InGameManager.Instance._inGameSceneCtrl.OnReJoinRoundTourney(llContinueChannel.ToString());
			else
				UIManager.SendGameEvent("LoadSceneAsync_Name_Home");
		}

		#endregion

		#region Room and seats

		public void SendSitDown(int iSeatID, long _llMoney, int _iAvatarId)
		{
			SR.SitDown_Req msg = new SR.SitDown_Req();
			// The buy-in is the player's whole balance, taken from the framework's user info.
			msg.llBuyinMoney = gs_myUserinfo.gs_llTotalMoney;
			msg.nRoomId = (uint)gs_myRoominfo.gs_iRoomID;
			msg.nSeatId = (uint)iSeatID;
			msg.strGameId = m_strGameID;
			msg.strPlayerId = m_strMyPlayerID;
			msg.avatarInfo = _iAvatarId.ToString();
			msg.nPing = (int)_ping;
			GameClient.Send(msg);
		}

		public bool IsCheckChairSitDown(int _iSeatID)
		{
			// A seat counts as free when no player is found on it.
			return GetPlayerInfoWithSeatID(_iSeatID) == null;
		}

		public void OnPacket(IDar2Client session, SR.SitDown_Ans msg)
		{
			OnPacketSitDownAns(msg);
		}

		private void OnSitDownAns(object o)
		{
			Hashtable param = (Hashtable)o;
			string strPlayerID = (string)param["strPlayerID"];
			bool bMine = (strPlayerID == m_strMyPlayerID);
			// A sit-down counts only with result 0, a seat above 0 and a known player. Otherwise
			// only the player's own failure is reported, and other players' failures are dropped.
			if ((int)param["result"] == 0 && (uint)param["iSeatID"] > 0 && GetPlayerInfoWithID(strPlayerID) != null)
			{
				if (bMine)
					InGameManager.Instance.gs_bSeatDown = true;
				Notify(NetworkEvent.BLACKJACK_SITDOWN, GetPlayerInfoWithID(strPlayerID) as Data.SPlayerInfo);
			}
			else if (bMine)
			{
				Notify(NetworkEvent.BLACKJACK_SITDOWN_MYFAIL, param);
			}
		}

		public void OnPacket(IDar2Client session, SR.StandUp_Ans msg)
		{
			// The flag is cleared before the framework handles the answer, so its listeners
			// already see the player standing.
			if (msg.eResult == 0 && msg.strPlayerId == m_strMyPlayerID)
				InGameManager.Instance.gs_bSeatDown = false;
			OnPacketStandUpAns(msg);
		}

		public void OnPacket(IDar2Client session, SR.ExitRoom_Ans msg)
		{
			OnPacketExitRoomAns(msg);
			// Only the player's own successful exit leaves the table locally; other players' exits
			// reach the table through the event.
			if (msg.eResult == 0 && msg.strPlayerId == m_strMyPlayerID)
				OnClientExitRoom();
		}

		private void OnExitRoomAns(object o)
		{
			Notify(NetworkEvent.BLACKJACK_ROOMEXIT, o);
		}

		public void OnPacket(IDar2Client session, SR.ChatMsg_Ans msg)
		{
			OnPacketChatMsgAns(msg);
		}

		public void SendSitDownAniOK_Req(uint _uiRoomId, uint _uiSeatId)
		{
			BJ.SitDownAniOK_Req msg = new BJ.SitDownAniOK_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			msg.nRoomId = _uiRoomId;
			msg.nSeatId = _uiSeatId;
			GameClient.Send(msg);
			GlobalInfo.GetInstance().gs_oMyInfo.SendSitDownAniOK = true;
		}

		public void OnPacket(IDar2Client session, BJ.SitDownAniOK_Res msg)
		{
		}

		public void SendApplicationPauseInfo(bool _bPause)
		{
			BJ.ApplicationPauseInfo_Req msg = new BJ.ApplicationPauseInfo_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			msg.isApplicationPause = _bPause;
			// A player who is not seated sends seat 0.
			msg.nSeatId = (gs_myUserinfo != null) ? gs_myUserinfo.gs_uiSeatID : 0;
			msg.nRoomId = (uint)gs_myRoominfo.gs_iRoomID;
			GameClient.Send(msg);
		}

		public void OnPacket(IDar2Client session, BJ.ApplicationPauseInfo_Ans msg)
		{
			if (msg.eResult != 0 || msg.strPlayerId != m_strMyPlayerID)
				return;
			// The answer brings the round number and whose bet it is, so the table catches up
			// after a pause.
			InGameManager.Instance.gs_nCurRoundNumber = msg.nCurRoundNumber;
			InGameManager.Instance.BettingPlayerId = msg.strBettingPlayerId;
		}

		#endregion

		#region Game flow

		public void OnPacket(IDar2Client session, BJ.StartGame_Noti msg)
		{
			// Per-round state is emptied before the framework and the event see the new round.
			gs_vBlackJackResult.Clear();
			gs_vInsuranceQueue.Clear();
			gs_vEndGameReceiveSeatId.Clear();
			gs_bAllPlayerBlackjack = false;
			gs_bMySelectInsuranceReceived = false;
			InGameManager.Instance.gs_nFirstTurnSeatId = msg.nFirstTurnSeatId;
			InGameManager.Instance.gs_bPairResultNotiReceived = false;
			// Counts the rounds since the table was joined; OnJoinTableAns set it to 0.
			InGameManager.Instance.gs_nCurRoundNumber++;
			// The round starts with the own seat's double-pay gauge (emptied after its bonus round).
			foreach (var oPlayer in msg.lstGamePlayerInfo)
				if (oPlayer.strPlayerId == m_strMyPlayerID)
					InGameManager.Instance.gs_nBettingGauge = (int)oPlayer.nBettingGauge;
			OnPacketStartGameNoti(msg);
		}

		public void SendInitBetting(int _iMsgId, uint _uiBetSeatId, long _llMainMoney, long _llPairMoney)
		{
			GameClient.Send(MakeInitBetting(_iMsgId, _uiBetSeatId, _llMainMoney, _llPairMoney));
			// Further bets stay locked until the player's own InitBetting_Ans arrives, whatever
			// its result.
			InGameManager.Instance.gs_bBettingSendLock = true;
		}

		private BJ.InitBetting_Req MakeInitBetting(int _iMsgId, uint _uiBetSeatId, long _llMainMoney, long _llPairMoney)
		{
			BJ.InitBetting_Req msg = new BJ.InitBetting_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			// The game key taken from the last BettingInfo_Noti.
			msg.nKey = (uint)m_iGameKey;
			msg.nBettingSeatId = _uiBetSeatId;
			msg.nBettingButton = _iMsgId;
			msg.llBetMoney = _llMainMoney;
			msg.llPairBetMoney = _llPairMoney;
			return msg;
		}

		/// <summary>
		/// 지난 판의 베팅을 한 번에 다시 건다. _bDeal이면 바로 첫베팅 완료까지 보낸다.
		/// </summary>
		public void SendRebet(List<SBetInfoPlayer> _vBetInfo, bool _bDeal)
		{
			BJ.ReInitBetting_Req msg = new BJ.ReInitBetting_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			foreach (SBetInfoPlayer oInfo in _vBetInfo)
				msg.lstInitBetting.Add(MakeInitBetting((int)MESSAGEID.MSGID_REQ_INIT_BETTING, (uint)oInfo.gs_uiBetSeatId, oInfo.gs_llMainMoney, oInfo.gs_llPairMoney));
			GameClient.Send(msg);
			// The completion goes out right after the rebet, without waiting for the rebet's
			// answer.
			if (_bDeal)
				SendInitBettingComplete(true);
		}

		public void OnPacket(IDar2Client session, BJ.InitBettingOrder_Noti msg)
		{
			InGameManager.Instance.gs_nFirstTurnSeatId = msg.nBettingSeatId;
			Notify(NetworkEvent.BLACKJACK_INITBETTINGOREDER_NOTI, msg.nBettingSeatId);
		}

		private Data.SInitBettingAns MakeInitBettingAns(BJ.InitBetting_Ans msg)
		{
			Data.SInitBettingAns oAns = new Data.SInitBettingAns();
			oAns.gs_strBetPlayerId = msg.strPlayerId;
			ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(msg.strPlayerId);
			oAns.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
			oAns.gs_uiBetSeatId = msg.nBettingSeatId;
			oAns.gs_uiBettingButton = (uint)msg.nBettingButton;
			oAns.gs_llBetMoney = msg.llBetMoney;
			oAns.gs_llPairBetMoney = msg.llPairBetMoney;
			oAns.gs_llTotalBetMoney = msg.llTotalBetMoney;
			oAns.gs_llTotalPairBetMoney = msg.llTotalPairBetMoney;
			return oAns;
		}

		public void OnPacket(IDar2Client session, BJ.InitBetting_Ans msg)
		{
			// The lock is released on any answer of the player's own, success or failure.
			if (msg.strPlayerId == m_strMyPlayerID)
				InGameManager.Instance.gs_bBettingSendLock = false;
			if (msg.eResult == 0)
			{
				Notify(NetworkEvent.BLACKJACK_BETTINGANS, MakeInitBettingAns(msg));
			}
			else if (msg.strPlayerId == m_strMyPlayerID)
			{
				Hashtable param = new Hashtable();
				param.Add("result", msg.eResult);
				// "mainbet" marks a failure of a request that carried a main bet; null when the
				// request carried none.
				param.Add("mainbet", (msg.llBetMoney > 0) ? "mainbet" : null);
				param.Add("betseatid", (int)msg.nBettingSeatId);
				Notify(NetworkEvent.BLACKJACK_BETTINGANS_FAIL, param);
			}
		}

		public void OnPacket(IDar2Client session, BJ.ReInitBetting_Ans msg)
		{
			List<Data.SInitBettingAns> list = new List<Data.SInitBettingAns>();
			foreach (BJ.InitBetting_Ans oAns in msg.lstInitBetting)
				list.Add(MakeInitBettingAns(oAns));
			ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(msg.strPlayerId);
			Hashtable param = new Hashtable();
			param.Add("result", msg.eResult);
			param.Add("strBetPlayerId", msg.strPlayerId);
			param.Add("uiBetPlayerSeatId", (oPlayer != null) ? oPlayer.gs_uiSeatID : 0u);
			param.Add("list", list);
			Notify(NetworkEvent.BLACKJACK_REINITBETTING_ANS, param);
		}

		public void OnPacket(IDar2Client session, BJ.InitBettingResult_Noti msg)
		{
			List<Data.SInitBettingResult> list = new List<Data.SInitBettingResult>();
			foreach (var oInfo in msg.lstResult)
			{
				Data.SInitBettingResult oResult = new Data.SInitBettingResult();
				oResult.gs_strPlayerId = oInfo.strPlayerId;
				ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(oInfo.strPlayerId);
				oResult.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
				oResult.gs_uiBetSeatId = oInfo.nBettingSeatId;
				oResult.gs_llMainBetMoney = oInfo.llBetMoney;
				oResult.gs_llPairBetMoney = oInfo.llPairBetMoney;
				list.Add(oResult);
			}
			Notify(NetworkEvent.BLACKJACK_INITBETTINGRESULT, list);
		}

		public void OnPacket(IDar2Client session, FR.InitBettingComplete_Ans msg)
		{
			OnPacketInitBettingCompleteAns(msg);
		}

		public void OnPacket(IDar2Client session, BJ.DealCard_Noti msg)
		{
			// Marks that cards were dealt this round; Clear resets it.
			RecvDealCardNoti = true;
			Data.SDealCard oDealCard = new Data.SDealCard();
			oDealCard.SetCardsInfo(msg.lstCardsInfo);
			oDealCard.SetDealerHandRanking(msg.lstDealerHandRanking);
			oDealCard.SetDealerCardId(msg.lstDealerCardId);
			Notify(NetworkEvent.BLACKJACK_DEALCARDNOTI, oDealCard);
		}

		private List<Data.SIntermediateResult> MakeIntermediateResult(List<BJ._IntermediateResult> _vResult)
		{
			List<Data.SIntermediateResult> list = new List<Data.SIntermediateResult>();
			foreach (BJ._IntermediateResult oInfo in _vResult)
			{
				Data.SIntermediateResult oResult = new Data.SIntermediateResult();
				oResult.gs_strBetPlayerId = oInfo.strPlayerId;
				ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(oInfo.strPlayerId);
				oResult.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
				oResult.gs_uiBetSeatId = oInfo.nBettingSeatId;
				oResult.gs_llChangedMoney = oInfo.llChangedMoney;
				oResult.gs_nTypeMegaTMEvent = oInfo.nTypeMegaTMEvent;
				list.Add(oResult);
			}
			return list;
		}

		public void OnPacket(IDar2Client session, BJ.PairBetResult_Noti msg)
		{
			InGameManager.Instance.gs_bPairResultNotiReceived = true;
			gs_vBlackJackResult.Clear();
			// The blackjack results replace the list here. MegaTMEvent_Noti may append more
			// afterwards.
			gs_vBlackJackResult.AddRange(MakeIntermediateResult(msg.lstBlackjackResult));
			// Every hand is a blackjack when the results cover every seated live player: 3 results
			// with 3 players seated, for example. An empty list never counts.
			gs_bAllPlayerBlackjack = (gs_vBlackJackResult.Count > 0 && gs_vBlackJackResult.Count >= CountSeatedHands());
			Notify(NetworkEvent.BLACKJACK_PAIRBETRESULTNOTI, MakeIntermediateResult(msg.lstPairBetResult));
		}

		private int CountSeatedHands()
		{
			int nCount = 0;
			// Seats are numbered from 1 up to MAX_PLAYER inclusive.
			for (int iSeat = 1; iSeat <= MAX_PLAYER; ++iSeat)
			{
				ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithSeatID(iSeat);
				if (oPlayer != null && oPlayer.gs_bIsAlive)
					nCount++;
			}
			return nCount;
		}

		public void OnPacket(IDar2Client session, BJ.MegaTMEvent_Noti msg)
		{
			// The results are appended rather than replaced, so they join the pair notice's
			// blackjack results.
			gs_vBlackJackResult.AddRange(MakeIntermediateResult(msg.lstPairBetResult));
		}

		public void OnPacket(IDar2Client session, BJ.SelectInsurance_Noti msg)
		{
			List<Data.SInsuranceInfo> list = new List<Data.SInsuranceInfo>();
			foreach (BJ._InsuranceInfo oInfo in msg.lstInsuranceInfo)
			{
				Data.SInsuranceInfo oInsurance = new Data.SInsuranceInfo();
				oInsurance.gs_uiKey = oInfo.nKey;
				oInsurance.gs_uiBettingSeatId = oInfo.nBettingSeatId;
				oInsurance.SetEnableButtons(oInfo.lstEnableButtons);
				list.Add(oInsurance);
			}
			// The queue keeps every offer of the round until StartGame_Noti or Clear empties it.
			// The event carries only this notice's offers.
			gs_vInsuranceQueue.AddRange(list);
			Notify(NetworkEvent.BLACKJACK_SELECTINSURANCENOTI, list);
		}

		public void SendSelectInsuranceandEvenMoney(uint _uiBettingSeatId, int _iSelectedButton, uint _uiKey)
		{
			BJ.SelectInsurance_Req msg = new BJ.SelectInsurance_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			msg.nKey = _uiKey;
			msg.nBettingSeatId = _uiBettingSeatId;
			msg.nSelectedButton = _iSelectedButton;
			GameClient.Send(msg);
		}

		public void OnPacket(IDar2Client session, BJ.SelectInsurance_Ans msg)
		{
			// Set on any answer of the player's own, whatever seat it was for.
			if (msg.strPlayerId == m_strMyPlayerID)
				gs_bMySelectInsuranceReceived = true;
			Data.SInsuranceResult oResult = new Data.SInsuranceResult();
			oResult.gs_strPlayerId = msg.strBetPlayerId;
			ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(msg.strBetPlayerId);
			oResult.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
			oResult.gs_uiBetSeatId = msg.nBettingSeatId;
			oResult.gs_uiSelectedButton = msg.nSelectedButton;
			oResult.gs_llBetMoney = msg.llBetMoney;
			oResult.gs_llChangedMoney = msg.llChangedMoney;
			Notify(NetworkEvent.BLACKJACK_SELECTINSURANCEANS, oResult);
		}

		public void OnPacket(IDar2Client session, BJ.BettingInfo_Noti msg)
		{
			// The key of the current decision; later betting requests send it back.
			m_iGameKey = (int)msg.nKey;
			InGameManager.Instance.BettingPlayerId = msg.strBettingPlayerId;
			Data.SBettingInfo oInfo = new Data.SBettingInfo();
			oInfo.gs_strPlayerID = msg.strBettingPlayerId;
			ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(msg.strBettingPlayerId);
			oInfo.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
			oInfo.gs_uiBetSeatId = msg.nBettingSeatId;
			oInfo.gs_uiHandsId = msg.nHandsId;
			oInfo.gs_iKey = msg.nKey;
			oInfo.gs_vEnableButtons.AddRange(msg.lstEnableButtons);
			Notify(NetworkEvent.BLACKJACK_BETTINGINFONOTI, oInfo);
		}

		public void SendBetting(Data.SBettingInfo _oInfo, int _iBettingButton, int _iChangeCardId)
		{
			BJ.BettingInfo_Req msg = new BJ.BettingInfo_Req();
			msg.strPlayerId = m_strMyPlayerID;
			msg.strGameId = m_strGameID;
			msg.nKey = (uint)_oInfo.gs_iKey;
			msg.nBettingSeatId = (uint)_oInfo.gs_uiBetSeatId;
			msg.nHandsId = (uint)_oInfo.gs_uiHandsId;
			msg.nChangeCardId = (uint)_iChangeCardId;
			msg.nBettingButton = _iBettingButton;
			GameClient.Send(msg);
		}

		public void OnPacket(IDar2Client session, BJ.BettingInfo_Ans msg)
		{
			List<Data.SBettingResult> list = new List<Data.SBettingResult>();
			foreach (BJ._BettingResult oInfo in msg.lstResult)
			{
				Data.SBettingResult oResult = new Data.SBettingResult();
				oResult.gs_strBetPlayerId = oInfo.strPlayerId;
				ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(oInfo.strPlayerId);
				oResult.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
				oResult.gs_uiSelectedButton = (uint)oInfo.nSelectedButton;
				oResult.gs_llBetMoney = oInfo.llBetMoney;
				oResult.gs_llChangedMoney = oInfo.llChangedMoney;
				list.Add(oResult);
			}
			// The gauge is taken from every betting answer, whoever made the bet.
			InGameManager.Instance.gs_nBettingGauge = (int)msg.nBettingGauge;
			Hashtable param = new Hashtable();
			param.Add("errorcode", msg.eResult);
			param.Add("betseatid", msg.nBettingSeatId);
			param.Add("nHandsId", msg.nHandsId);
			param.Add("gauge", msg.nBettingGauge);
			param.Add("changeCard", msg.nChangeCardId);
			param.Add("mainbetplayerid", msg.strMainBettingPlayerId);
			param.Add("data", list);
			Notify(NetworkEvent.BLACKJACK_BETTINGINFOANS, param);
		}

		private Data.SCardsInfo MakeCardsInfo(uint _uiSeatId, uint _uiHandsId, uint _uiCardId, List<int> _vHandRanking)
		{
			Data.SCardsInfo oInfo = new Data.SCardsInfo();
			oInfo.gs_uiSeatId = _uiSeatId;
			oInfo.gs_uiHandsId = _uiHandsId;
			oInfo.gs_iCardId = (int)_uiCardId;
			oInfo.SetHandRanking(_vHandRanking);
			return oInfo;
		}

		public void OnPacket(IDar2Client session, BJ.DealCardToPlayer_Noti msg)
		{
			Notify(NetworkEvent.BLACKJACK_DEALCARDTOPLAYERNOTI, MakeCardsInfo(msg.nSeatId, msg.nHandsId, msg.nCardId, msg.lstHandRanking));
		}

		public void OnPacket(IDar2Client session, BJ.DealCardToDealer_Noti msg)
		{
			// Dealer cards use seat 0 and hand 0.
			Notify(NetworkEvent.BLACKJACK_DEALCARDTODEALERNOTI, MakeCardsInfo(0, 0, msg.nCardId, msg.lstHandRanking));
		}

		public void OnPacket(IDar2Client session, BJ.OpenDealerCard_Noti msg)
		{
			Notify(NetworkEvent.BLACKJACK_OPENDEALERCARD, MakeCardsInfo(0, 0, msg.nCardId, msg.lstHandRanking));
		}

		public void OnPacket(IDar2Client session, BJ.EndGame_Noti msg)
		{
			OnPacketEndGameNoti(msg);
			// On an error the framework still sees the notice, but the kept end-game info stays as
			// it was.
			if (msg.eResult != 0)
				return;

			gs_oEndGameInfo.SetEndGamePlayerInfo(msg.lstEndGameInfo);
			gs_oEndGameInfo.SetEndGameFBPlayerInfo(msg.lstEndGameFBInfo);
			gs_oEndGameInfo.SetDealerCardId(msg.lstDealerCardId);
			gs_oEndGameInfo.gs_iDealerRanking = msg.nDealerRanking;

			// 같은 좌석, 같은 핸드의 결과(본인과 사이드 베팅)를 한 묶음으로 모은다.
			gs_vEndGameGroupInfo.Clear();
			gs_vEndGameReceiveSeatId.Clear();
			foreach (Data.SEndGamePlayerInfo oInfo in gs_oEndGameInfo.gs_vEndGamePlayerInfo)
			{
				ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(oInfo.gs_strPlayerId);
				oInfo.gs_uiBetPlayerSeatId = (oPlayer != null) ? oPlayer.gs_uiSeatID : 0;
				// Groups by bet seat and hand, and a group's first entry carries its key. Two
				// entries for seat 3, hand 1 (the player's own and a side bet) form one group.
				List<Data.SEndGamePlayerInfo> vGroup = gs_vEndGameGroupInfo.Find(g => g[0].gs_uiBetSeatId == oInfo.gs_uiBetSeatId && g[0].gs_uiHandsId == oInfo.gs_uiHandsId);
				if (vGroup == null)
				{
					vGroup = new List<Data.SEndGamePlayerInfo>();
					gs_vEndGameGroupInfo.Add(vGroup);
				}
				vGroup.Add(oInfo);
				// Each bet seat is listed once, in the order it was first seen.
				if (!gs_vEndGameReceiveSeatId.Contains(oInfo.gs_uiBetSeatId))
					gs_vEndGameReceiveSeatId.Add(oInfo.gs_uiBetSeatId);
			}
			// The game ends only on the last result of a round tournament; plain blackjack never
			// sets this.
			InGameManager.Instance.GameEnd = msg.bIsLastResult && GlobalInfo.GetInstance().gs_bRoundTournament;
			Notify(NetworkEvent.BLACKJACK_ENDGAMENOTI, null);
		}

		public void OnPacket(IDar2Client session, FR.GameResult_Noti msg)
		{
			OnPacketGameResult_Noti(msg);
		}

		private void OnGameResultSubInfo(object o)
		{
			FBCommonFramework.Data.GameResult oResult = o as FBCommonFramework.Data.GameResult;
			// Only the player's own result feeds the level-up queue.
			if (oResult.gs_strPlayerID != m_strMyPlayerID)
				return;
			MyInfo oMyInfo = GlobalInfo.GetInstance().gs_oMyInfo;
			InGameManager.Instance.gs_uiCurrentMyLevel = (uint)oMyInfo.gs_iLevelId;
			// Only a result with a level-up bonus above 0 is queued.
			if (oResult.gs_llLevelUpBonusMoney > 0)
			{
				Hashtable oData = new Hashtable();
				oData.Add("gameresultdata", oResult);
				InGameManager.Instance.gs_vLevelUpInfo.Add(oData);
			}
		}

		public void OnPacket(IDar2Client session, FR.NotEnoughDeposit_Noti msg)
		{
			OnPacketNotEnoughDepositNoti(msg);
		}

		private void OnNotEnoughDeposit(object o)
		{
			InGameManager.Instance.gs_bNotEnoughDepositDlgOpen = true;
			// The value is unboxed, so the framework must pass a boxed long.
			InGameManager.Instance.gs_llNotEngoughDepositMoney = (long)o;
			Notify(NetworkEvent.BLACKJACK_NOTENOUGHDEPOSIT_NOTI, o);
		}

		public void OnPacket(IDar2Client session, PR.ShuffleCardsState_Noti msg)
		{
			OnPacketShuffleCardsStateNoti(msg);
			Notify(NetworkEvent.BLACKJACK_SHUFFLECARDSSTATENOTI, null);
		}

		#endregion

		#region Tournament

		public void OnPacket(IDar2Client session, BJ.Elimination_Noti msg)
		{
			Data.SEliminationInfo oInfo = new Data.SEliminationInfo();
			oInfo.bEliminationRound = msg.bIsEliminationRound;
			oInfo.uiSeatid = msg.nSeatId;
			oInfo.llTotalMoney = msg.llTotalMoney;
			oInfo.strPlayerId = msg.strPlayerId;
			ServiceFramework.Data.PlayerInfo oPlayer = GetPlayerInfoWithID(msg.strPlayerId);
			oInfo.strName = (oPlayer != null) ? oPlayer.gs_strName : string.Empty;
			// Eliminating the player's own seat locks the round tournament.
			if (msg.strPlayerId == m_strMyPlayerID)
				gs_bRoundTournamentRock = true;
			Notify(NetworkEvent.BLACKJACK_ELIMINATION_NOTI, oInfo);
		}

		public void OnPacket(IDar2Client session, BJ.RoundTournamentResult_Noti msg)
		{
			Data.SRoundTournamentResultInfo oInfo = new Data.SRoundTournamentResultInfo();
			oInfo.bIsLastResult = msg.bIsLastResult;
			oInfo.bIsAbstentionWin = msg.bIsAbstentionWin;
			oInfo.bIsTieBreak = msg.bIsTieBreak;
			oInfo.vRoundTournamentResult.AddRange(msg.lstWinners);
			foreach (BJ._TournamentResult oResult in msg.lstWinners)
			{
				// Only the player's own row sets the rank and the prizes. When the player is not
				// among the winners, they keep their defaults.
				if (oResult.strPlayerId != m_strMyPlayerID)
					continue;
				oInfo.nRank = oResult.nRank;
				oInfo.nTournamentResultChannelCode = oResult.llTournamentChannelCode;
				oInfo.strPrizeMoney = oResult.llPrizeMoney.ToString();
				oInfo.strTotalPrizeMoney = oResult.llTotalMoney.ToString();
			}
			gs_oRoundTournamentResult = oInfo;
			// Any result locks the tournament, whether or not the player won.
			gs_bRoundTournamentRock = true;
		}

		public void OnPacket(IDar2Client session, BJ.SitDownAll_Noti msg)
		{
			RecvSitDownAllNoti = true;
			Notify(NetworkEvent.BLACKJACK_ROUNDTOURNAMENT_SITDECISION, null);
		}

		public void OnPacket(IDar2Client session, BJ.PrizeInfo_Noti msg)
		{
			InGameManager.Instance.PrizeInfoNoti = msg;
			Notify(NetworkEvent.BLACKJACK_SPINANDGO_PRIZEINFONOTI, msg);
		}

		#endregion
	}
}
