using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano.Blackjack.Room;

namespace BRATAZA
{
	/// <summary>
	/// 인게임 프록시(BLACKJACK_PROXY): 게임 상태를 들고, 네트워크 알림을 큐에 넣어 하나씩 InGameSceneController에 전달한다.
	/// </summary>
	public class InGameManager : Model.BaseModel
	{
		/// <summary>
		/// 애니메이션이 끝나 CallQueue가 오기를 기다리는 명령의 최대 대기 시간(초).
		/// </summary>
		public const float QUEUE_IGNORE_TIME = 10f;

		/// <summary>
		/// The table now played; it holds only the channel code.
		/// </summary>
		public class CurrentTableInfo
		{
			public int m_iChannelCode;
		}

		private static InGameManager s_oInstance = null;

		public static InGameManager Instance
		{
			get
			{
				// Made on first access on its own GameObject that survives scene loads, so the
				// queue lasts into the game scene. The first access must be on the main thread,
				// since it creates a GameObject.
				if (s_oInstance == null)
				{
					GameObject go = new GameObject("InGameManager");
					DontDestroyOnLoad(go);
					s_oInstance = go.AddComponent<InGameManager>();
				}
				return s_oInstance;
			}
		}

		public InGameSceneController _inGameSceneCtrl = null;

		public uint gs_uiGameState;
		public uint gs_nFirstTurnSeatId;
		public uint gs_nCurRoundNumber;
		public int gs_nBettingGauge;
		public int gs_uiDirectSeatId;
		public bool gs_bTutorialMode;
		public int gs_iLoosePlayerCount;
		public bool gs_bChangeTableInfo;
		public bool gs_bVoicePlayerLock;
		public bool gs_bSeatDown;
		public ArrayList gs_vLevelUpInfo = new ArrayList();
		public bool gs_bBettingSendLock;
		public bool gs_bNotEnoughDepositDlgOpen;
		public long gs_llNotEngoughDepositMoney;
		public bool gs_bPairResultNotiReceived;
		public uint gs_uiCurrentMyLevel;
		public CurrentTableInfo gs_oCurrentTableInfo = new CurrentTableInfo();

		public bool AppPause;
		public bool GameEnd;
		public bool RequestRoomInfo;
		public string BettingPlayerId = string.Empty;
		public bool[] ActiveSpecialChange = null;
		public PrizeInfo_Noti PrizeInfoNoti = null;

		private Dictionary<string, CommonData.ScoreData> m_mapScoreData = new Dictionary<string, CommonData.ScoreData>();

		private void Update()
		{
			// The queue moves only while this component is enabled and its object active.
			UpdateQueue();
		}

		public void LoadSceneController()
		{
			GameObject inGameSceneController = GameObject.Find("InGameSceneController");
			// When the scene has no InGameSceneController, the earlier reference is kept.
			if (inGameSceneController != null)
				_inGameSceneCtrl = inGameSceneController.GetComponent<InGameSceneController>();
		}

		public override void Clear()
		{
			// base.Clear runs first, then the queue is emptied so no notification of the old table
			// reaches the next one.
			base.Clear();
			ClearQueue();
			// gs_bTutorialMode, gs_bVoicePlayerLock, gs_uiCurrentMyLevel and gs_oCurrentTableInfo
			// are kept across Clear.
			gs_uiGameState = 0;
			gs_nFirstTurnSeatId = 0;
			gs_nCurRoundNumber = 0;
			gs_nBettingGauge = 0;
			gs_uiDirectSeatId = 0;
			gs_iLoosePlayerCount = 0;
			gs_bChangeTableInfo = false;
			gs_bSeatDown = false;
			gs_vLevelUpInfo.Clear();
			gs_bBettingSendLock = false;
			gs_bNotEnoughDepositDlgOpen = false;
			gs_llNotEngoughDepositMoney = 0;
			gs_bPairResultNotiReceived = false;
			AppPause = false;
			GameEnd = false;
			RequestRoomInfo = false;
			BettingPlayerId = string.Empty;
			ActiveSpecialChange = null;
			PrizeInfoNoti = null;
			m_mapScoreData.Clear();
		}

		/// <summary>
		/// 테이블의 모든 유저 정보를 모델 기준으로 갱신한다: 로컬 보유 머니를 모델 값으로 맞춘다.
		/// </summary>
		public void AllUsersOfGameUpdate()
		{
			ServiceFramework.Data.PlayerInfo oMyPlayer = NetworkManager.Instance.GetPlayerInfoWithID(GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID);
			// Only the local player's money is updated, and nothing changes when that player is
			// not at the table.
			if (oMyPlayer != null)
				GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney = oMyPlayer.gs_llTotalMoney;
		}

		/// <summary>
		/// 아직 화면에 반영하지 않은 로컬 플레이어의 레벨업 보너스 머니(합계).
		/// </summary>
		public long GetDontApplyLevelUpMoney()
		{
			long llMoney = 0;
			string strMyPlayerID = GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID;
			// Entries that are not Hashtables, or have no GameResult under "gameresultdata", are
			// skipped, as are other players' bonuses. Two entries of 500 for this player give
			// 1000.
			for (int i = 0; i < gs_vLevelUpInfo.Count; ++i)
			{
				Hashtable oData = gs_vLevelUpInfo[i] as Hashtable;
				FBCommonFramework.Data.GameResult oGameResult = (oData == null) ? null : oData["gameresultdata"] as FBCommonFramework.Data.GameResult;
				if (oGameResult != null && oGameResult.gs_strPlayerID == strMyPlayerID)
					llMoney += oGameResult.gs_llLevelUpBonusMoney;
			}
			return llMoney;
		}

		public CommonData.ScoreData GetPlayerScoreInfo(string strName)
		{
			// A null name gives null. An unknown name gets a new zero record, which later calls
			// return.
			if (strName == null)
				return null;
			CommonData.ScoreData oScore;
			if (!m_mapScoreData.TryGetValue(strName, out oScore))
			{
				oScore = new CommonData.ScoreData();
				m_mapScoreData.Add(strName, oScore);
			}
			return oScore;
		}

		/// <summary>
		/// 알림을 큐에 넣는다. 큐가 순서대로 InGameSceneController의 해당 메서드를 부른다.
		/// </summary>
		public void SendNotification(string strName, object oBody, string strType)
		{
			// The name is captured so HandleNotification knows which handler to call. Waiting
			// names pass QUEUE_IGNORE_TIME (10 s), all others 0.
			AddQueue(strName, delegate (object o) { HandleNotification(strName, o); }, oBody, IsWaitNotification(strName) ? QUEUE_IGNORE_TIME : 0f);
		}

		/// <summary>
		/// 애니메이션 끝에 CallQueue를 부르는 알림들.
		/// </summary>
		private bool IsWaitNotification(string strName)
		{
			// A name added here must have its handler call CallQueue when its animation ends, or
			// the queue waits out QUEUE_IGNORE_TIME.
			return strName == NetworkEvent.BLACKJACK_DEALCARDNOTI
				|| strName == NetworkEvent.BLACKJACK_PAIRBETRESULTNOTI
				|| strName == NetworkEvent.BLACKJACK_SELECTINSURANCENOTI
				|| strName == NetworkEvent.BLACKJACK_SELECTINSURANCEANS
				|| strName == NetworkEvent.BLACKJACK_OPENDEALERCARD
				|| strName == NetworkEvent.BLACKJACK_BETTINGINFOANS
				|| strName == NetworkEvent.BLACKJACK_DEALCARDTOPLAYERNOTI
				|| strName == NetworkEvent.BLACKJACK_DEALCARDTODEALERNOTI
				|| strName == NetworkEvent.BLACKJACK_ENDGAMENOTI
				|| strName == NetworkEvent.BLACKJACK_STANDUP
				|| strName == NetworkEvent.BLACKJACK_JACKPOTNOTI;
		}

		private void HandleNotification(string strName, object oBody)
		{
			InGameSceneController view = _inGameSceneCtrl;
			if (view == null)
			{
				// Without a view the entry is released at once with CallQueue, so waiting names do
				// not hold up the queue.
				CustomDebug.Log("Queue", "no InGameSceneController for " + strName);
				CallQueue(strName);
				return;
			}

			// Only the first matching name runs, and an unlisted name is dropped without a call.
			// The (uint) and (long) casts throw on a body of another type, while the as casts give
			// null. ENDGAMENOTI runs MissionProcess before GameEnd. ROUNDTOURNAMENTRESULT_NOTI
			// calls nothing while NetworkManager holds no result.
			if (strName == NetworkEvent.BLACKJACK_ROOMINFONOTI) view.Init();
			else if (strName == NetworkEvent.BLACKJACK_SITDOWN) view.SitDownProcess(oBody as Data.SPlayerInfo);
			else if (strName == NetworkEvent.BLACKJACK_SITDOWN_MYFAIL) view.SitDownFail();
			else if (strName == NetworkEvent.BLACKJACK_STANDUP) view.StandUpProcess(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_ROOMEXIT) view.ExitRoom(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_USERCHAT) view.UserChat(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_STARTGAMENOTI) view.StartGameNoti();
			else if (strName == NetworkEvent.BLACKJACK_INITBETTINGOREDER_NOTI) view.OnInitBettingNoti((uint)oBody);
			else if (strName == NetworkEvent.BLACKJACK_BETTINGANS) view.BettingAns(oBody as Data.SInitBettingAns);
			else if (strName == NetworkEvent.BLACKJACK_BETTINGANS_FAIL) view.BettingAnsFail(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_REINITBETTING_ANS) view.ReBetting(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_INITBETTINGCOMPLETE_ANS) view.Initbettingcomplete_Ans(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_INITBETTINGRESULT) view.InitbettingResult(oBody as List<Data.SInitBettingResult>);
			else if (strName == NetworkEvent.BLACKJACK_DEALCARDNOTI) view.DealCardNoti(oBody as Data.SDealCard);
			else if (strName == NetworkEvent.BLACKJACK_PAIRBETRESULTNOTI) view.PairBetResult(oBody as List<Data.SIntermediateResult>);
			else if (strName == NetworkEvent.BLACKJACK_SELECTINSURANCENOTI) view.InsuranceNoti(oBody as List<Data.SInsuranceInfo>);
			else if (strName == NetworkEvent.BLACKJACK_SELECTINSURANCEANS) view.SelectInsuranceAns(oBody as Data.SInsuranceResult);
			else if (strName == NetworkEvent.BLACKJACK_BETTINGINFONOTI) view.BettingInfoNoti(oBody as Data.SBettingInfo);
			else if (strName == NetworkEvent.BLACKJACK_BETTINGINFOANS) view.BettingInfoAns(oBody as Hashtable);
			else if (strName == NetworkEvent.BLACKJACK_DEALCARDTOPLAYERNOTI) view.DealcardToPlayerNoti(oBody as Data.SCardsInfo);
			else if (strName == NetworkEvent.BLACKJACK_DEALCARDTODEALERNOTI) view.DealCardToDealerNoti(oBody);
			else if (strName == NetworkEvent.BLACKJACK_OPENDEALERCARD) view.OpenDealerCard(oBody as Data.SCardsInfo);
			else if (strName == NetworkEvent.BLACKJACK_GAMERESULTNOTI) view.GameResultNoti(oBody as ArrayList);
			else if (strName == NetworkEvent.BLACKJACK_ENDGAMENOTI) { view.MissionProcess(); view.GameEnd(); }
			else if (strName == NetworkEvent.BLACKJACK_NOTENOUGHDEPOSIT_NOTI) view.NotEnoughDeposit_Noti((long)oBody);
			else if (strName == NetworkEvent.BLACKJACK_ELIMINATION_NOTI) view.SetEliminationInfo(oBody as Data.SEliminationInfo);
			else if (strName == NetworkEvent.BLACKJACK_ROUNDTOURNAMENT_SITDECISION) view.OnRoundTournamentSitDownDecision();
			else if (strName == NetworkEvent.BLACKJACK_ROUNDTOURNAMENTRESULT_NOTI && NetworkManager.Instance.gs_oRoundTournamentResult != null) view.OnRoundTournamentResult(NetworkManager.Instance.gs_oRoundTournamentResult);
			else if (strName == NetworkEvent.BLACKJACK_JACKPOTNOTI) view.ShowWinJackpot(oBody as Telsavex.Quatano.CALVOBEX.CasinoStar.JackpotPrizeInfoList);
			else if (strName == NetworkEvent.BLACKJACK_SPINANDGO_PRIZEINFONOTI) view.SpinAndGoPrizeInfoNoti();
			else if (strName == NetworkEvent.BLACKJACK_SHUFFLECARDSSTATENOTI) view.ShuffleCardStateNoti();
			else if (strName == NetworkEvent.BLACKJACK_TABLECLEAR) view.TableClear();
		}
	}
}
