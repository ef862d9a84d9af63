/*
 * Runs the blackjack table scene in Unity. Awake and Start bind the three seat views, the dealer
 * and a set of animation helpers. Init and FirstRoomSet rebuild the table from the server's room
 * snapshot whenever the player enters or comes back from the background. After that, network
 * handlers update seats, chips, bet buttons and popups as notifications arrive: game start,
 * betting answers, dealt cards, results, stand-ups and eliminations. Shared state lives in the
 * InGameManager and NetworkManager singletons, cached as BLACKJACK_PROXY and BLACKJACK_MODEL, and
 * in GlobalInfo, and many handlers finish with InGameManager.Instance.CallQueue so the next queued
 * event can run. Seat ids are 1-based: seat N is m_vGamePlayerUI[N - 1].
 */
using DG.Tweening;
using DoozyUI;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using FBCommonFramework.Data;
using I2.Loc;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// <para> Inner Game Scene Controller </para>
/// <para>
/// 인게임 씬 컨트롤러
/// </para>
/// </summary>
namespace BRATAZA
{
	/// <summary>
	/// Scene-level controller MonoBehaviour. It expects a child object named "TouchAction" and
	/// inspector references for Player1 to Player3, the table UI, the bet buttons, the dealer and
	/// the other serialized fields declared at the bottom of the class.
	/// </summary>
	public class InGameSceneController : MonoBehaviour
	{
		/// <summary>
		/// Cached in Awake. Game-flow state such as gs_uiGameState, AppPause, GameEnd and the round
		/// number is read and written through this object throughout the class.
		/// </summary>
		private InGameManager BLACKJACK_PROXY = null;
		/// <summary>
		/// Cached in Awake. Holds the server-side view (my user info, room info, players, result
		/// lists) and sends every request, such as sit down, betting and ready.
		/// </summary>
		private NetworkManager BLACKJACK_MODEL = null;
		/// <summary>
		/// Room snapshot captured by FirstRoomSet from BLACKJACK_MODEL.gs_myRoominfo. Init,
		/// SetPlayers, SetDealer, SetHands and HandsToSplitCount all read it, so FirstRoomSet has
		/// to run before any of them.
		/// </summary>
		private Data.SRoomInfo m_oRoomInfo = null;
		/// <summary>
		/// Overlay switched by SetActiveTouchAction. BettingInfoProcess turns it on when the turn
		/// is mine, and HideMyTurnEffect and ShowSpecialChangeDlg turn it off.
		/// </summary>
		private GameObject touchAction;
		/// <summary>
		/// Start replaces this with the AudioSource on this GameObject and passes it to
		/// SoundManager.PlayBgm, so whatever the inspector holds is overwritten.
		/// </summary>
		public AudioSource _ingameBgm;

		#region Awake & Start

		/// <summary>
		/// Runs before Start. It caches the singletons, registers with both managers, fills the
		/// sprite dictionaries, builds the seat list, and sets up the dealer, the jackpot gauge and
		/// the tutorial.
		/// </summary>
		private void Awake()
		{
			BLACKJACK_PROXY = InGameManager.Instance;
			BLACKJACK_MODEL = NetworkManager.Instance;

			// The TouchAction child is looked up by name only when no reference was serialized. If
			// the child does not exist, Find returns null and the .gameObject access throws.
			if (null == touchAction)
			{
				touchAction = transform.Find("TouchAction").gameObject;
			}

			BLACKJACK_PROXY.LoadSceneController();
			QuickEngine.Common.Singleton<GameManager>.Instance.LoadSceneController();

			// Dictionary.Add throws ArgumentException on a repeated name, so every entry in
			// imgChipButton and in imgSmallChip needs a distinct name.
			makeTextureDic();

			// make UIE_Player List
			m_vGamePlayerUI.Add(Player1.GetComponent<UIE_Player>());
			// The list order fixes the seat mapping: index 0 is seat 1, index 1 is seat 2, index 2
			// is seat 3. Every seatId - 1 lookup in this class relies on this order.
			m_vGamePlayerUI.Add(Player2.GetComponent<UIE_Player>());
			m_vGamePlayerUI.Add(Player3.GetComponent<UIE_Player>());

			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				// Seat positions passed to Init are 1-based, matching the server's seat ids.
				int uiPos = i + 1;
				m_vGamePlayerUI[i].Init(uiPos, true);
			}

			// The dealer keeps a reference to this controller.
			m_oGameDealer.Init(this);

            //2017-12-29 잭팟 게이지 초기화
            if (null != jackpot)
            {
                // The jackpot gauge is hidden only for entered-table channel code 100.
                // OnUpdateJackpotAmount ignores that same channel.
                jackpot.gameObject.SetActive((100 == GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables) ? false : true);
            }

            // 튜토리얼
            if (PlayerPrefs.GetString("TUTORIAL_STATE").Equals("START"))
            {
                // In tutorial mode the master canvas is hidden and a tutorial prefab is spawned
                // and bound to the main camera. Start then deactivates this GameObject, so Init
                // never runs for a tutorial session.
                masterCanvas.SetActive(false);
                GameObject tutorial = (GameObject)(Instantiate(tutorialPrefab));
                tutorial.GetComponent<Canvas>().worldCamera = Camera.main;
            }
        }

        /// <summary>
        /// Start runs after every Awake. The animation helpers are built here, before Init, because
        /// FirstRoomSet and TableClear use them (for example, SetDealer writes
        /// m_oDealCardAni.gs_iDealerCardFirstIndex).
        /// </summary>
        private void Start()
		{
            // gs_iMyState across this class: 3 while the scene starts, 2 once seated
            // (FirstRoomSet, SitDownProcess), 1 after my own stand-up or elimination, 0 on
            // destroy. OnClickBack compares it with 2.
            GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 3;
			m_oGameUIPos.Init(this);
			m_oBackUI.Init(this);


			//
			m_oBettingAni = new CChipsBettingAni(this);
			m_oDealCardAni = new CDealCardAni(this);
			m_oEndGameAni = new CEndGameAni(this);
			m_oBustAni = new CBustAni(this);
			m_oPairResultAni = new CPairResultAni(this);

			m_oInsuaranceAni = new CInsuranceAni(this);
			m_oEvenMoneyAni = new CEvenMoneyAni(this);
			InsuaranceManager.Instance.Init(this);

			m_oSplitChangeAni = new CHandsChangeAni(this);
			m_oDoubleDownAni = new CDoubleDownAni(this);

			m_oSurrenderAni = new CSurrenderAni(this);
			m_oSplitAni = new CSplitAni(this);
			m_oBlackjackAni = new CBlackjackAni(this);

			m_oRoundtourStartTypeAni = new CRoundTournamentStartAni(this);

            // Same PlayerPrefs key and value that Awake checks. In tutorial mode the object is
            // switched off and the hands, background music and Init are all skipped.
            if (PlayerPrefs.GetString("TUTORIAL_STATE").Equals("START"))
            {
                gameObject.SetActive(false);
            }
            else
            {
                foreach (var player in m_vGamePlayerUI)
                {
                    // Seat hands are prepared before Init, because FirstRoomSet adds cards and
                    // chips to them.
                    player.SetPlayerHand();
                }

                _ingameBgm = GetComponent<AudioSource>();
                SoundManager.Instance.PlayBgm(_ingameBgm);

                Init();
            }

        }

        #endregion Awake & Start

        /// <summary>
        /// Resets my state to 0 and clears the GameManager back-reference, so nothing calls into a
        /// destroyed controller.
        /// </summary>
        private void OnDestroy()
        {
            GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 0;
            if (null != QuickEngine.Common.Singleton<GameManager>.Instance)
            {

                QuickEngine.Common.Singleton<GameManager>.Instance._inGameSceceController = null;
            }
        }

        private void SetAppPause()
		{
			BLACKJACK_PROXY.AppPause = true;
			GetMyPlayerUI().CancelEndCall();
		}

		/// <summary>
		/// Unity calls this on background and foreground changes. It does nothing when logged out,
		/// during a purchase, or during a feed share; otherwise it pauses or resumes the table and
		/// always reports the new state to the server.
		/// </summary>
		private void OnApplicationPause(bool pause)
		{
			if (NetworkManager.Instance.IsLogin() == false)
			{
				return;
			}

			if (ShopManager.Instance.Purchasing == true)
			{
				return;
			}

			// A feed share also triggers this callback. The flag is cleared on the return to the
			// foreground, and neither direction runs the pause logic.
			if (SharePost.Instance.PublishFeed == true)
			{
				if (!pause)
				{
					SharePost.Instance.PublishFeed = false;
				}

				return;
			}

			// 이곳이 최초 분기점
			// 아래에서 나머지 분기 탐색
			if (pause) // active out
			{
				// AppPause is set before Pause runs. Init, SetPlayers and FirstRoomSet later read
				// it to choose the resume paths, and Init clears it at its end.
				BLACKJACK_PROXY.AppPause = true;
				Pause();
			}
			else // active in
			{
				Resume();
			}

			// Sent for both directions. Init also sends false when it asks for a room reload.
			NetworkManager.Instance.SendApplicationPauseInfo(pause);
		}

		/// <summary>
		/// Freezes the table before the app goes to the background. It stops timers, empties and
		/// unlocks the event queue, then sends whatever betting the server would otherwise wait for
		/// from this client. Finally it saves my accumulated bet list to PlayerPrefs.
		/// </summary>
		private void Pause()
		{
			// Stops every delayed call and timer, so no queued animation callback runs while the
			// app is suspended.
			SingletonTimerMan.GetInstance().StopAllTimer();

			InGameManager.Instance.ClearQueue();

			InGameManager.Instance.UnLockQueue();

			if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				// 진행중인 토너먼트에 앉았는데 아직 다른사람들이 다 앉지 않은 상태에서 바로 꺼버리면 
				// 다른 사람들이 다 앉아도 joinattendtable_sitdownalldoneNotify 를 받지 못하므로 그냥 방을 나가버려야한다.
				if (BLACKJACK_MODEL.RecvSitDownAllNoti == false)
				{
					// This path returns early. It skips both the bet save and PlayerPrefs.Save at
					// the end of the method.
					InGameManager.Instance.GameEnd = false;

					GlobalInfo.GetInstance().gs_nStandUp = 0;

					NetworkManager.Instance.SendExitMatching();

					SingletonTimerMan.GetInstance().StopAllTimer();

					return;
				}

				// Sends the sit-down-animation OK only if it was never sent.
				// SpinAndGoPrizeInfoNoti and OninitRoundTournament send the same request.
				if (GlobalInfo.GetInstance().gs_oMyInfo.SendSitDownAniOK == false)
				{
					NetworkManager.Instance.SendSitDownAniOK_Req((uint)BLACKJACK_MODEL.gs_myRoominfo.gs_iRoomID, BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID);
				}

				// Stored as 1 or 0. OninitRoundTournament reads this key on re-entry, restores the
				// exit-on-hold UI and deletes the key.
				PlayerPrefs.SetInt("ReserveExitGame", gs_oBackUI.gs_bReserveExitGame == true ? 1 : 0);
			}

			UIE_Player oPlayer = GetMyPlayerUI();
			if (null != oPlayer)
			{
				if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_BETTING)
				{
					// Rebet기능 추가로 재베팅이 가능해서 복귀시 리베팅된 내용 적용하기 위해 아래 코드 보완

					Data.SRoomInfo oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;
					uint uiBetPlayerSeatId = BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID;

					// In a tournament only the player whose turn it is (gs_uiPlayingSeatId equals
					// my seat) sends anything. FirstRoomSet repeats this same sequence on
					// re-entry.
					if (GlobalInfo.GetInstance().gs_bRoundTournament)
					{
						// 본인 베팅 차례라면 메인 베팅이 없을 때 최소 베팅을 넣는다.
						if (oRoomInfo.gs_uiPlayingSeatId == uiBetPlayerSeatId)
						{
							// Checks the main bet on my own seat, looked up in the seat list at
							// index seatId - 1.
							if (m_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].IsMainBetting((int)uiBetPlayerSeatId) == false)
							{
								GetMyPlayerUI().SetAccumulationBetInfo((int)uiBetPlayerSeatId, oRoomInfo.gs_llMinBetMoney, 0);
								BLACKJACK_MODEL.SendInitBetting(132, uiBetPlayerSeatId, oRoomInfo.gs_llMinBetMoney, 0);
								// Clears the send lock right after the bet request, so CallBetting
								// is not blocked when the app returns.
								InGameManager.Instance.gs_bBettingSendLock = false;
							}

							// ready to bet 통신보내기
							BLACKJACK_MODEL.SendInitBettingComplete(true);
							BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_INITBETTING);
						}
					}
					else
					{
						// 초베팅 완료 응답이 유실될 수 있으므로 베팅이 있으면 완료로 간주한다.
						if (GetMyPlayerUI().gs_vTempAccumulateBetManager.Count > 0
						&& GetMyPlayerUI().IsReadyShow == false)
						{
							BLACKJACK_MODEL.SendInitBettingComplete(true);
						}

						BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_INITBETTING);
					}
				}
				else if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_PLAYING)
				{
					// When the pending turn in m_oCurrentBettingInfo is mine, the same SendBetting
					// call with code 137 that FirstRoomSet issues on re-entry is sent here.
					if (m_oCurrentBettingInfo.gs_strPlayerID.Equals(GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID))
					{
						BLACKJACK_MODEL.SendBetting(m_oCurrentBettingInfo, 137, 0);
					}

				}

				// The rebet info is refreshed first, then the accumulated bet list is serialized
				// under "AccumulateBet". FirstRoomSet reads it back once through LoadData.
				oPlayer.ChangeRebutInfo();
				SaveData<List<SBetInfoPlayer>>("AccumulateBet", oPlayer.gs_vAccumulateBetManager);
			}

			// Writes pending PlayerPrefs changes to storage now instead of waiting for Unity to do
			// it on quit.
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Resumes the network client. If the game already ended while the app was away, the reload
		/// popup is shown.
		/// </summary>
		private void Resume()
		{
            BLACKJACK_MODEL.GameClient.Resume();
			if (BLACKJACK_PROXY.GameEnd == true)
			{
				ShowReloadingDlg();
			}
		}

		/// <summary>
		/// Serializes data with BinaryFormatter and stores it in PlayerPrefs as a Base64 string.
		/// Null data or an empty key stores nothing. The type must be [Serializable], or Serialize
		/// throws, and nothing here catches that.
		/// </summary>
		private void SaveData<T>(string key, T data)
		{
			if (data == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(key) == true)
			{
				return;
			}

			using (var stream = new MemoryStream())
			{
				var binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(stream, data);
				// Example: a List<SBetInfoPlayer> becomes a byte array, then Base64 text under the
				// given key. LoadData reverses these steps.
				PlayerPrefs.SetString(key, System.Convert.ToBase64String(stream.ToArray()));
			}
		}

		/// <summary>
		/// Reads and decodes a value stored by SaveData, then deletes the key, so each saved value
		/// is used at most once. It returns false with default(T) when the key is missing or the
		/// binder rejects a type. Only SerializationException is handled here.
		/// </summary>
		private bool LoadData<T>(string key, out T data)
		{
			if (PlayerPrefs.HasKey(key) == false)
			{
				data = default(T);
				return false;
			}

			var bytes = System.Convert.FromBase64String(PlayerPrefs.GetString(key));
			using (var stream = new MemoryStream(bytes))
			{
				var binaryFormatter = new BinaryFormatter();
				// The binder decides which types may be created during deserialization. A rejected
				// type throws SerializationException, which the catch below handles.
				binaryFormatter.Binder = new AccumulateBetBinder();
				try
				{
					data = (T)binaryFormatter.Deserialize(stream);
				}
				catch (SerializationException)
				{
					data = default(T);
					PlayerPrefs.DeleteKey(key);
					return false;
				}
			}

			// The key is removed on success as well, so a later entry does not restore the same
			// bets a second time.
			PlayerPrefs.DeleteKey(key);
			return true;
		}

		/// <summary>
		/// 저장된 베팅 정보 복원 시 허용된 타입만 역직렬화한다.
		/// </summary>
		private sealed class AccumulateBetBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves the type from the assembly-qualified name built from typeName and
			/// assemblyName. If it cannot be resolved, or IsAllowed rejects it, deserialization
			/// fails with SerializationException.
			/// </summary>
			public override System.Type BindToType(string assemblyName, string typeName)
			{
				System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
				if (IsAllowed(type))
				{
					return type;
				}

				throw new SerializationException("Unexpected type: " + typeName);
			}

			/// <summary>
			/// Recursive allow-list. Arrays are checked by element type and List&lt;T&gt; by T.
			/// Primitives, enums, string and decimal pass. Any other type passes only if it is
			/// defined in the same assembly as SBetInfoPlayer. Example: List&lt;SBetInfoPlayer&gt;
			/// goes to List&lt;&gt;, then to SBetInfoPlayer, whose assembly matches, so it is
			/// allowed.
			/// </summary>
			private static bool IsAllowed(System.Type type)
			{
				if (type == null)
				{
					return false;
				}

				if (type.IsArray)
				{
					return IsAllowed(type.GetElementType());
				}

				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
				{
					return true;
				}

				// Generic types other than List<> are not unwrapped here. They fall through to the
				// assembly test below.
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				{
					return IsAllowed(type.GetGenericArguments()[0]);
				}

				return type.Assembly == typeof(SBetInfoPlayer).Assembly;
			}
		}

		#region Init

		/// <summary>
		/// Initialization
		/// </summary>
		public void Init()
		{
			// Init, called from Start. It resets the queue and rebuilds the scene through
			// FirstRoomSet. It then either requests a fresh room snapshot (showing the reload
			// popup) or finishes the tournament or normal-table entry, and always ends by clearing
			// AppPause except on the early returns.
			InGameManager.Instance.ClearQueue();

			InGameManager.Instance.UnLockQueue();

			FirstRoomSet();

			// RequestRoomInfo is set further down when the snapshot lacks cards. The next Init
			// then takes this branch and returns before AppPause is reset.
			if (BLACKJACK_PROXY.RequestRoomInfo == true)
			{
				ShowReloadingDlg();
				NetworkManager.Instance.SendApplicationPauseInfo(false);
				return;
			}

			if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				// UIE_Player가 자동 스탠드업등등으로 생성되지 못하는 경우 Reload
				// 디자이너의 요청사항 : 에러 재접속 안내 동일
				if (BLACKJACK_PROXY.GameEnd == true ||
					(BLACKJACK_PROXY.gs_uiGameState != BlackjackDefine.GAMESTATE_WAIT) && (null == GetMyPlayerUI()))
				{
					ShowReloadingDlg();
					// Builds the error text from localization keys "756" and "757". The popup's
					// button runs OnClickBack.
					string strErr = string.Format("{0}\n{1}", LocalizationManager.GetTranslation("756"), LocalizationManager.GetTranslation("757"));
					DoozyUI.UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, strErr, () => OnClickBack());
					return;
				}
				OninitRoundTournament();
			}
			else
			{
				// Play state 1 covers both betting and playing. FirstRoomSet picks playing when
				// the dealer already has cards.
				if (m_oRoomInfo.gs_iPlayState == 1)
				{
					// 시스템을 펴게 만들고 이동 시도할때 크래시가 간헐적으로 나서 방어조건 추가
					if (BLACKJACK_PROXY.AppPause == true || NetworkManager.Instance.RecvDealCardNoti == true)
					{
						if (NetworkManager.Instance.RecvDealCardNoti == true)
						{
							NetworkManager.Instance.RecvDealCardNoti = false;
						}


						// Set when any hand in the snapshot has no cards yet.
						bool bHandCardCheck = false;
						// 본인의 핸드데이터중 카드가 나왔는지 체크하여
						// 리로딩 하여 갱신해 준다.
						for (int i = 0; i < m_oRoomInfo.gs_vBlackjackHandsInfo.Count; ++i)
						{
							if (m_oRoomInfo.gs_vBlackjackHandsInfo[i].gs_vCards.Count <= 0)
							{
								bHandCardCheck = true;
								break;
							}
						}

						// Example: returning during the deal with no dealer cards in the snapshot
						// sets RequestRoomInfo, shows the reload popup and asks the server again.
						// The next Init sees the flag and returns early.
						if (m_oRoomInfo.gs_vDealerCards.Count <= 0 || bHandCardCheck == true)
						{
							BLACKJACK_PROXY.RequestRoomInfo = true;
							ShowReloadingDlg();
							NetworkManager.Instance.SendApplicationPauseInfo(false);
						}
					}
				}
			}

			// Clears the pause flag once the resume paths above have read it.
			if (BLACKJACK_PROXY.AppPause == true)
			{
				BLACKJACK_PROXY.AppPause = false;
			}
		}

		/// <summary>
		/// Tournament entry. When a continue channel is set, it first resets popups, the back UI
		/// and the seats from the previous table. It then either shows the round loading popup and
		/// auto-sits after one second, or, when already seated, restores the round number, ranks,
		/// deal-chip position and reserved-exit UI.
		/// </summary>
		private void OninitRoundTournament()
		{
			InventoryManager.Instance.GetItemInfoList();

			// A positive continue channel means a follow-up tournament table. The old table's
			// league bar, popups and seat views are reset before the new state is applied.
			if (0 < GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel)
			{
				if (null != m_oPopInBack)
				{
					m_oPopInBack.HideNotification(true);
				}

				CollapseLeagueBar();

				//
				gs_oBackUI.Reset();

				for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
				{
					int uiPos = i + 1;
					m_vGamePlayerUI[i].Init(uiPos, true);
				}

				if (null != m_oRoundTournamentResultDlg)
				{
					m_oRoundTournamentResultDlg.HideNotification(true);
				}

				ClosePopup_Loading();
			}

			// True for spin-and-go channels. It selects SetSpinAndGoRoundNumber and the prize
			// display instead of SetRoundNumber.
			bool result = ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables);

			// A seat id of 0 or less means the server has not seated me yet. Both sit-down flags
			// are reset so the handshake runs again.
			if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID <= 0)
			{
				GlobalInfo.GetInstance().gs_oMyInfo.SendSitDownAniOK = false;
				BLACKJACK_MODEL.RecvSitDownAllNoti = false;

				// 이 씬에서 만들었을경우, 다시 만들기 전에 제거한다.
				if (null != m_oRoundLoadingDlg)
				{
					// Only one round loading popup exists at a time. Any earlier instance made by
					// this scene is destroyed first.
					Destroy(m_oRoundLoadingDlg);
				}

				m_oRoundLoadingDlg = Instantiate(roundLoadingPrefab) as GameObject;
				// The popup is parented under the master canvas while keeping its local transform.
				Utility.SetParentSaveChildLocalTranform(DoozyUI.UIManager.GetMasterCanvas(true).transform, m_oRoundLoadingDlg.transform);

				m_oRoundLoadingDlg.GetComponent<PopLoading_TounamentPrefab>().Show();

				if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID <= 0)
				{
					// onAutoSeatDown sends seat 0, which leaves the choice of seat to the server.
					SingletonTimerMan.GetInstance().DelayedCall(()
					=> { onAutoSeatDown(); }
					, 1f);
				}
			}
			else
			{
				if (BLACKJACK_PROXY.gs_nCurRoundNumber > 0)
				{
					// On round 1 while still waiting, the reload popup is shown and the
					// sit-down-animation OK is sent if it is still pending.
					if (BLACKJACK_PROXY.gs_nCurRoundNumber == 1 && BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_WAIT)
					{
						ShowReloadingDlg();
						if (GlobalInfo.GetInstance().gs_oMyInfo.SendSitDownAniOK == false)
						{
							NetworkManager.Instance.SendSitDownAniOK_Req((uint)BLACKJACK_MODEL.gs_myRoominfo.gs_iRoomID, BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID);
						}
					}


					m_iRoundTourCurrentRound = (int)BLACKJACK_PROXY.gs_nCurRoundNumber;
					// 초기상태, 입장시 초기라운드 세팅
					if (result == true)
					{
						gs_oBackUI.SetSpinAndGoRoundNumber(m_iRoundTourCurrentRound);
						if (BLACKJACK_PROXY.PrizeInfoNoti != null)
						{
							m_oBackUI.SetTournamentPrizeInfo();
						}
					}
					else
					{
						gs_oBackUI.SetRoundNumber(m_iRoundTourCurrentRound);
					}

					SetRank();

					// 초기상태, 입장시 딜러 위치 선택
					if (0 >= InGameManager.Instance.gs_nFirstTurnSeatId
						|| m_oGameUIPos.gs_vBossChipPos.Count < InGameManager.Instance.gs_nFirstTurnSeatId)
					{
						// 그래도 없으면 강제로 1넣음
						InGameManager.Instance.gs_nFirstTurnSeatId = 1;
					}

					// The deal chip jumps, without a tween, to the first-turn seat's boss-chip
					// position (index seat - 1).
					m_oDealChip.transform.position = m_oGameUIPos.gs_vBossChipPos[(int)InGameManager.Instance.gs_nFirstTurnSeatId - 1].transform.position;
					m_oDealChip.SetActive(true);

					// 재접 UI처리
					if (PlayerPrefs.HasKey("ReserveExitGame"))
					{
						gs_oBackUI.gs_bReserveExitGame = PlayerPrefs.GetInt("ReserveExitGame") == 1 ? true : false;
						PlayerPrefs.DeleteKey("ReserveExitGame");

						if (gs_oBackUI.gs_bReserveExitGame == true)
						{
							UIE_Player oPlayer = GetMyPlayerUI();
							oPlayer.SetExitonHold(true);
							gs_oBackUI.SetLobbyBtnState(false);
							gs_oBackUI.ShowCancelBtn(true);
						}
					}
				}
			}


			// Both are reset after use, so a later entry does not take the continue-channel path
			// or read stale results.
			GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = 0;

			NetworkManager.Instance.gs_oRoundTournamentResult = null;
		}

		/// <summary>
		/// Resets per-round scene state: the previous selection marks, every seat's multi-bet
		/// manager, the double-down flag, m_iBeforPlayerSit (-1) and m_bStartGame (false).
		/// FirstRoomSet and StartGame both call it.
		/// </summary>
		private void Clear()
		{
			m_uiPreSelectSeatId = 0;
			m_uiPreSelectHandsId = 0;

			if (NetworkManager.Instance.IsLogin() == true)
			{
				Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
				if (oPlayer != null && oPlayer.gs_bIsAlive && oPlayer.gs_bIsPlayer)
				{
					UIE_Player oPlayerUI = GetMyPlayerUI();
					if (oPlayerUI)
					{
						oPlayerUI.ClearMultiBetManager();
                    }
					if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
					{
						m_oBetButtonUI.NewGameBtn();
					}
				}
			}

			// 유니티에서 보여지는 1주기에만 관련 객체가 null로 되는 현상 발견
			if (m_vGamePlayerUI != null)
			{
				// Null seat entries are skipped. Unity's == also treats destroyed components as
				// null.
				foreach (UIE_Player oPlayer in m_vGamePlayerUI)
				{
					if (null == oPlayer)
					{
						continue;
					}
					oPlayer.ClearMultiBetManager();
				}
			}

			m_bDoubleDownBetting = false;
			m_iBeforPlayerSit = -1;
			m_bStartGame = false;
		}


		#endregion Init

		/// <summary>
		/// Read-only access to the table UI component serialized as m_oBackUI.
		/// </summary>
		public UIE_Table gs_oBackUI
		{
			get { return m_oBackUI; }
		}
		#region Event
		public void OnClickEmoticon()
		{
			gs_oBackUI.OnClickEmoticon();
		}

		public void OnClickFriend()
		{
			DoozyUI.UIManager.ShowNotification("PopFriends");
		}

		public void OnClickBack()
		{
			uint channelCode = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;

			// Example: channel 1500 logs "tournamentgame_leave", and channel 50000 logs nothing.
			if (0 < channelCode && 1000 > channelCode)
			{
				string eventName = "freeebetgame_leave";
				AnalyticsManager.Instance.FirebaseLogEvent(eventName);
			}
			else if (1000 <= channelCode && 10000 > channelCode)
			{
				string eventName = "tournamentgame_leave";
				AnalyticsManager.Instance.FirebaseLogEvent(eventName);
			}
			else if (100000 <= channelCode)
			{
				string eventName = "spinngolobby_leave";
				AnalyticsManager.Instance.FirebaseLogEvent(eventName);
			}

			if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK" || BLACKJACK_PROXY.GameEnd)
			{
				// Resets the game-end flag, the stand-up counter and the betting gauge before the
				// exit request, so the next table starts clean.
				BLACKJACK_PROXY.GameEnd = false;
				GlobalInfo.GetInstance().gs_nStandUp = 0;
				BLACKJACK_PROXY.gs_nBettingGauge = 0;

				OnLobby();
			}
			else
			{
				if (m_oBackUI.gs_bReserveExitGame == false && GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState != 2)
				{
					OnLobby();
					return;
				}

				// Stored so that OnTournamentExit and OninitRoundTournament can close it later.
				m_oPopInBack = DoozyUI.UIManager.ShowNotification("Pop_In_Back", -1f, false, string.Empty, I2.Loc.LocalizationManager.GetTranslation("111"), (UnityAction)null);
			}
		}

		/// <summary>
		/// Sends the exit request and stops every timer. The scene change itself is not triggered
		/// here.
		/// </summary>
		private void OnLobby()
		{
			NetworkManager.Instance.SendExitRoom();

			SingletonTimerMan.GetInstance().StopAllTimer();

		}

		public void OnReJoinRoundTourney(string channelCode)
		{
			// Convert.ToUInt32 throws on a non-numeric or negative string, so the channel code
			// must be a plain unsigned number.
			GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode = System.Convert.ToUInt32(channelCode);
			if (NetworkManager.Instance.IsLogin() == true)
			{
                NetworkManager.Instance.StartJoinTable(true);
            }
			else
			{
				JoinTable();
			}
		}

		public void JoinTable()
		{
		}

		/// <summary>
		/// When the client is disconnected, or the round-tournament lock is set, the local exit
		/// runs at once without asking the server. Otherwise the exit is reserved: my seat shows
		/// exit-on-hold, the lobby button is disabled, and the cancel button appears.
		/// </summary>
		public void OnTournamentExit()
		{
			// 서버에 보내고 응답 time out등이 발생하면 문제가 발생할 수 있으니 강제 퇴장시킨다.
			if (NetworkManager.Instance.GameClient.IsConnected == false || BLACKJACK_MODEL.gs_bRoundTournamentRock == true)
			{
				BLACKJACK_MODEL.OnClientExitRoom();
				return;
			}


			UIE_Player oPlayer = GetMyPlayerUI();
			oPlayer.SetExitonHold(true);
			gs_oBackUI.gs_bReserveExitGame = true;
			gs_oBackUI.SetLobbyBtnState(false);
			gs_oBackUI.ShowCancelBtn(true);


			if (null != m_oPopInBack)
			{
				m_oPopInBack.HideNotification(true);
			}

		}


		public void OnClickCancel()
		{
			UIE_Player oPlayer = GetMyPlayerUI();
			if (null == oPlayer)
			{
				return;
			}

			oPlayer.SetExitonHold(false);
			gs_oBackUI.gs_bReserveExitGame = false;
			gs_oBackUI.SetLobbyBtnState(true);
			gs_oBackUI.ShowCancelBtn(false);
			GlobalInfo.GetInstance().gs_oSendExitGameTime = 0;
		}


		public void OnClickStandUp()
		{
			m_oBackUI.gs_bReserveExitGame = false;

			BLACKJACK_MODEL.SendStandUp();
			OnStandUp();
		}

		public void OnClickShop()
		{
            ShowPopup_Shop(EShopTabLocation.CHIPS);
		}

        /// <summary>
		/// table info setting
		/// </summary>
		private void SetTable()
		{
			// SetTable. The channel id is updated only while logged in; otherwise the serialized
			// default (100) picks the table color and decoration. FirstRoomSet performs the same
			// steps inline.
			if (NetworkManager.Instance.IsLogin() == true)
			{
				m_uiChannelID = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
			}

			m_oBackUI.DisplayMinMax();

			m_oBackUI.SetTableColor(m_uiChannelID);
			m_oBackUI.SetTableDeco(m_uiChannelID);
		}
		/// <summary>
		/// Clears the whole table only when no seat holds a living player. It returns at the first
		/// seat whose player id maps to an alive player. Example: three empty ids, or three dead
		/// players, lead to TableClear.
		/// </summary>
		private void TablePlayerCheckAndClear()
		{
			string strPlayerId = string.Empty;
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				strPlayerId = m_vGamePlayerUI[i].gs_strPlayerID;

				if (strPlayerId != string.Empty)
				{
					Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.GetPlayerInfoWithID(strPlayerId) as Data.SPlayerInfo;
					if (null != oPlayer)
					{
						if (oPlayer.gs_bIsAlive == true)
						{
							return;
						}
					}
				}
			}

			TableClear();
		}

		/// <summary>
		/// Full table reset. The network queue is paused and emptied first, so no pending event
		/// touches the objects being cleared. Then dialogs, insurance, result animations, per-round
		/// state, cards, marks, the dealer and the table chips are reset, in that order.
		/// </summary>
		public void TableClear()
		{
			NetworkManager.Instance.PauseQueue();

			NetworkManager.Instance.ClearQueue();

			BLACKJACK_PROXY.AllUsersOfGameUpdate();

			if (null != m_oWaitDlg)
			{
				m_oWaitDlg.HideNotification(true);
			}

			InsuaranceManager.Instance.CloseWindow();

			// All Win & Lose Action Clear
			m_oPairResultAni.ExitClear();
			m_oBlackjackAni.ExitClear();
			m_oEndGameAni.ExitClear();
			m_oDealCardAni.ExitClear();

			Clear();

			CardDispalyClear();
			CardMarkAllHide();
			m_oGameDealer.ExitClear();

			AllTableChipsClear();
		}
		#endregion //Event

		#region New Game Proc
		/// <summary>
		/// zone color resetting
		/// </summary>
		private void SetBettingZone()
		{
			// SetBettingZone. Play states 1 and 2 both clear every zone selection; state 0 changes
			// nothing.
			if (m_oRoomInfo.gs_iPlayState == 1) //Betting State Show
			{
				m_oBackUI.ZoneUnSelectedAll();
			}
			else if (m_oRoomInfo.gs_iPlayState == 2) //Paying State Show
			{
				m_oBackUI.ZoneUnSelectedAll();
			}
		}

		public void ShowMyTurnEffect(bool isOnceMore)
		{
		}

		public void HideMyTurnEffect()
		{
			// Requires me to be seated: GetMyPlayerUI returns null otherwise.
			GetMyPlayerUI().MyTurn = false;
			SetActiveTouchAction(false);
			m_oBackUI.HideMyturnArrowEffect();
		}

		public void SetActiveTouchAction(bool active)
		{
			// Unity's bool check also skips a destroyed overlay.
			if (touchAction)
			{
				touchAction.SetActive(active);
			}
		}
		#endregion //New Game Proc

		#region BetLock
		public UIE_BetButton gs_oBetButtonUI
		{
			get { return m_oBetButtonUI; }
		}
		/// <summary>
		/// Locking shows the first button set and disables clear, deal and rebet. Unlocking shows
		/// the second set and enables all three, then disables deal and clear again when my
		/// temporary bet list is empty. Example: unlocking with no bets placed leaves only rebet
		/// enabled.
		/// </summary>
		public bool gs_bBetLock
		{
			get { return m_bBetLock; }
			set
			{
				m_bBetLock = value;
				if (value == true)
				{
					m_oBetButtonUI.ShowFirstBtn(true);

					m_oBetButtonUI.gs_oClearBtnEnable(false);
					m_oBetButtonUI.gs_oDealBtnEnable(false);
					m_oBetButtonUI.gs_oRebetBtnEnable(false);
				}
				else
				{
					m_oBetButtonUI.ShowSecondBtn(true);

					m_oBetButtonUI.gs_oClearBtnEnable(true);
					m_oBetButtonUI.gs_oDealBtnEnable(true);
					m_oBetButtonUI.gs_oRebetBtnEnable(true);
					m_oBetButtonUI.RebetCheck(false);

					UIE_Player oPlayer = GetMyPlayerUI();

					if (oPlayer && oPlayer.gs_vTempAccumulateBetManager != null)
					{
						if (oPlayer.gs_vTempAccumulateBetManager.Count <= 0)
						{
							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.gs_oClearBtnEnable(false);
						}
					}

				}
			}
		}

		/// <summary>
		/// Unlike the bet lock, this does not switch button sets. Locking disables only clear and
		/// rebet, and unlocking applies the same empty-bet rule for deal and clear.
		/// </summary>
		public bool gs_bUndoLock
		{
			get { return m_bUndoLock; }
			set
			{
				m_bUndoLock = value;
				if (value == true)
				{
					m_oBetButtonUI.gs_oClearBtnEnable(false);
					m_oBetButtonUI.gs_oRebetBtnEnable(false);
				}
				else
				{
					m_oBetButtonUI.gs_oClearBtnEnable(true);
					m_oBetButtonUI.gs_oRebetBtnEnable(true);
					m_oBetButtonUI.RebetCheck(false);

					UIE_Player oPlayer = GetMyPlayerUI();

					if (oPlayer && oPlayer.gs_vTempAccumulateBetManager != null)
					{
						if (oPlayer.gs_vTempAccumulateBetManager.Count <= 0)
						{
							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.gs_oClearBtnEnable(false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Locks deal and rebet while an undo answer is being processed (BettingAns sets it for my
		/// own 131 answer). Unlocking applies the same empty-bet rule.
		/// </summary>
		public bool gs_bClearLock
		{
			get { return m_bClearLock; }
			set
			{
				m_bClearLock = value;
				if (value == true)
				{
					m_oBetButtonUI.gs_oDealBtnEnable(false);
					m_oBetButtonUI.gs_oRebetBtnEnable(false);
				}
				else
				{
					m_oBetButtonUI.gs_oDealBtnEnable(true);
					m_oBetButtonUI.gs_oRebetBtnEnable(true);
					m_oBetButtonUI.RebetCheck(false);

					UIE_Player oPlayer = GetMyPlayerUI();

					if (oPlayer && oPlayer.gs_vTempAccumulateBetManager != null)
					{
						if (oPlayer.gs_vTempAccumulateBetManager.Count <= 0)
						{
							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.gs_oClearBtnEnable(false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebet answers set this for my seat. On unlock, deal and clear stay disabled while
		/// gs_bRebetandDealFlag is set, so the automatic deal cannot be pressed twice.
		/// </summary>
		public bool gs_bReBetLock
		{
			get { return m_bReBetLock; }
			set
			{
				m_bReBetLock = value;
				if (value == true)
				{
					m_oBetButtonUI.gs_oClearBtnEnable(false);
					m_oBetButtonUI.gs_oDealBtnEnable(false);
				}
				else
				{
					if (m_oBetButtonUI.gs_bRebetandDealFlag)
					{
						m_oBetButtonUI.gs_oDealBtnEnable(false);
						m_oBetButtonUI.gs_oClearBtnEnable(false);
					}
					else
					{
						m_oBetButtonUI.gs_oDealBtnEnable(true);
						m_oBetButtonUI.gs_oClearBtnEnable(true);
					}
				}
			}
		}

		public bool gs_bDoubleDownBetting
		{
			get { return m_bDoubleDownBetting; }
			set { m_bDoubleDownBetting = value; }
		}

		public bool gs_bRebettingSoundOnce
		{
			get { return m_bRebettingSoundOnce; }
			set { m_bRebettingSoundOnce = value; }
		}

		/// <summary>
		/// BettingAns adds 1 for each of my own chip or switch answers. Setting the count back to 0
		/// releases the undo and bet locks only; clear and rebet locks are left as they are.
		/// </summary>
		public int gs_iLockReferenceCount
		{
			get { return m_iLockReferenceCount; }
			set
			{
				m_iLockReferenceCount = value;
				if (m_iLockReferenceCount == 0)
				{
					if (gs_bUndoLock)
					{
						gs_bUndoLock = false;
					}
					if (gs_bBetLock)
					{
						gs_bBetLock = false;
					}
				}
			}
		}
		#endregion //BetLock


		public void RefreshShopBtn()
		{
			m_oBackUI.RefreshShopBtn();
		}

		#region GameUIPos
		public CGameUIPos gs_oGameUIPos
		{
			get { return m_oGameUIPos; }
		}
		#endregion //GameUIPos

		#region SetPlayer
		/// <summary>
		/// Before a "BLACKJACK" sit-down, it checks the stand-up limit and whether my total money
		/// covers the room minimum, showing the limit popup or the rescue promotion instead. It
		/// then plays the sit sound and requests the seat if the id is 1 to 5 and the model reports
		/// the chair as free.
		/// </summary>
		public void OnClickSitDown(int seatID)
		{

	        Data.SPlayerInfo oPlayer = null;
	        if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
			{
				// OnStandUp raises gs_nStandUp. After the fourth stand-up this blocks sitting
				// until checkEnableSitButtonTime resets the counter.
				if (3 < GlobalInfo.GetInstance().gs_nStandUp)
				{
					DoozyUI.UIManager.ShowNotification("Pop_In_StandUpLimit");
					return;
				}

				oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
				Data.SRoomInfo oRoom = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;

				if (oPlayer != null && oRoom != null)
				{
					long llMyMoney = oPlayer.gs_llTotalMoney;
					// CompareTo is positive when the minimum bet is larger. Example: minimum 1000
					// and total money 500 give 1, so the promotion is shown and isAllin is set.
					int factor = oRoom.gs_llMinBetMoney.CompareTo(llMyMoney);
					if (factor > 0)
					{
						ShowPopup_RescuePoorUser();
						ShopManager.Instance.isAllin = true;
						AnalyticsManager.Instance.SendEvent("EVENT_TOKEN_RESCUE_POOR_USER");
						return;
					}
				}
			}

			DoozyUI.UIManager.PlaySound("In_Free_SitDown");

			if (seatID >= 1 && seatID <= 5 && BLACKJACK_MODEL.IsCheckChairSitDown(seatID))
			{
				if (false == InGameManager.Instance.gs_bTutorialMode)
				{
					oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
					long totalMoney = 0;
					if (oPlayer != null)
						totalMoney = oPlayer.gs_llTotalMoney;
					else
						totalMoney = GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;
				}

				// The avatar id is sent along with the seat request. SitDownProcess handles the
				// server's answer.
				NetworkManager.Instance.SendSitDown(seatID, 0, GlobalInfo.GetInstance().gs_oMyInfo.CurrentAvatarID);
			}
		}

		/// <summary>
		/// The seat view list in seat order. Setting a new list changes every seatId - 1 lookup in
		/// this class.
		/// </summary>
		public List<UIE_Player> gs_vGamePlayerUI
		{
			get { return m_vGamePlayerUI; }
			set { m_vGamePlayerUI = value; }
		}

		public List<Data.SPlayerInfo> gs_vRoundTournamentPlayer
		{
			get { return m_vRoundTournamentPlayer; }
			set { m_vRoundTournamentPlayer = value; }
		}
		/// <summary>
		/// Seats every player found in the room snapshot. For each seat id up to MAX_BJPLYAERCOUNT
		/// it copies the league group, sits the player on the view, adds them to
		/// m_vRoundTournamentPlayer and sets the ready mark. The tournament list is emptied first
		/// only for a continue-channel entry.
		/// </summary>
		private void SetPlayers()
		{
			Data.SPlayerInfo oPlayer = null;
			GamePlayerInfo oPlayerInfo = null;
			if (0 < GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel)
			{
				m_vRoundTournamentPlayer.Clear();
			}

			// init
			int uiSeatID = 1;

			for (; uiSeatID <= BlackjackDefine.MAX_BJPLYAERCOUNT; ++uiSeatID)
			{
				if (GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer == BlackjackDefine.TABLE_3)
				{
					// On TABLE_3 tables, seats 4 and 5 are shown as empty and skipped.
					if (uiSeatID == 4 || uiSeatID == 5)
					{
						if (m_vGamePlayerUI[uiSeatID - 1])
						{
							m_vGamePlayerUI[uiSeatID - 1].SetEmptySit();
							continue;
						}
					}
				}

                oPlayer = BLACKJACK_MODEL.GetPlayerInfoWithSeatID(uiSeatID) as Data.SPlayerInfo;

				if (null != oPlayer && oPlayer.gs_bIsPlayer)
				{
					int uiSeat = (int)oPlayer.gs_uiSeatID;

					oPlayerInfo = m_oRoomInfo.GetPlayerInfo(oPlayer.gs_strPlayerID);
					if (null != oPlayerInfo)
					{
						oPlayer.gs_uiLeagueGroup = oPlayerInfo.gs_nLeagueInfo;
					}

                    m_vGamePlayerUI[uiSeat - 1].SetChairSitDown(oPlayer, true);

					m_vRoundTournamentPlayer.Add(oPlayer);

					// TournamentState :  ReadyToBet
					if (null != oPlayerInfo)
					{
						// After a pause, ready is worked out from the snapshot instead of the
						// server flag. A seat counts as ready when the dealer has no cards yet and
						// any hand on that seat has a bettor with an initial bet above 0.
						if (InGameManager.Instance.AppPause == true)
						{
							bool readyCheck = false;

							// Example: no dealer cards, and seat 2's hand has a bettor with
							// initial bet 500, gives ReadyShow(true) for seat 2.
							if (m_oRoomInfo.gs_vDealerCards.Count <= 0)
							{
								for (int i = 0; i < m_oRoomInfo.gs_vBlackjackHandsInfo.Count; ++i)
								{
									if (m_oRoomInfo.gs_vBlackjackHandsInfo[i].gs_uiSeatId == (uint)uiSeat)
									{
										for (int j = 0; j < m_oRoomInfo.gs_vBlackjackHandsInfo[i].gs_vBettingPlayerInfos.Count; ++j)
										{
											if (m_oRoomInfo.gs_vBlackjackHandsInfo[i].gs_vBettingPlayerInfos[j].gs_llInitBetMoney > 0)
											{
												readyCheck = true;
												break;
											}
										}
									}
								}
							}

							m_vGamePlayerUI[uiSeat - 1].ReadyShow(readyCheck);
						}
						else
						{
							// Without a pause, the server's gs_bInitBettingCompleted flag decides
							// the ready mark.
							m_vGamePlayerUI[uiSeat - 1].ReadyShow(oPlayerInfo.gs_bInitBettingCompleted);
						}
					}
				}
			}
		}

		public UIE_Player GetMyPlayerUI()
		{
			if (true == BLACKJACK_PROXY.gs_bSeatDown &&
				null != BLACKJACK_MODEL.gs_myUserinfo &&
				0 < BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID)
			{
				return m_vGamePlayerUI[(int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID - 1];
			}

			return null;
		}

		public UIE_Player GetPlayerUI(string _strPlayerId)
		{
			// Linear search by player id. Returns null when no seat matches.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (m_vGamePlayerUI[i].gs_strPlayerID == _strPlayerId)
				{
					return m_vGamePlayerUI[i];
				}
			}

			return null;
		}


		public void EnableSitButton()
		{
			// Null seats are skipped here and in the next two loops.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (m_vGamePlayerUI[i] == null)
				{
					continue;
				}

				m_vGamePlayerUI[i].SetSitButton(true);
			}
		}

		public void DisableSitButton()
		{
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (m_vGamePlayerUI[i] == null)
				{
					continue;
				}

				m_vGamePlayerUI[i].SetSitButton(false);
			}
		}

		public void AllSitButtonOnOff(bool OnOff)
		{
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (m_vGamePlayerUI[i] == null)
				{
					continue;
				}

				m_vGamePlayerUI[i].SitButtonOnOff(OnOff);
			}
		}

		/// <summary>
		/// Timer callback started by OnStandUp, run every second. It returns until the current UTC
		/// time reaches gs_nEnableStandUpTime, then re-enables all sit buttons, resets the stand-up
		/// counter and stops its own timer.
		/// </summary>
		private void checkEnableSitButtonTime()
		{
			if (GlobalInfo.GetInstance().gs_nEnableStandUpTime > Utility.ToUtcTime(System.DateTime.UtcNow))
			{
				return;
			}

			AllSitButtonOnOff(true); //upon threshold
			GlobalInfo.GetInstance().gs_nStandUp = 0;
			SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.STNDUP_ENABLE_TIMER);
		}

		/// <summary>
		/// Counts a stand-up, and from the fourth one disables all sit buttons for
		/// gs_nEnableStandUpSeconds. During a started round with no wait dialog, it clears cards
		/// and chips when only one player id remains, hides the reload popup, and blocks the sit
		/// buttons for 5 seconds.
		/// </summary>
		public void OnStandUp()
		{
			GlobalInfo.GetInstance().gs_nStandUp++;
			if (3 < GlobalInfo.GetInstance().gs_nStandUp)
			{
				AllSitButtonOnOff(false);

				// Example: 60 seconds set at time T. The timer re-enables sitting on its first
				// tick at or after T + 60.
				GlobalInfo.GetInstance().gs_nEnableStandUpTime = Utility.ToUtcTime(System.DateTime.UtcNow.AddSeconds(GlobalInfo.GetInstance().gs_nEnableStandUpSeconds));

				SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.STNDUP_ENABLE_TIMER, 1f, checkEnableSitButtonTime);                
			}

            // Outside a started round, or while the wait dialog is open, only the counter logic
            // above applies.
            if ((m_oWaitDlg != null) || (m_bStartGame == false))
            {
                return;
            }

            // Counts the non-null ids in the model's player list. Exactly one left triggers the
            // instant card return and chip clear.
            int playerCount = 0;
            List<string> playerIdlist = BLACKJACK_MODEL.gs_vGamePlayers;
            for (int i = 0; i < playerIdlist.Count; ++i)
            {
                if (playerIdlist[i] == null)
                {
                    continue;
                }

                ++playerCount;
            }

            if (playerCount == 1)
            {
                AllCardDirectReturn();
                AllTableChipsClear();
            }

            if (m_oReloadingDlg)
            {
                m_oReloadingDlg.HideNotification(true);
                m_oReloadingDlg = null;
            }
            DisableSitButton();
            // Sit buttons come back after 5 seconds. Note that StopAllTimer in Pause also cancels
            // this call.
            SingletonTimerMan.GetInstance().DelayedCall(() => { EnableSitButton(); }, 5.0f);

		}
		#endregion //SetPlayer

		#region SetDealer
		/// <summary>
		/// Dealer view, also assignable so another dealer can be wired in.
		/// </summary>
		public CGameDealer gs_oGameDealer
		{
			set { m_oGameDealer = value; }
			get { return m_oGameDealer; }
		}

		/// <summary>
		/// Adds every snapshot dealer card to the dealer view. It shows the fixed sum and ranking
		/// only when there are at least two cards and the last card is not negative; bValue is
		/// overwritten each pass, so only the last card decides. It then sets the first-card index
		/// that later triggers CardConfirm.
		/// </summary>
		private void SetDealer()
		{
			int i = 0;
			bool bValue = true;
			for (i = 0; i < m_oRoomInfo.gs_vDealerCards.Count; ++i)
			{
				bValue = m_oRoomInfo.gs_vDealerCards[i] >= 0;
				gs_oGameDealer.CardAdd2(m_oRoomInfo.gs_vDealerCards[i]);
			}

			// Example: cards {10, 5} show the sum, and {10, -1} leave it hidden.
			if (2 <= m_oRoomInfo.gs_vDealerCards.Count && true == bValue)
			{
				// 마지막카드 종류(이미지) 알기위해 카드수 세트후 핸드랭킹 지정
				gs_oGameDealer.SetHandsRanking(m_oRoomInfo.gs_vDealerHandRanking);
				gs_oGameDealer.DisplaySumFixed(true, false);
			}

			// The index becomes 1 only when the first dealer card is an ace and, in a tournament,
			// blackjack results exist, or, on a normal table, no seat is playing. BettingInfoNoti
			// and OpenDealerCard confirm the dealer card while it is 1.
			if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				//베팅중상태서 들어왔을때의 핸드초기화 버그로 처리하던것을 기존로직대로 핸드정보는 가진다.
				m_oDealCardAni.gs_iDealerCardFirstIndex = (BLACKJACK_MODEL.gs_vBlackJackResult.Count > 0 && gs_oGameDealer.IsFirstCardAce() == true) ? 1 : 0;
			}
			else
			{
                //베팅중상태서 들어왔을때의 핸드초기화 버그로 처리하던것을 기존로직대로 핸드정보는 가진다.
				m_oDealCardAni.gs_iDealerCardFirstIndex = (m_uiPlayingSeatId <= 0 && gs_oGameDealer.IsFirstCardAce() == true) ? 1 : 0;
			}
		}

		/// <summary>
		/// Last seat that had its turn. Clear sets -1, BettingInfoProcess stores the bet seat, and
		/// OpenDealerCard stores 6.
		/// </summary>
		public int gs_iBeforPlayerSit
		{
			set { m_iBeforPlayerSit = value; }
			get { return m_iBeforPlayerSit; }
		}

		/// <summary>
		/// Seat whose betting info is pending. ExitRoom releases the queue when this seat leaves,
		/// and StartGame resets it to 0.
		/// </summary>
		public int gs_uiBettingInfoNotiUserSeatId
		{
			set { m_uiBettingInfoNotiUserSeatId = value; }
			get { return m_uiBettingInfoNotiUserSeatId; }
		}

        // 해당 핸드들의 셀렉트를 처리하는것 - (not carded state)
		private void SetHands()
		{
            // SetHands. For every hand in the snapshot it places the cards, then, for hands that
            // have not busted, rebuilds each bettor's chips and money. Blackjack hands that were
            // already settled before re-entry get their money restored instead of chips.
            uint uiBetPlayerSeatId = 0;
            Data.SHandsInfo oHandInfo = null;
			Data.SBettingPlayerInfo oPlayerInfo = null;
            int iResult = 0;

			// Must run before the loop, because it fills m_vSeatHandsCount, which
			// CardListDirectAdd reads per seat.
			HandsToSplitCount();
			Dictionary<uint, uint> turnDic = null;
            
            // 진행중인 라운드 중간 들어온 유저는 본인 라운드의 차례때 노티가 온다. 이전엔 라운드 차례 후순이면 이곳으로 못 들어왔다.
            if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				// Builds the turn order as a rotation from the first-turn seat. Example: first
				// seat 2 maps seat 2 to turn 1, seat 3 to turn 2 and seat 1 to turn 3. Any value
				// other than 2 or 3 keeps the 1, 2, 3 order.
				switch (InGameManager.Instance.gs_nFirstTurnSeatId)
				{
                    case 1:
                        {
                            turnDic = new Dictionary<uint, uint>()
                            {
                                {1 , 1},    //seatid 1의 currentTurn (1)
                                {2 , 2},    //seatid 2의 currentTurn (2)
                                {3 , 3},    //seatid 3의 currentTurn (3)
                            };
                        }
                        break;
                    case 2:
                        {
                            turnDic = new Dictionary<uint, uint>()
                            {
                                {2 , 1},    //seatid 2의 currentTurn (1)
                                {3 , 2},    //seatid 3의 currentTurn (2)
                                {1 , 3},    //seatid 1의 currentTurn (3)
                            };
                        }
                        break;
                    case 3:
                        {
                            turnDic = new Dictionary<uint, uint>()
                            {
                                {3 , 1},    //seatid 3의 currentTurn (1)
                                {1 , 2},    //seatid 1의 currentTurn (2)
                                {2 , 3},    //seatid 2의 currentTurn (3)
                            };
                        }
                        break;
                    default:
                        {
                            turnDic = new Dictionary<uint, uint>()
                            {
                                {1 , 1},    //seatid 1의 currentTurn (1)
                                {2 , 2},    //seatid 2의 currentTurn (2)
                                {3 , 3},    //seatid 3의 currentTurn (3)
                            };
                        }
                        break;
                }
			}
			else
			{
                turnDic = new Dictionary<uint, uint>()
                {
                    {1 , 1},    //seatid 1의 currentTurn (1)
                    {2 , 2},    //seatid 2의 currentTurn (2)
                    {3 , 3},    //seatid 3의 currentTurn (3)
                };
            }

			for (int i = 0; i < m_oRoomInfo.gs_vBlackjackHandsInfo.Count; ++i)
			{
				oHandInfo = m_oRoomInfo.gs_vBlackjackHandsInfo[i];

				//double check
				gs_vGamePlayerUI[(int)oHandInfo.gs_uiSeatId - 1].CardListDirectAdd(oHandInfo.gs_vCards,
					oHandInfo.gs_uiHandsId,
					m_vSeatHandsCount[(int)oHandInfo.gs_uiSeatId],
					m_uiPlayingSeatId,
					m_uiPlayingHandsId,
					oHandInfo.gs_vHandRankings);

                // 버스트면 진입 X
                iResult = gs_vGamePlayerUI[(int)oHandInfo.gs_uiSeatId - 1].gs_vPlayerHands[oHandInfo.gs_uiHandsId].gs_oCards.gs_uiFixedHandRanking;

                // Only hands whose fixed ranking is blackjack or 21 or less get bettor chips.
                // Busted hands keep just their cards.
                if (iResult == BlackjackDefine.RANK_BLACKJACK || iResult <= 21)
				{
					for (int j = 0; j < oHandInfo.gs_vBettingPlayerInfos.Count; ++j)
					{
						oPlayerInfo = oHandInfo.gs_vBettingPlayerInfos[j];

						uiBetPlayerSeatId = GetBetPlayerSeatId(oPlayerInfo.gs_strPlayerId);
						// Bettors that are no longer at the table (seat 0) are skipped.
						if (uiBetPlayerSeatId == 0)
						{
							continue;
						}

						if (oHandInfo.gs_vHandRankings[0] == BlackjackDefine.RANK_BLACKJACK)
						{
							// The initial bet is first taken off the bettor's displayed money,
							// because the snapshot money still includes it.
							if (0 < oPlayerInfo.gs_llInitBetMoney)
							{
								gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(oPlayerInfo.gs_llInitBetMoney * -1, false, false, false, false);
							}

							// JoinattendTableHistResp 가 블랙잭시 정산이 포함되서오고
							// 이때는 정산된돈을 다시넣어주지 않고, 베팅중에 들어온 상황에서는 넣어준다.
							if (0 < oPlayerInfo.gs_llBlackjackResult)
							{
								// 베팅상태인지 체크
								if (m_bGameBettingCheck == true)
								{
									// 베팅상태에 들어왔지만 이미 라운드를 진행한 유저라면, 루프돌면서 정산해서 돈이 늘어난 상황이므로 제외한다.

									if ((m_uiPlayingSeatId > 0 && (!turnDic.ContainsKey(m_uiPlayingSeatId) || turnDic[m_uiPlayingSeatId] > turnDic[oHandInfo.gs_uiSeatId]))
										|| (m_uiPlayingSeatId <= 0 && gs_oGameDealer.IsFirstCardAce() == false))
									{
										// Removing the entry stops CheckBlackJack and Blackjack21
										// from playing this settlement again.
										BLACKJACK_MODEL.gs_vBlackJackResult.RemoveAll(x => x.gs_uiBetSeatId == oHandInfo.gs_uiSeatId && x.gs_uiBetPlayerSeatId == uiBetPlayerSeatId);

										gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus((oPlayerInfo.gs_llInitBetMoney + oPlayerInfo.gs_llBlackjackResult), false, false, false, false);
										continue;
									}
								}
							}
							else if (0 >= oPlayerInfo.gs_llBlackjackResult)
							{
								// m_bGameBettingCheck is true when FirstRoomSet saw the playing
								// state or later. With a seat playing and no positive result, the
								// initial bet is restored to the money and no chips are drawn. In
								// a tournament this happens only when the playing seat differs
								// from the first-turn seat.
								if (m_bGameBettingCheck == true && m_uiPlayingSeatId > 0)
								{
									if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
									{
										if (InGameManager.Instance.gs_nFirstTurnSeatId != m_uiPlayingSeatId)
										{
											gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(oPlayerInfo.gs_llInitBetMoney, false, false, false, false);
											continue;
										}
									}
									else
									{
										gs_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].UpdateUserMoneyPlus(oPlayerInfo.gs_llInitBetMoney, false, false, false, false);
										continue;
									}
								}
							}
						}

						// 핸드가 놓인 자리 기준으로 베팅 칩을 세팅한다.
						gs_vGamePlayerUI[(int)oHandInfo.gs_uiSeatId - 1].SetChips(oPlayerInfo.gs_llInitBetMoney,
							oPlayerInfo.gs_llPairBetMoney, oPlayerInfo.gs_llInsuranceBetMoney,
							oHandInfo.gs_uiHandsId, (int)uiBetPlayerSeatId,
							oPlayerInfo.gs_strPlayerId, true);
					}
				}
			}
		}

		/// <summary>
		/// seat id for name comparison. Comparing with player data
		/// </summary>
		/// <param name="_strPlayerId">comparison target name</param>
		/// <returns>name seat id</returns>
		private uint GetBetPlayerSeatId(string _strPlayerId)
		{
			// Returns the bettor's current seat, or 0 when the player id is unknown to the model.
			Data.SPlayerInfo oPlayer = (BLACKJACK_MODEL.GetPlayerInfoWithID(_strPlayerId)) as Data.SPlayerInfo;

			if (oPlayer != null)
			{
				return oPlayer.gs_uiSeatID;
			}

			return 0;
		}

		/// <summary>
		/// Counts the hands per seat, using each seat view's gs_uiSplitCount as a counter. It
		/// copies the count into m_vSeatHandsCount[seatId] and then decrements the view's count by
		/// one. Example: seat 2 with two hands gets m_vSeatHandsCount[2] = 2 and gs_uiSplitCount =
		/// 1.
		/// </summary>
		private void HandsToSplitCount()
		{
			if (m_oRoomInfo.gs_vBlackjackHandsInfo.Count <= 0)
			{
				return;
			}

			Data.SHandsInfo oHandsInfo = null;
			for (int i = 0; i < m_oRoomInfo.gs_vBlackjackHandsInfo.Count; ++i)
			{
				oHandsInfo = m_oRoomInfo.gs_vBlackjackHandsInfo[i];
				// Only seat ids 1 to 5 are counted. m_vSeatHandsCount has six slots, so it is
				// indexed by seat id directly, not seatId - 1.
				if ((oHandsInfo.gs_uiSeatId > 0) && (oHandsInfo.gs_uiSeatId < 6))
				{
					m_vGamePlayerUI[(int)oHandsInfo.gs_uiSeatId - 1].gs_uiSplitCount++;
				}
			}

			foreach (UIE_Player player in gs_vGamePlayerUI)
			{
				m_vSeatHandsCount[(int)player.gs_uiSeatId] = player.gs_uiSplitCount;

				if (0 < player.gs_uiSplitCount)
				{
					player.gs_uiSplitCount--;
				}
			}

		}


		private void AllHandsClear()
		{
		}

		/// <summary>
		/// Clears every seat for a new game and then the dealer. StartGame calls it once per round.
		/// </summary>
		private void AllHandsClear_GameStart()
		{
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].Clear_GameStart();
			}

			m_oGameDealer.Clear();
		}

		private void SetBettingArrow()
		{
			// Playing seat 99 selects the dealer's mark. Seats 1 to 5 show the player's hand mark.
			if (m_oRoomInfo.gs_uiPlayingSeatId == 99)
			{
				gs_oGameDealer.ShowSelectMark(true);
			}
			else if ((m_oRoomInfo.gs_uiPlayingSeatId > 0) && (m_oRoomInfo.gs_uiPlayingSeatId < 6))
			{
				BetUserMarkDisplay((int)m_oRoomInfo.gs_uiPlayingSeatId, (int)m_oRoomInfo.gs_uiPlayingHandsId, m_oRoomInfo.gs_iCurPlayerSeatID);
			}
		}

		public void CardDispalyClear()
		{
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].CardAndanOtherClear();
			}
			m_oGameDealer.Clear();
		}

		/// <summary>
		/// Hides the marks before this seat, shows the mark on the given hand, and, when the
		/// previous selection was another seat, fixes that hand's two-hand sum display. In a
		/// tournament, double-down hands are left as they are. m_uiPreSelectSeatId and
		/// m_uiPreSelectHandsId come from DealcardToPlayerNoti and Blackjack21.
		/// </summary>
		public void BetUserMarkDisplay(int _uiBetSeatId, int _uiHandsId, int _uiBetPlayerSeatId)
		{
			SelectMarkBeforSeatAllHide(_uiBetSeatId);

			m_vGamePlayerUI[_uiBetSeatId - 1].ShowSelectMark(_uiHandsId, true);
			if (m_uiPreSelectSeatId > 0 && m_uiPreSelectHandsId > 0 && m_uiPreSelectSeatId != _uiBetSeatId)
			{
				if (m_vGamePlayerUI[m_uiPreSelectSeatId - 1].IsSumValueTwoHands(m_uiPreSelectHandsId))
				{
					if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
					{
						m_vGamePlayerUI[m_uiPreSelectSeatId - 1].DisplaySumFixed(m_uiPreSelectHandsId, false);
						m_vGamePlayerUI[m_uiPreSelectSeatId - 1].SetDisPlaySumBackFixed(m_uiPreSelectHandsId);
					}
					else
					{
						if (false == m_vGamePlayerUI[m_uiPreSelectSeatId - 1].ChkDoubleDownHands(m_uiPreSelectHandsId))
						{
							m_vGamePlayerUI[m_uiPreSelectSeatId - 1].DisplaySumFixed(m_uiPreSelectHandsId, false);
							m_vGamePlayerUI[m_uiPreSelectSeatId - 1].SetDisPlaySumBackFixed(m_uiPreSelectHandsId);
						}
					}
				}
			}
		}

		public void CardMarkAllHide()
		{
			for (int i = 0; i < gs_vGamePlayerUI.Count; ++i)
			{
				gs_vGamePlayerUI[i].CardMarkAllHide();
			}

			m_oGameDealer.CardMarkAllHide();
		}

		public void SetDealBackjCheckAlert(bool bValue)
		{
			// Unity null check, so a missing alert button is ignored.
			if (null != m_oDealBlackCheckAlertBtn)
			{
				m_oDealBlackCheckAlertBtn.SetActive(bValue);
			}
		}
		#endregion //SetDealer

		#region Card Clear
		/// <summary>
		/// Starts the card return animation on every seat and the dealer, and returns whether any
		/// seat had cards. The flag passed to each seat stays true until two seats counted from the
		/// first seat with cards have been handled. Example: all three seats with cards pass true,
		/// true, false; seats [empty, cards, cards] pass true, true, true.
		/// </summary>
		public bool CardReturnAll()
		{
			List<uint> vEndGameReceiveSeatId = BLACKJACK_MODEL.gs_vEndGameReceiveSeatId;
			bool bFirstEnterEndGameReceiveSeatId = true;
			int count = 0;
			bool debug = false;

			for (int i = 0; i < gs_vGamePlayerUI.Count; ++i)
			{
				if (gs_vGamePlayerUI[i].IsGetCardCheck())
				{
					debug = true;
				}
				if (debug && bFirstEnterEndGameReceiveSeatId)
				{
					bFirstEnterEndGameReceiveSeatId = true;
					count++;
				}

				gs_vGamePlayerUI[i].CardAniReturn(bFirstEnterEndGameReceiveSeatId);

				if (bFirstEnterEndGameReceiveSeatId && count >= 2)
				{
					bFirstEnterEndGameReceiveSeatId = false;
				}
			}

			m_oGameDealer.CardAniReturn();

			return debug;
		}

		/// <summary>
		/// Returns all cards at once without animation and hides every card mark. Used by OnStandUp
		/// and OnRoundTournamentResult.
		/// </summary>
		public void AllCardDirectReturn()
		{
			CardMarkAllHide();

			if (m_oGameDealer)
			{
				m_oGameDealer.CardDirectReturn();
			}

			if (gs_vGamePlayerUI != null)
			{
				for (int i = 0; i < gs_vGamePlayerUI.Count; ++i)
				{
					gs_vGamePlayerUI[i].CardAllCardDirectReturn();
				}
			}
		}
		#endregion // Card Clear

		#region Chip Clear
		/// <summary>
		/// my value get
		/// </summary>
		public List<SChips> gs_vGameChipManager
		{
			// Table-level chip objects, cleared and emptied by AllTableChipsClear.
			get { return m_vGameChipManager; }
			set { m_vGameChipManager = value; }
		}

		/// <summary>
		/// personal user all chip delete
		/// </summary>
		public void AllTableChipsClear()
		{
			// Clears every chip object that is still present, then empties the list, so later bets
			// start with no entries.
			for (int i = 0; i < gs_vGameChipManager.Count; ++i)
			{
				SChips sChips = gs_vGameChipManager[i];

				if (null != sChips)
				{
					sChips.Clear();
				}
			}

			gs_vGameChipManager.Clear();
		}


		/// <summary>
		/// player chip dealer move (all)
		/// </summary>
		public void PlayerChipsToDealer()
		{
			// Each seat moves all of its chips to the dealer.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].ChipsAllToDealer();
			}
		}

		/// <summary>
		/// seat id and chips to dealer move
		/// </summary>
		private void StandUpChipClear(string _strPlayerId)
		{
			// Removes one player's leftover bets from every seat: main chips of hands from index 1
			// upward (hands are 1-based and slot 0 is not used), pair chips and insurance chips
			// whose bettor id matches. The taken chips are cleared only on that player's own seat.
			UIE_Player oPlayer = null;
			SPlayerHands oPlayerHand = null;
			SChips oChips = null;

			if (null == m_vGamePlayerUI)
			{
				return;
			}

			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				oPlayer = m_vGamePlayerUI[i];

				if (null == oPlayer.gs_vPlayerHands)
				{
					continue;
				}

				if (oPlayer)
				{
					for (int j = 1; j < oPlayer.gs_vPlayerHands.Count; j++)
					{
						oPlayerHand = oPlayer.gs_vPlayerHands[j];

						if (null == oPlayerHand)
						{
							continue;
						}

						for (int k = 0; k < oPlayerHand.gs_vMainChips.Count; k++)
						{
							oChips = oPlayerHand.gs_vMainChips[k];

							if (oChips && oChips.gs_strBetPlayerID == _strPlayerId)
							{
								oChips.Clear();
							}
						}
					}

					for (int k = 0; k < oPlayer.gs_vPairChips.Count; ++k)
					{
						oChips = oPlayer.gs_vPairChips[k];

						if (oChips && oChips.gs_strBetPlayerID == _strPlayerId)
						{
							oChips.Clear();
						}
					}

					for (int k = 0; k < oPlayer.gs_vInsuarChips.Count; ++k)
					{
						oChips = oPlayer.gs_vInsuarChips[k];

						if (oChips && oChips.gs_strBetPlayerID == _strPlayerId)
						{
							oChips.Clear();
						}
					}

					if (oPlayer.gs_strPlayerID == _strPlayerId && oPlayer.gs_oTakeChips)
					{
						oPlayer.gs_oTakeChips.Clear();
					}
				}
			}
		}


		/// <summary>
		/// Chip Sound Play
		/// </summary>
		/// <param name="_iChipCount"> number of chips </param>
		/// <param name="_fDelayTime"> Delay play time </param>
		/// <param name="_bSoundPlay"> whether using sound</param>
		public void ChipSoundPlay(int _iChipCount, float _fDelayTime, bool _bSoundPlay = true)
		{
			// Plays the single-chip sound for a count of 1 and the multi-chip sound otherwise,
			// after the given delay. A false flag skips both.
			if (_bSoundPlay == false)
			{
				return;
			}

			if (_iChipCount == 1)
			{
				SingletonTimerMan.GetInstance().DelayedCall(() =>
				{
					DoozyUI.UIManager.PlaySound("In_Play_Chip1");
				}, _fDelayTime);
			}
			else
			{
				SingletonTimerMan.GetInstance().DelayedCall(() =>
				{
					DoozyUI.UIManager.PlaySound("In_Play_Chipn");
				}, _fDelayTime);
			}
		}
		#endregion //Chip Clear

		#region PopUP

		#region Wait
		/// <summary>
		/// Wait Popup Call
		/// </summary>
		public void ShowWaitDlg()
		{
			// Opens the "place your bet" popup at most once. It is skipped while a
			// rebet-with-auto-deal is running, expands the league bar outside tournaments and
			// closes the reload popup. StartGame calls it by name through Invoke, so renaming it
			// breaks that call.
			if (m_oWaitDlg != null)
			{
				return;
			}

			if (m_oBetButtonUI.gs_bRebetandDealFlag == true)
			{
				return;
			}

			m_oWaitDlg = DoozyUI.UIManager.ShowNotification("Pop_In_PlaceYourBet");
			if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
			{
				ExpandLeagueBar();
			}

			if (m_oReloadingDlg)
			{
				m_oReloadingDlg.HideNotification(true);
				m_oReloadingDlg = null;
			}
		}
		#endregion // Wait

		#region ShowShufflingDlg
		/// <summary>
		/// Card Shuffling Popup Call
		/// </summary>
		public void ShowShufflingDlg()
		{
			// Opens the shuffling popup at most once. StartGame hides it at the next round start.
			if (m_oShufflingDlg != null)
			{
				return;
			}
			m_oShufflingDlg = DoozyUI.UIManager.ShowNotification("Pop_In_Shuffling");
		}
		#endregion //ShowShufflingDlg

		#region ShowLevelUpWindow
		/// <summary>
		/// Shows a level-up popup for the first entry that is mine, raises my level and has a
		/// non-zero bonus. The list is cleared inside the loop, which ends the loop, so at most one
		/// popup opens per call. Other entries are skipped.
		/// </summary>
		public void ShowLevelUpWindow()
		{
			for (int i = 0; i < BLACKJACK_PROXY.gs_vLevelUpInfo.Count; ++i)
			{
				Hashtable oData = (Hashtable)BLACKJACK_PROXY.gs_vLevelUpInfo[i];

				if (null == oData)
				{
					continue;
				}

				GameResult oGameResult = (GameResult)oData["gameresultdata"];

				if (false == BLACKJACK_MODEL.gs_oMyInfo.gs_strPlayerID.Equals(oGameResult.gs_strPlayerID))
				{
					continue;
				}

				if (BLACKJACK_MODEL.gs_oMyInfo.gs_iLevelId >= oGameResult.gs_iLevelId)
				{
					continue;
				}

				if (oGameResult.gs_llLevelUpBonusMoney == 0)
				{
					continue;
				}

				GlobalInfo.GetInstance().gs_oMyInfo.gs_iLevelId = oGameResult.gs_iLevelId;
				GlobalInfo.GetInstance().gs_oMyInfo.gs_iLevelExp = oGameResult.gs_iLevelExp;

				m_oLevelUpAndXpDlg = DoozyUI.UIManager.ShowNotification("Pop_In_LvUp");

				BLACKJACK_PROXY.gs_vLevelUpInfo.Clear();

				if (null != m_oLevelUpAndXpDlg)
				{
					m_oLevelUpAndXpDlg.notificationContainer.GetComponent<PopLevelUpPrefab>().RefreshPopup(oGameResult);
				}
			}
		}
		#endregion //ShowLevelUpWindow

		#region Reloading
		/// <summary>
		/// True while the reload popup is open. The field is set to null wherever that popup is
		/// hidden.
		/// </summary>
		public bool IsActiveReloadingDlg()
		{
			return (null != m_oReloadingDlg);
		}
		#endregion  // Reloading

		#region Special Change
		/// <summary>
		/// Opens the card-change popup for my seat. It uses the previously selected hand when that
		/// selection was on my seat, otherwise hand 1. Confirming cancels my end call, and
		/// cancelling runs fCancelCallBack.
		/// </summary>
		public void ShowSpecialChangeDlg(NoParamDelegate fCancelCallBack)
		{
			SetActiveTouchAction(false);

			Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

			int _iHandId = 1;
			uint _seatId = 0;
			if (m_uiPreSelectSeatId == oPlayer.gs_uiSeatID)
			{
				_iHandId = m_uiPreSelectHandsId;
			}
			else
			{
				_seatId = oPlayer.gs_uiSeatID;
				_iHandId = 1;
			}

			m_oSpecialChangeDlg = DoozyUI.UIManager.ShowNotification("Pop_In_Change", -1f, false, "InGameSceneController", "ShowSpecialChange", (UnityAction)null);
			if (null != m_oSpecialChangeDlg)
			{
				m_oSpecialChangeDlg.notificationContainer.GetComponent<PopSpecialChange>().OnStart((int)oPlayer.gs_uiSeatID, _iHandId, () =>
				{
					GetMyPlayerUI().CancelEndCall();
				}, fCancelCallBack);
			}
		}

		public void HideSpecialChangeDlg()
		{
			if (null != m_oSpecialChangeDlg)
			{
				m_oSpecialChangeDlg.HideNotification(true);
			}
		}
		#endregion //Special Change

		#region Loading
		/// <summary>
		/// Closes any open loading popup, then picks one by channel code: the free-bet one below
		/// 1000, the tournament one from 1000 upward.
		/// </summary>
		public void ShowPopup_Loading()
		{
			gs_oBackUI.SetGameEndEmoticonShow(false);
			uint channelCode = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;

			ClosePopup_Loading();

			if (1000 > channelCode)
			{
				m_oLoadingDlg = DoozyUI.UIManager.ShowNotification("PopLoading_Freebet");
			}
			else if (1000 <= channelCode && 100000 > channelCode)
			{
				m_oLoadingDlg = DoozyUI.UIManager.ShowNotification("PopLoading_Tounament");
			}
			else if (100000 <= channelCode)
			{
				m_oLoadingDlg = DoozyUI.UIManager.ShowNotification("PopLoading_Tounament");
			}
		}
		public void ClosePopup_Loading()
		{
			if (null != m_oLoadingDlg)
			{
				m_oLoadingDlg.HideNotification(true);
			}
		}
		#endregion //Loading

		#region Shop
		public void ShowPopup_RescuePoorUser()
		{
			// The greeting package is offered when the banner list contains it; otherwise the
			// special offer is shown.
			List<string> nameList = ContentsManager.Instance.GetPromotionListForBannerShop();
			if (nameList.Contains("GREETING_PACKAGE"))
			{
				ShopManager.Instance.ShowPopup_Promotion("GREETING_PACKAGE", null);
			}
			else
			{
				ShopManager.Instance.ShowPopup_Promotion("SPECIAL_OFFER", null);
			}
		}

		public void ShowPopup_Shop(EShopTabLocation shopTap = EShopTabLocation.CHIPS)
		{
			// The tab is set before the shop opens, so the shop reads it on start.
			ShopManager.Instance.shopTapLocation = shopTap;
			DoozyUI.UIManager.ShowNotification("PopShop", -1f, true, string.Empty, string.Empty, (UnityAction)null);
		}
        #endregion //Shop

		#region PopupController
		/// <summary>
		/// GameObject's _parent close
		/// </summary>
		/// <param name="obj"></param>
		public void HidePopup(GameObject obj)
		{
			// Looks for a UINotification on obj or any of its parents and hides it. Does nothing
			// when there is none.
			UINotification _notificationComponent = obj.GetComponentInParent<UINotification>();

			if (null != _notificationComponent)
			{
				_notificationComponent.HideNotification(true);
			}
		}

		/// <summary>
		/// Select Popup close
		/// </summary>
		/// <param name="notificationName"> popup's name</param>
		public void HidePopup(string notificationName)
		{
			// Looks up a notification by name and hides it. Does nothing for a null or empty name,
			// or when no notification has that name.
			if (string.IsNullOrEmpty(notificationName))
			{
				return;
			}

			UINotification _notificationComponent = UIManager.NotificationManager.GetUINotification(notificationName);
			if (null != _notificationComponent)
			{
				_notificationComponent.HideNotification(true);
			}
		}
		#endregion //PopupController
		#endregion //PopUP

		public CDealCardAni gs_oDealCardAni
		{
			get { return m_oDealCardAni; }
		}


		public CEndGameAni gs_oEndGameAni
		{
			get { return m_oEndGameAni; }
		}


		public CBustAni gs_oBustAni
		{
			get { return m_oBustAni; }
		}

		public CInsuranceAni gs_oInsuaranceAni
		{
			get { return m_oInsuaranceAni; }
		}

		public void ExpandLeagueBar(UIE_LeagueBar.EMode mode)
		{
			// Sets the mode before expanding, so the bar opens in that mode.
			m_oLeagueBar.Mode = mode;
			m_oLeagueBar.Expand(false);
		}


		public void ExpandLeagueBar()
		{
			m_oLeagueBar.Expand(false);
		}

		public void CollapseLeagueBar()
		{
			m_oLeagueBar.Collapse(false);
		}

		/// <summary>
		/// 초기, 중간 입장할 경우 init
		/// </summary>
		public void FirstRoomSet()
		{
			// Init SCene Info
			Clear();

			// FirstRoomSet. Rebuilds the scene from the room snapshot, on first entry or mid-game
			// entry. Steps: reset per-round state, capture the snapshot, apply the table visuals,
			// map the play state to a game state, set the bottom bar, cache the playing seat and
			// hand, seat players, request a direct seat, rebuild dealer and hands, and finally
			// restore my own seat and pending bets according to the game state.
			m_oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;


			if (NetworkManager.Instance.IsLogin() == true)
			{
				m_uiChannelID = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
			}

			m_oBackUI.DisplayMinMax();


			m_oBackUI.SetTableColor(m_uiChannelID);
			m_oBackUI.SetTableDeco(m_uiChannelID);
            m_oBackUI.SetTableNameNRoundNumber((int)m_uiChannelID);


			// Play state mapping: 0 is wait; 1 is playing when the dealer has cards, betting
			// otherwise; 2 is result. Example: state 1 with no dealer cards gives
			// GAMESTATE_BETTING.
			if (m_oRoomInfo.gs_iPlayState == 0)
			{
				BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_WAIT;
			}
			else if (m_oRoomInfo.gs_iPlayState == 1)
			{
				if (0 < m_oRoomInfo.gs_vDealerCards.Count)
				{
					BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_PLAYING;
				}
				else
				{
					BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_BETTING;
				}
				gs_oBackUI.ZoneUnSelectedAll();
			}
			else if (m_oRoomInfo.gs_iPlayState == 2)
			{
				BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_RESULT;
				gs_oBackUI.ZoneUnSelectedAll();
			}

            // 각 테이블 - 보너스 게이지
            if (false == GlobalInfo.GetInstance().gs_bRoundTournament)
			{
				m_oRoundEventGageUI.OnMoveGauge((uint)BLACKJACK_PROXY.gs_nBettingGauge);
			}

			// 앉지 않은 경우의 기본 버튼 세팅
			if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID <= 0)
			{
				// An unseated player joining an in-progress game, outside the tutorial, gets the
				// no-betting bar. Otherwise the buy-in bar is shown.
				if (BLACKJACK_PROXY.gs_uiGameState >= BlackjackDefine.GAMESTATE_PLAYING && false == BLACKJACK_PROXY.gs_bTutorialMode)
				{
					m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.NOSIT_NOBETTTING);
				}
				else
				{
					// buy-in UI단
					m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.NOSIT_BETTTING);
				}
			}


			m_uiPlayingSeatId = m_oRoomInfo.gs_uiPlayingSeatId;
			m_uiPlayingHandsId = m_oRoomInfo.gs_uiPlayingHandsId;

			// True when the state is playing or later. SetHands uses it to tell already-settled
			// hands apart.
			m_bGameBettingCheck = (BLACKJACK_PROXY.gs_uiGameState >= BlackjackDefine.GAMESTATE_PLAYING);

			m_oBetButtonUI.Init(m_oRoomInfo);

			SetPlayers();

			if (false == InGameManager.Instance.gs_bTutorialMode)
			{
				// A seat chosen before entry is requested directly when it is 1 to 5 and still
				// free.
				if (BLACKJACK_PROXY.gs_uiDirectSeatId >= 1 && BLACKJACK_PROXY.gs_uiDirectSeatId <= 5)
				{
					if (BLACKJACK_MODEL.IsCheckChairSitDown(BLACKJACK_PROXY.gs_uiDirectSeatId))
					{
						BLACKJACK_MODEL.SendSitDown(BLACKJACK_PROXY.gs_uiDirectSeatId, 0);
					}
				}
			}

			// 결과 상태에서는 핸드데이터를 쥐어줄 필요가 없다.
			if (2 != m_oRoomInfo.gs_iPlayState)
			{
				// Dealer first, because SetHands reads gs_oGameDealer.IsFirstCardAce.
				SetDealer();
				SetHands();

				if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_PLAYING)
				{
					if (m_oRoomInfo.gs_uiPlayingSeatId == 99)
					{
						gs_oGameDealer.ShowSelectMark(true);
					}
					else if (m_oRoomInfo.gs_uiPlayingSeatId > 0 && m_oRoomInfo.gs_uiPlayingSeatId < 6 && false == BLACKJACK_PROXY.AppPause)
					{
						BetUserMarkDisplay((int)m_oRoomInfo.gs_uiPlayingSeatId, (int)m_oRoomInfo.gs_uiPlayingHandsId, m_oRoomInfo.gs_iCurPlayerSeatID);
					}
				}
			}
		

            // 본인의 앉아있는지 체크
            if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID > 0)
			{
				// My playing money at entry becomes the betting cap checked by
				// onCompareTotalMoneyMinus and BettingEnableCheck.
				m_oStartUserMoney = BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney;

				GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 2;
				m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.SIT_NOBETTTING);

				m_oBetButtonUI.ShowBettingButton();
				m_oBackUI.StoreEnable(GlobalInfo.GetInstance().gs_bRoundTournament == false);
				m_oBackUI.StandUpEnable(true);

				for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
				{
					m_vGamePlayerUI[i].UserInfoHide(false);
				}
			}
			else
			{
                if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
				{
					if (false == BLACKJACK_PROXY.AppPause)
					{
						DoozyUI.UIManager.PlaySound("In_Free_EnterRoom");
					}
				}
			}


			// my player info w/ gameprogress check w/ menu panel
			if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID > 0)
			{
				UIE_Player oPlayer = GetMyPlayerUI();

				List<SBetInfoPlayer> vLastBetInfo = new List<SBetInfoPlayer>();
				for (int i = 0; i < m_oRoomInfo.gs_vBlackjackHandsInfo.Count; i++)
				{
					Data.SHandsInfo oHand = m_oRoomInfo.gs_vBlackjackHandsInfo[i];
					
					for (int j = 0; j < oHand.gs_vBettingPlayerInfos.Count; j++)
					{
						Data.SBettingPlayerInfo oPlayerInfo = oHand.gs_vBettingPlayerInfos[j];
						if (BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID.Equals(oPlayerInfo.gs_strPlayerId))
						{
							oPlayer.SetAccumulationBetInfo((int)oHand.gs_uiSeatId, oPlayerInfo.gs_strPlayerId, oPlayerInfo.gs_llInitBetMoney, oPlayerInfo.gs_llPairBetMoney);
						}
					}
				}

				if (LoadData<List<SBetInfoPlayer>>("AccumulateBet", out vLastBetInfo) == true)
				{
					oPlayer.gs_vAccumulateBetManager = vLastBetInfo;
				}

				// 게임 승패에 대한 정산
				if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_BETTING)
				{
					m_strBettingState = "initbetting";

					m_oBetButtonUI.NewGameBtn();

					// Rebet 기능 추가
					if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
					{
						Data.SRoomInfo oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;
						uint uiBetPlayerSeatId = BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID;

						// 베팅 이전 액션종료등으로 조건진입을 못했을때 강제 재베팅시킴
						if (oRoomInfo.gs_uiPlayingSeatId == uiBetPlayerSeatId)
						{
							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.gs_bDealButtonClick = true;
							m_oBetButtonUI.gs_bDealComplete = true;
							m_oBetButtonUI.gs_oRebetBtnEnable(false);
							m_oBetButtonUI.gs_oClearBtnEnable(false);

							if (m_vGamePlayerUI[(int)uiBetPlayerSeatId - 1].IsMainBetting((int)uiBetPlayerSeatId) == false)
							{
								GetMyPlayerUI().SetAccumulationBetInfo((int)uiBetPlayerSeatId, oRoomInfo.gs_llMinBetMoney, 0);
								BLACKJACK_MODEL.SendInitBetting(132, uiBetPlayerSeatId, oRoomInfo.gs_llMinBetMoney, 0);
							}
							// ready to bet 통신보내기
							BLACKJACK_MODEL.SendInitBettingComplete(true);
							BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_INITBETTING);
						}
						else if (oPlayer.IsReadyShow || InGameManager.Instance.gs_nCurRoundNumber == 1)
						{
							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.ShowSecondBtn(true);
						}
						else
						{
							m_oBetButtonUI.gs_oDoubleBetBtnEnable(false);
							m_oBetButtonUI.gs_oRebetBtnEnable(false);
							m_oBetButtonUI.ShowFirstBtn(true);
						}
					}
					else
					{
						ShowWaitDlg();

						// Normal table: existing temporary bets are dealt automatically unless
						// already marked ready. With no bets, the client asks for a reload, sends
						// ready and opens the zones for clicking.
						if (oPlayer.gs_vTempAccumulateBetManager.Count > 0)
						{
							if (oPlayer.IsReadyShow == false)
							{
								m_oBetButtonUI.AutoClickDeal();
							}
							m_oBetButtonUI.ShowSecondBtn(true);
						}
						else
						{
							ShowReloadingDlg();
							NetworkManager.Instance.SendIamReady(BlackjackDefine.READY_INITBETTING);

							m_oBetButtonUI.gs_oDealBtnEnable(false);
							m_oBetButtonUI.gs_oClearBtnEnable(false);
							m_oBetButtonUI.RebetCheck(false);
							m_oBackUI.SetZoneClickEvnetAdd();
						}
					}
				}
				else if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_PLAYING)
				{
					m_strBettingState = "betting";

					GetMyPlayerUI().ChangeRebutInfo();

					if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
					{
						HideSpecialChangeDlg();
					}

					m_oBackUI.SetStandBtnState(false);
					m_oBackUI.SetLobbyBtnState(GlobalInfo.GetInstance().gs_bRoundTournament);
					m_oBetButtonUI.GameButtonShow();

					// When the current turn belongs to me, m_oCurrentBettingInfo is rebuilt with
					// key 1 for the playing seat and hand, and the 137 request is sent again.
					if (InGameManager.Instance.BettingPlayerId.Equals(GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID))
					{
						Data.SRoomInfo oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;

						m_oCurrentBettingInfo.gs_strPlayerID = InGameManager.Instance.BettingPlayerId;
						m_oCurrentBettingInfo.gs_iKey = 1;
						m_oCurrentBettingInfo.gs_uiBetPlayerSeatId = BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID;
						m_oCurrentBettingInfo.gs_uiBetSeatId = m_uiPlayingSeatId;
						m_oCurrentBettingInfo.gs_uiHandsId = m_uiPlayingHandsId;
                        BLACKJACK_MODEL.SendBetting(m_oCurrentBettingInfo, 137, 0);
					}
				}
				else if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_RESULT)
				{
                    m_oBetButtonUI.GameButtonShow();

					ShowReloadingDlg();

					// In the result state, only an alive player sends the end-game ready.
					if (BLACKJACK_MODEL.gs_myUserinfo.gs_bIsAlive == true)
					{
						BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_ENDGAME);
					}
				}
			}
		}

		public void ExitRoom(Hashtable _oObject)
		{
			if (null == _oObject)
			{
				return;
			}

			string strPlayerID = (string)_oObject["strPlayerID"];
			if (null == strPlayerID)
			{
				TablePlayerCheckAndClear();
				return;
			}

			StandUpChipClear(strPlayerID);

			Data.SPlayerInfo exitPlayer = m_vRoundTournamentPlayer.Find(player => player.gs_strPlayerID == strPlayerID);
			m_vRoundTournamentPlayer.Remove(exitPlayer);


			if (BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID == strPlayerID)
			{
				CollapseLeagueBar();
			}
			else
			{
				// The boxed seat id is unboxed as int, so the sender has to store an int under
				// "iSeatID".
				int iSeatID = (int)_oObject["iSeatID"];
				if (0 != iSeatID)
				{
					// If the leaving seat was the one whose betting info was pending, the queue is
					// released so play does not stall.
					if (gs_uiBettingInfoNotiUserSeatId == iSeatID)
					{
						InGameManager.Instance.CallQueue("ExitRoom ->  Queue IgnoreTime Called");
					}

					Data.SPlayerInfo oMyPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

					int i = 0;
					if (false == oMyPlayer.gs_bIsPlayer) //me Not Sit
					{
						OnJoinBtnShow();
					}
					else if (true == oMyPlayer.gs_bIsAlive && BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_PLAYING)
					{
						// 게임 중에 다른 사람이 나갔을 경우
						for (i = 0; i < m_vGamePlayerUI.Count; i++)
						{
							if (m_vGamePlayerUI[i].gs_strPlayerID == strPlayerID)
							{
								m_vGamePlayerUI[i].UserInfoHide(true);
							}
						}
					}
					else
					{
						// 다른사람 나가고 joinbtn show
						for (i = 0; i < m_vGamePlayerUI.Count; ++i)
						{
							m_vGamePlayerUI[i].UserInfoShow();
						}
					}

					// Seat Click Return
					for (i = 0; i < m_vGamePlayerUI.Count; ++i)
					{
						if (m_vGamePlayerUI[i].gs_strPlayerID == strPlayerID)
						{
							m_vGamePlayerUI[i].SetChairStandUp();
						}
					}
				}
			}

			TablePlayerCheckAndClear();
		}


		/// <summary>
		/// User Not Sit, Session Join Completed
		/// </summary>
		private void OnJoinBtnShow()
		{
			// Each seat shows its join button.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].JoinBtnShow();
			}
		}

		/// <summary>
		/// Applies a confirmed sit-down. The player is added to the tournament list and the chair
		/// is filled. For my own seat the state becomes seated and the store and bet buttons are
		/// set for the game type; other seats only update the click-to-sit button. Seats joining a
		/// running game are grayed.
		/// </summary>
		public void SitDownProcess(Data.SPlayerInfo _oValue)
		{
			int iSeatID = (int)_oValue.gs_uiSeatID;

			int iChannelCode = BLACKJACK_PROXY.gs_oCurrentTableInfo.m_iChannelCode;

			if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId != "BLACKJACK")
			{
				// For non-"BLACKJACK" games this uses m_oRoundLoadingDlg, which
				// OninitRoundTournament creates.
				m_oRoundLoadingDlg.GetComponent<PopLoading_TounamentPrefab>().RefreshTimer();
			}

			m_vRoundTournamentPlayer.Add(_oValue);

			m_vGamePlayerUI[iSeatID - 1].SetChairSitDown(_oValue, false);

			if (iSeatID == (int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID)
			{
				m_oStartUserMoney = BLACKJACK_MODEL.gs_myUserinfo.gs_llPlayingMoney;

				GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 2;
				m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.SIT_NOBETTTING);

				if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
				{
					// 라운드토너, 스핀엔고는 상점이 들어갈 일이 없다.
					m_oBackUI.StoreEnable(false);
				}
				else
				{
					GetMyPlayerUI().ShowMySeatEffect();
					m_oBackUI.StoreEnable(true);
					// Overrides the StoreEnable(true) just above: spin-and-go channels keep the
					// store closed.
					if (ChannelListManager.Instance.IsSpinAndGoChannel(iChannelCode))
					{
						m_oBackUI.StoreEnable(false);
					}
					else
					{
						m_oBackUI.StoreEnable(true);
					}

					m_oBetButtonUI.MySitDownProcess();
					GetMyPlayerUI().ClearMultiBetManager();
					m_oBetButtonUI.NewGameBtn();
					m_oBetButtonUI.RebetCheck(false);
					m_oBackUI.StandUpEnable(true);

					for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
					{
						m_vGamePlayerUI[i].UserInfoHide(false);
					}

					if (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_BETTING)
					{
						m_oBackUI.SetZoneClickEvnetAdd();
					}
				}
			}
			else
			{
				m_oBetButtonUI.CheckClicktoSitbtnDisable();
			}

			// Players who sit while cards are in play are grayed until StartGame un-grays every
			// seat.
			if (BLACKJACK_PROXY.gs_uiGameState >= BlackjackDefine.GAMESTATE_PLAYING)
			{
				m_vGamePlayerUI[iSeatID - 1].SetImageGray();
			}
		}


		public void SitDownFail()
		{
		}


		/// <summary>
		/// Applies a stand-up from a hashtable with keys "strPlayerID", "strName" and "iSeatID" (a
		/// boxed uint). It removes the player's chips and chair, resets their zone bets during
		/// betting, and for my own stand-up resets the UI and money. It then releases the queue if
		/// needed, runs the empty-table check, and drops to the wait state when no live users
		/// remain.
		/// </summary>
		public void StandUpProcess(Hashtable _oObject)
		{
			if (null == _oObject)
			{
				return;
			}
			string strPlayerID = (string)_oObject["strPlayerID"];
			string strPlayerName = (string)_oObject["strName"];
			uint iSeatID = (uint)_oObject["iSeatID"];

			int i = 0;
			Data.SPlayerInfo oMyPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

			// 게임 중간에 스탠드업같은 경우 칩을 못 가져가서 베팅에 남아있는 칩 처리
			StandUpChipClear(strPlayerID);

			// Seat Click Return
			m_vGamePlayerUI[(int)iSeatID - 1].SetChairStandUp();

			// Game is Betting State
			if (BLACKJACK_PROXY.gs_uiGameState <= BlackjackDefine.GAMESTATE_BETTING)
			{
				// Bet Chip Hide
				for (i = 0; i < m_vGamePlayerUI.Count; ++i)
				{
					if (m_vGamePlayerUI[i])
					{
						m_vGamePlayerUI[i].SetMainChipReset(1, (int)iSeatID);
						m_vGamePlayerUI[i].SetPairChipReset((int)iSeatID);
					}
				}

				if (oMyPlayer.gs_strPlayerID == strPlayerID)
				{
					for (i = 0; i < m_vGamePlayerUI.Count; ++i)
					{
						if (m_vGamePlayerUI[i])
						{
							m_vGamePlayerUI[i].gs_vAccumulateBetManager.Clear();
						}
					}
				}
			}
			else if (BLACKJACK_PROXY.gs_uiGameState >= BlackjackDefine.GAMESTATE_PLAYING)
			{
				// Game is Playing State

				bool bAllStop = false;
				for (i = 0; i < m_vGamePlayerUI.Count; ++i)
				{
					// bAllStop becomes true as soon as any seat still has a player. Only a fully
					// empty table releases the queue here.
					if (null != m_vGamePlayerUI[i] && string.Empty != m_vGamePlayerUI[i].gs_strPlayerID)
					{
						bAllStop = true;
						break;
					}
				}

				if (false == bAllStop)
				{
					InGameManager.Instance.CallQueue("StandUpProcess ->  Queue IgnoreTime Called");
				}
			}

			// 본인 standUp 을 하였을 경우 SITDOWN 상태로 변경하고 버튼 활성화
			if (oMyPlayer.gs_strPlayerID.Equals(strPlayerID))
			{
				gs_oBackUI.SetGameEndEmoticonShow(false);

				m_oBetButtonUI.gs_bDealButtonClick = false;

				GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 1;
				m_oBackUI.StandUpEnable(false);
				m_oBackUI.StoreEnable(true);

				// Insurance Ans
				InsuaranceManager.Instance.CloseWindow();

				if (null != m_oWaitDlg)
				{
					m_oWaitDlg.HideNotification(true);
				}

				CollapseLeagueBar();

				// UI 처리 - 버튼정보
				m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.NOSIT_BETTTING);
				OnJoinBtnShow();

				ShowLevelUpWindow();


				long llGameResultBackToTotalMoney = 0;

				long llNextTotalMoney = 0;
				long llInc = 0;


				Data.SPlayerInfo myplayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
				// Example: result money 10000, level-up money not yet applied 500, current total
				// 9000. The next total is 9500 and the change of 500 is passed to
				// UpdateMoneyBankRoll.
				if (myplayer.gs_llGameResultToTotalMoney > 0)
				{
					llGameResultBackToTotalMoney = BLACKJACK_PROXY.GetDontApplyLevelUpMoney();
					llNextTotalMoney = myplayer.gs_llGameResultToTotalMoney - llGameResultBackToTotalMoney;

					llInc = llNextTotalMoney - GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;
					UpdateMoneyBankRoll(llInc, true);

				}
				else if (myplayer.gs_llPlayingMoney > 0 && BLACKJACK_PROXY.gs_uiGameState < BlackjackDefine.GAMESTATE_PLAYING)
				{
					// 베팅 시작시 일시불이 안들어 올수도 있어서서 체크하였음.
					llGameResultBackToTotalMoney = BLACKJACK_PROXY.GetDontApplyLevelUpMoney();
					llNextTotalMoney = myplayer.gs_llPlayingMoney - llGameResultBackToTotalMoney;

					llInc = llNextTotalMoney - GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;
					UpdateMoneyBankRoll(llInc, true);
				}
			}
			else
			{
				// 자신이 위치넘버에 있으나 자리에 앉지 않은 경우
				if (false == oMyPlayer.gs_bIsPlayer)
				{
					// 다른 사람이 앉지 않았을 경우 JOIN 버튼 활성화
					OnJoinBtnShow();
				}
				else if (
					(true == oMyPlayer.gs_bIsAlive) && (BLACKJACK_PROXY.gs_uiGameState == BlackjackDefine.GAMESTATE_PLAYING)
					)
				{
					// 게임 중에 다른 사람이 나갔을 경우
					m_vGamePlayerUI[(int)iSeatID - 1].UserInfoHide(false);
				}
				else
				{
					// 다른사람 나가고 joinbtn show
					for (i = 0; i < m_vGamePlayerUI.Count; ++i)
					{
						m_vGamePlayerUI[i].UserInfoShow();
					}
				}
			}

			// The queue is released when my insurance answer has not arrived, so the stand-up does
			// not leave it waiting.
			if (false == BLACKJACK_MODEL.gs_bMySelectInsuranceReceived)
			{
				InGameManager.Instance.CallQueue("StandUpProcess ->  Queue IgnoreTime Called");
			}

			TablePlayerCheckAndClear();

			// With no live users left, the game returns to wait and any pending table change is
			// applied.
			if (0 == BLACKJACK_MODEL.GetLiveUserCount())
			{
				BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_WAIT;
				if (true == BLACKJACK_PROXY.gs_bChangeTableInfo)
				{
					ChangeTableInfo();
				}
			}

			DoozyUI.UIManager.PlaySound("In_Free_SitDown");
		}


		/// <summary>
		/// 대화접수 처리
		/// </summary>
		/// <param name="_oData">대화접수정보</param>
		public void UserChat(Hashtable _oData)
		{
			// Splits the message on '/'. Index 1 is the category and the last part carries the
			// value. Example: "x/neonping/35" calls ChangePlayerPing(seat, 35), and "x/emoti/4"
			// shows emoticon 4. Messages with fewer than two parts, or with a value that is not a
			// number, are ignored.
			Hashtable oData = _oData;
			string strMsg = (string)oData["strMsg"];
			string[] strSplit = strMsg.Split('/');

			if (strSplit.Length < 2)
			{
				return;
			}

			int iPlayerSeatId = (int)oData["iSeatID"];


			switch (strSplit[1]) // 대화분류
			{
				case "emoti":
				{
					Data.SPlayerInfo oMyPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
					// With the emoticon option off, only emoticons from my own seat are shown.
					if (false == GlobalInfo.GetInstance().gs_bOptionEmoticonAndChat)
					{
						if (false == oMyPlayer.gs_uiSeatID.Equals((uint)iPlayerSeatId))
						{
							return;
						}
					}

					if (strSplit.Length > 0)
					{
						int iEmoticon = 0;
						if (int.TryParse(strSplit[strSplit.Length - 1], out iEmoticon))
						{
							ShowEmoticon(iPlayerSeatId, iEmoticon);
						}
					}
				}
				break;

				case "chat":
				break;

				case "avatar":
				break;

				case "neonping":
				{
					if (3 <= strSplit.Length)
					{
						int ping = 0;
						if (int.TryParse(strSplit[strSplit.Length - 1], out ping))
						{
							ChangePlayerPing(iPlayerSeatId, ping);
						}
					}
				}
				break;

				case "neontiebreak":
				{
					if (3 <= strSplit.Length)
					{
						int idx = 0;
						if (int.TryParse(strSplit[strSplit.Length - 1], out idx))
						{
							SelectTieBreakCard(iPlayerSeatId, idx);
						}
					}
				}
				break;

				case "neontiebreakready":
				break;

				default:
					break;
			}
		}

		private void SelectTieBreakCard(int iPlayerSeatId, int idx)
		{
			// Requires the tie-break popup opened by OnRoundTournamentResult, and a positive seat
			// id.
			if (null == m_oTieBreakDlg)
			{
				return;
			}

			if (iPlayerSeatId <= 0)
			{
				return;
			}

			m_oTieBreakDlg.GetComponentInChildren<PopTiePrefab>().OnSelectedCard(m_vGamePlayerUI[iPlayerSeatId - 1].gs_strPlayerID, idx, false);
		}

		private void ChangePlayerPing(int iPlayerSeatId, int iPing)
		{
			// Seat ids of 0 or less are ignored; the rest index the seat list at seat - 1.
			if (iPlayerSeatId <= 0)
			{
				return;
			}

			m_vGamePlayerUI[iPlayerSeatId - 1].OnChangePing(iPing);
		}


		private void ShowEmoticon(int iPlayerSeatId, int iEmoticonType)
		{
			if (iPlayerSeatId <= 0)
			{
				return;
			}

			m_vGamePlayerUI[iPlayerSeatId - 1].OnEmoticonShow(iEmoticonType);
		}

		private void onAutoSeatDown(int iSitid = 0)
		{
			// Seat 0 is the default and leaves the seat choice to the server.
			BLACKJACK_MODEL.SendSitDown(iSitid, 0, GlobalInfo.GetInstance().gs_oMyInfo.CurrentAvatarID);
		}

		public void OnRoundTournamentSitDownDecision()
		{
			// Fills the round loading popup with the current tournament players, my room and my
			// seat. It does nothing when that popup was not created.
			if (null == m_oRoundLoadingDlg)
			{
				return;
			}

			Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
			if (m_vRoundTournamentPlayer.Count > 0)
			{
				m_oRoundLoadingDlg.GetComponent<PopLoading_TounamentPrefab>().SetPlayInfo(m_vRoundTournamentPlayer, (uint)oPlayer.gs_iRoomID, oPlayer.gs_uiSeatID, null);
			}

			m_oBetButtonUI.MySitDownProcess();
		}

		/// <summary>
		/// gamestart
		/// </summary>
		public void StartGameNoti()
		{
			// StartGameNoti. When no main chips are on the table, the card return animation runs
			// first, and StartGame is delayed by one second if any cards were returned. Otherwise
			// the game starts at once.
			if (false == IsBettingCheck())
			{
				// 베팅이 없으면 카드 회수 연출 후 게임을 시작한다.
				if (gs_oEndGameAni.CardReturn() == true)
				{
					SingletonTimerMan.GetInstance().DelayedCall(StartGame, 1);
				}
				else
				{
					StartGame();
				}
			}
			else
			{
				StartGame();
			}

			// Must stay after the StartGame calls: StartGame runs Clear(), which resets
			// m_bStartGame to false.
			m_bStartGame = true;

		}

		/// <summary>
		/// Starts a new round. Spin-and-go without prize info leaves the room. Otherwise it resets
		/// bet totals and popups, clears the table if a previous round is still shown, and sets the
		/// state to betting. Normal tables then open betting for everyone; tournaments play the
		/// round animation and hand the turn to the first seat.
		/// </summary>
		private void StartGame()
		{

			int iChannelId = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
			if (ChannelListManager.Instance.IsSpinAndGoChannel(iChannelId))
			{
				if (null == BLACKJACK_PROXY.PrizeInfoNoti)
				{
					BLACKJACK_MODEL.OnClientExitRoom();
					return;
				}
			}

			clearTotalBetMoney();
			SetDealBackjCheckAlert(false);

			// This round's starting money is the cap for every bet check until the next StartGame.
			m_oStartUserMoney = NetworkManager.Instance.gs_myUserinfo.gs_llPlayingMoney;
			m_strBettingState = "initbetting";


			if (m_oShufflingDlg)
			{
				m_oShufflingDlg.HideNotification(true);
			}

			if (m_oBettingAni != null)
			{
				m_oBettingAni.OnClearChip();
			}

			gs_oBetButtonUI.gs_bDealComplete = false;
			Data.SPlayerInfo player = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
			if (m_oWaitDlg != null && player.gs_bIsPlayer == true)
			{
				m_oBackUI.MySeletBettingZoneShow((int)player.gs_uiSeatID);
			}

			// Game End Status Init
			m_oEndGameAni.ProcessEnd(false);

			if (true == BLACKJACK_PROXY.gs_bChangeTableInfo)
			{
				ChangeTableInfo();
			}

			foreach (var p in m_vGamePlayerUI)
			{
				p.SetImageNoGray();
			}


			// AllHandsClear_GameStart로직 중복실행 방지
			if (BlackjackDefine.GAMESTATE_RESULT == BLACKJACK_PROXY.gs_uiGameState || BlackjackDefine.GAMESTATE_PLAYING == BLACKJACK_PROXY.gs_uiGameState)
			{
				TableClear();
			}

			AllHandsClear_GameStart();

			BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_BETTING;

			Clear();

			NetworkManager.Instance.RecvDealCardNoti = false;


			m_bGameResult = false;


			// 서버에 응답대기중일경우 스탠드업 명령이 있을 때 바로 퇴장명령처리.
			if (false == GlobalInfo.GetInstance().gs_bRoundTournament)
			{
				// A reserved exit is carried out at the round boundary by leaving the room; the
				// rest of the round start is skipped.
				if (m_oBackUI.gs_bReserveExitGame == true)
				{
					System.DateTime dt;
					dt = new System.DateTime();
					GlobalInfo.GetInstance().gs_oSendExitGameTime = dt.Second;
					BLACKJACK_MODEL.SendExitRoom();
					return;
				}
				else if (false == player.gs_bIsAlive)
				{
					m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.NOSIT_BETTTING);
				}

				// FREEBET - 보너스 배팅 게이지  
				bool bDelayPop = m_oRoundEventGageUI.OnCheckBonusStage(BLACKJACK_PROXY.gs_nBettingGauge);
				// Invoke looks the method up by its name string. The wait popup is delayed 1.35 s
				// when the bonus-stage effect plays.
				Invoke("ShowWaitDlg", bDelayPop == true ? 1.35f : 0f);

				if (player.gs_bIsPlayer)
				{
					m_oBetButtonUI.StartGameInit();
					m_oBetButtonUI.RebetCheck(false);
					m_oBackUI.SetZoneClickEvnetAdd();
					m_oBackUI.MySeletBettingZoneShow((int)player.gs_uiSeatID);

				}

				// Normal tables highlight every zone, while tournaments below unselect them and
				// give the turn to one seat.
				gs_oBackUI.ZoneSelectedAll();
			}
			else
			{
				m_iRoundTourCurrentRound = (int)BLACKJACK_PROXY.gs_nCurRoundNumber;
				if (player.gs_bIsPlayer == true && player.gs_bIsAlive == true)
				{
					m_oBetButtonUI.StartGameInit();
					m_oBetButtonUI.RebetCheck(false);
					m_oBackUI.SetZoneClickEvnetAdd();
				}

				gs_oBackUI.ZoneUnSelectedAll();

				OnGameStartRoundAni();

				m_oBetButtonUI.initBettingEnabled(false);

				// 딜칩이동
				SingletonTimerMan.GetInstance().DelayedCall(() =>
				{
					SetDealChip((int)BLACKJACK_PROXY.gs_nFirstTurnSeatId);
				}
				, 0.7f);


				// The betting turn starts at 0.5 s, before the deal chip moves at 0.7 s.
				// OnInitBettingNoti itself waits for the round animation.
				SingletonTimerMan.GetInstance().DelayedCall(
				() =>
				{
					OnInitBettingNoti(InGameManager.Instance.gs_nFirstTurnSeatId);
				}
				, 0.5f);

				SetRank();
			}

			m_oSplitChangeAni.Clear();

			// game start 라운드 시작 - 표시된 게이지 hide
			for (int i = 0; i < gs_vGamePlayerUI.Count; i++)
			{
				gs_vGamePlayerUI[i].UserInfoShow();
			}

			// game state 0
			gs_uiBettingInfoNotiUserSeatId = 0;

			gs_oBackUI.SetGameEndEmoticonShow(false);

			// If a reload popup was up, leftover chips of every seated player are cleared along
			// with it.
			if (m_oReloadingDlg)
			{
				m_oReloadingDlg.HideNotification(true);
				m_oReloadingDlg = null;

				for (int i = 0; i < m_vGamePlayerUI.Count; i++)
				{
					if (null == m_vGamePlayerUI[i])
					{
						continue;
					}

					if (m_vGamePlayerUI[i].gs_strPlayerID == string.Empty)
					{
						continue;
					}

					StandUpChipClear(m_vGamePlayerUI[i].gs_strPlayerID);
				}
				m_oBackUI.HideMyturnArrowEffect();
			}
		}

		/// <summary>
		/// Gives each seat a rank of 1 plus the number of seats with more money; ties share a rank.
		/// Example: money [500, 900, 500] gives ranks 2, 1, 2. The call sits in the inner loop, so
		/// the last call for each seat carries the full count.
		/// </summary>
		private void SetRank()
		{
			for (int i = 0; i < gs_vGamePlayerUI.Count; i++)
			{
				int count = 0;
				for (int j = 0; j < gs_vGamePlayerUI.Count; j++)
				{
					if (i != j && gs_vGamePlayerUI[i].gs_llPlayerMoney < gs_vGamePlayerUI[j].gs_llPlayerMoney)
						count++;

					int rank = count + 1;
					gs_vGamePlayerUI[i].OnRoundTMCurrentRank(rank);
				}
			}
		}

		/// <summary>
		/// allBetting Info. Lock. Single-use in RoundTournament
		/// </summary>
		/// <returns></returns>
		private bool IsBettingCheck()
		{
			// True when any seat's hand 1 has a main chip with a positive count. Seats with no
			// hand list are skipped.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (null == m_vGamePlayerUI[i].gs_vPlayerHands)
				{
					continue;
				}

				for (int j = 0; j < m_vGamePlayerUI[i].gs_vPlayerHands[1].gs_vMainChips.Count; ++j)
				{
					if (0 < m_vGamePlayerUI[i].gs_vPlayerHands[1].gs_vMainChips[j].GetChipCount())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Round-progressive logic
		/// </summary>
		private void OnGameStartRoundAni()
		{
			// On round 1 my seat effect is also shown before the round animation starts.
			if (1 == m_iRoundTourCurrentRound)
			{
				GetMyPlayerUI().ShowMySeatEffect();
			}

			m_oRoundtourStartTypeAni.Start(m_iRoundTourCurrentRound);
		}

		/// <summary>
		/// deal chip move
		/// </summary>
		/// <param name="idx">seat-id</param>
		private void SetDealChip(int idx)
		{
			// An index of 0 or less hides the deal chip. Otherwise the chip tweens for 0.3 s with
			// OutQuart to that seat's boss-chip position.
			if (null == m_oDealChip)
			{
				return;
			}

			if (idx <= 0)
			{
				m_oDealChip.SetActive(false);
			}
			else
			{
				Transform target = m_oGameUIPos.gs_vBossChipPos[idx - 1].transform;
				m_oDealChip.transform.DOMove(target.position, 0.3f).SetEase(Ease.OutQuart);

				m_oDealChip.SetActive(true);
			}
		}


		/// <summary>
		/// new betting start
		/// </summary>
		/// <param name="iSeatId"></param>
		public void OnInitBettingNoti(uint iSeatId)
		{
			// Records the playing seat in the snapshot, then starts the betting turn. It waits 1.5
			// s when the round animation has not finished moving.
			if (null != m_oRoomInfo)
			{
				m_oRoomInfo.gs_uiPlayingSeatId = iSeatId;
			}

			if (null != m_oRoundtourStartTypeAni)
			{
				if (m_oRoundtourStartTypeAni.MoveComplete == true)
				{
					OnInitBetting((int)iSeatId);
				}
				else
				{
					SingletonTimerMan.GetInstance().DelayedCall(() =>
					{
						OnInitBetting((int)iSeatId);
					}
					, 1.5f);
				}
			}
			else
			{
				OnInitBetting((int)iSeatId);
			}
		}

		/// <summary>
		/// Moves the cooldown display from the previous betting seat to this one. If the seat is
		/// mine, betting is enabled: arrow effect, zones, cleared bet managers, new-game buttons
		/// and the turn sound. Otherwise my betting UI is turned off.
		/// </summary>
		private void OnInitBetting(int iSeatId)
		{
			if (0 != m_uiCoolTimeInitBeforPos)
			{
				m_vGamePlayerUI[m_uiCoolTimeInitBeforPos - 1].CoolTimeEnd();
			}
			if (0 < iSeatId)
			{
				m_vGamePlayerUI[iSeatId - 1].CoolTimeStart();
				m_uiCoolTimeInitBeforPos = iSeatId;
			}

			if (BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID == iSeatId)
			{
				if (m_iRoundTourCurrentRound <= 1)
				{
					// In rounds 1 and below the arrow is shown 1.5 s later, by method name through
					// Invoke on the table UI.
					m_oBackUI.Invoke("ShowMyturnArrowEffect", 1.5f);
				}
				else
				{
					m_oBackUI.ShowMyturnArrowEffect();
				}
				m_oBetButtonUI.StartGameInit();
				m_oBackUI.SetZoneClickEvnetAdd();
				m_oBackUI.MySeletBettingZoneShow((int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID);
				m_oBackUI.ZoneSelectedEach((int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID, true);
				GetMyPlayerUI().ClearMultiBetManager();
				m_oBetButtonUI.NewGameBtn();
				m_oBetButtonUI.RebetCheck(false);

				if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
				{
					m_oBackUI.SetStandBtnState(false);
				}
				else
				{
					m_oBackUI.StandUpEnable(true);
				}
				DoozyUI.UIManager.PlaySound("In_Round_YourTurn");
			}
			else
			{
				gs_oBackUI.ZoneUnSelectedAll();
				gs_oBackUI.MySeletBettingZoneHide();
				m_oBetButtonUI.initBettingEnabled(false);
				m_oBackUI.HideMyturnArrowEffect();
			}
		}

		#region PlayerBetting
		/// <summary>
		/// betting call
		/// </summary>
		/// <param name="_uiBetSeatId"> betting seatID</param>
		/// <param name="_uiZone"> betting Zone ID</param>
		public void CallBetting(int _uiBetSeatId, int _uiZone)
		{
			// Handles a zone tap during betting only, and not while a bet request is locked. For a
			// seated player it checks the zone rules and the money cap, adds the amount to the
			// round total, records it as a main or pair bet, and sends it. Example: start money
			// 10000, already bet 9500, chip 1000 gives 10500 > 10000, so nothing is sent.
			if (BLACKJACK_PROXY.gs_uiGameState != BlackjackDefine.GAMESTATE_BETTING)
			{
				return;
			}

			if (BLACKJACK_PROXY.gs_bBettingSendLock)
			{
				return;
			}

			if (BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer)
			{
				if (false == BettingEnableCheck(_uiBetSeatId, _uiZone, m_oBetButtonUI.gs_llSelectBetMoney))
				{
					return;
				}

				// 보유 금액을 초과하는 베팅을 막는다.
				if (onCompareTotalMoneyMinus(m_oBetButtonUI.gs_llSelectBetMoney))
				{
					return;
				}

				// The total is raised before the answer arrives, so rapid taps are checked against
				// the running sum.
				onAddUserBettingMoney(_uiBetSeatId, BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID, m_oBetButtonUI.gs_llSelectBetMoney);

				// init betting
				if (BlackjackDefine.ZONETYPE_PAIR == _uiZone)
				{
					GetMyPlayerUI().SetAccumulationBetInfo(_uiBetSeatId, 0, m_oBetButtonUI.gs_llSelectBetMoney);
					BLACKJACK_MODEL.SendInitBetting(132, (uint)_uiBetSeatId, 0, m_oBetButtonUI.gs_llSelectBetMoney);
				}
				else
				{
					GetMyPlayerUI().SetAccumulationBetInfo(_uiBetSeatId, m_oBetButtonUI.gs_llSelectBetMoney, 0);
					BLACKJACK_MODEL.SendInitBetting(132, (uint)_uiBetSeatId, m_oBetButtonUI.gs_llSelectBetMoney, 0);
				}
			}

			Data.SPlayerInfo player = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
			m_oBackUI.MyClickEffectHide((int)player.gs_uiSeatID);
		}


		/// <summary>
		/// set an bet's chip animation
		/// </summary>
		/// <param name="oInitBettingAns"> BettingAnswer's Initial packet</param>
		public void BettingAns(Data.SInitBettingAns oInitBettingAns)
		{
			// Applies a first-bet answer. Answers from players who are unknown, dead or not
			// playing are dropped. Code 131 runs an undo, negative amounts run a chip-switch undo,
			// and anything else is a normal bet animated unless the seat reports it over the
			// limit. For my own answers the matching lock is set. For other bettors the bet info
			// is also stored on their seat.
			if (oInitBettingAns == null)
			{
				return;
			}

			
			bool bIamPlayer = false;
			string YIMBLDebug = string.Empty;

			Data.SPlayerInfo oPlayer = null;

			oPlayer = BLACKJACK_MODEL.GetPlayerInfoWithID(oInitBettingAns.gs_strBetPlayerId) as Data.SPlayerInfo;

			if (oPlayer != null)
			{
				if (false == oPlayer.gs_bIsPlayer || false == oPlayer.gs_bIsAlive)
				{
					YIMBLDebug = "BettingAns id" + oInitBettingAns.gs_strBetPlayerId
						+ " alive:" + oPlayer.gs_bIsAlive + " bplayer:" + oPlayer.gs_bIsPlayer;
					return;
				}
			}
			else
			{
				YIMBLDebug = "BettingAns null player id" + oInitBettingAns.gs_strBetPlayerId;
				return;
			}
			
			oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
			{
				if (oInitBettingAns.gs_uiBettingButton == 131)
				{
					/**
					 * Undo time, non-relative BetFlag with PacketParam
					 */
					if (oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
					{
						// My own undo locks clear, resets my round total and re-enables the rebet
						// check.
						gs_bClearLock = true;
						bIamPlayer = true;
						clearTotalBetMoney();
						m_oBetButtonUI.RebetCheck(true);
					}

					m_oBettingAni.ReturnBetChipUndo((int)oInitBettingAns.gs_uiBetSeatId, (int)oInitBettingAns.gs_uiBetPlayerSeatId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney, bIamPlayer);
					if (false == oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
					{
						m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].SetMyBetInfoUndo((int)oInitBettingAns.gs_uiBetSeatId, oInitBettingAns.gs_strBetPlayerId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
					}
				}
				else if (0 > oInitBettingAns.gs_llBetMoney
						|| 0 > oInitBettingAns.gs_llPairBetMoney)
				{
					/**
					 * SwitchChipButton, non-relative BetFlag with PacketParam
					 * 이 부분도 다중배팅
					 */
					if (oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
					{
						// My own chip switch locks undo and raises the lock count that
						// gs_iLockReferenceCount releases at 0.
						gs_bUndoLock = true;
						gs_iLockReferenceCount = gs_iLockReferenceCount + 1;
						bIamPlayer = true;
					}

					m_oBettingAni.ReturnBetChipUndo((int)oInitBettingAns.gs_uiBetSeatId, (int)oInitBettingAns.gs_uiBetPlayerSeatId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney, bIamPlayer);

					if (false == oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
					{
						m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].SetMyBetInfoUndo((int)oInitBettingAns.gs_uiBetSeatId, oInitBettingAns.gs_strBetPlayerId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
					}
				}
				else
				{
					/**
					 * Finally, this point is NormalBetting
					 * Betting Chip Animation Play
					 */
					if (false == m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].IsBettingMoneyOver2(oInitBettingAns))
					{
						if (oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
						{
							gs_bBetLock = true;
							gs_iLockReferenceCount = gs_iLockReferenceCount + 1;
							bIamPlayer = true;
						}
						// 베팅했을 때 패판 부족현상이 생겨서 명기하였음.
						m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].CalculateDisplayMoney(oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
						
						m_oBettingAni.ChipBetting(oInitBettingAns, false, bIamPlayer);
						if (false == oPlayer.gs_strPlayerID.Equals(oInitBettingAns.gs_strBetPlayerId))
						{
							m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].SetAccumulationBetInfo((int)oInitBettingAns.gs_uiBetSeatId, oInitBettingAns.gs_strBetPlayerId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
						}
					}
				}
			}
		}


		/// <summary>
		/// betting ans fail
		/// Multi Bet Error Message
		/// </summary>
		/// <param name="_oValue"></param>
		public void BettingAnsFail(Hashtable _oValue)
		{
			// Picks the main zone when the "mainbet" entry is a non-null string, otherwise the
			// pair zone, and shows the multi-bet error on the seat from "betseatid", which must be
			// a boxed int.
			if (null == _oValue)
			{
				return;
			}

			Hashtable oData = _oValue;

			int _zone = 0;
			if ((string)oData[(object)"mainbet"] != null)
			{
				_zone = (int)BlackjackDefine.ZONETYPE_MAIN;
			}
			else
			{
				_zone = (int)BlackjackDefine.ZONETYPE_PAIR;
			}

			m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORMULTIBET, _zone, (int)(oData[(object)"betseatid"]));
		}
		#endregion PlayerBetting

		#region Betting_Check
		/// <summary>
		/// betting acceptability
		/// </summary>
		/// <param name="_uiBetSeatId"></param>
		/// <param name="_uiZone"></param>
		/// <returns></returns>
		public bool BettingEnableCheck(int _uiBetSeatId, int _uiZone, long _llCheckMoney)
		{
			// Returns true only when the bet may be sent as chosen. It fails when no chip is
			// selected, on a pair bet without a main bet, or when the multi-bet or minimum rules
			// fail. When over the zone maximum, it instead sends the remaining room up to the
			// maximum itself, if positive and within the start money, and still returns false so
			// the caller does not send the original amount.
			if (-1 == m_oBetButtonUI.gs_iSelectChipIndex)
			{
				return false;
			}

			Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

			UIE_Player oPlayerUi = GetMyPlayerUI();
			if (BlackjackDefine.ZONETYPE_PAIR == _uiZone)
			{
				if (false == oPlayerUi.IsMainBetting(_uiBetSeatId))
				{
					m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORPAIRBET, _uiZone, (int)_uiBetSeatId);
					return false;
				}
			}

			if (false == m_vGamePlayerUI[_uiBetSeatId - 1].IsMultiBetEnalbleCheck(_uiZone, (int)oPlayer.gs_uiSeatID))
			{
				m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORMULTIBET, _uiZone, (int)_uiBetSeatId);
				return false;
			}

			// IsBettingMoneyLack returning false leads to the minimum-bet error.
			if (false == oPlayerUi.IsBettingMoneyLack(_uiBetSeatId, _uiZone, _llCheckMoney))
			{
				m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORZONEMIN, _uiZone, (int)_uiBetSeatId);
				return false;
			}

			if (false == oPlayerUi.IsBettingMoneyOver(_uiBetSeatId, _uiZone, _llCheckMoney))
			{
				m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORZONEMAX, _uiZone, (int)_uiBetSeatId);

				long maxCheckMoney = 0;
				long currentBetMoney = 0;

				Data.SRoomInfo roomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;

				//GetBetMoney
				SBetInfoPlayer betInfoManager = oPlayerUi.GetMyBetInfo(_uiBetSeatId, oPlayer.gs_strPlayerID);
				if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
				{
					if (null == betInfoManager)
					{
						currentBetMoney = 0;
					}
					else
					{
						currentBetMoney = betInfoManager.gs_llMainMoney;
					}

					if (0 >= currentBetMoney)
					{
						maxCheckMoney = roomInfo.gs_llMaxBetMoney;
					}
					else
					{
						// Example: maximum 5000 and current main bet 3000 give 2000. With start
						// money 10000 and 3000 already bet, 5000 ≤ 10000, so 2000 is added,
						// recorded and sent.
						maxCheckMoney = roomInfo.gs_llMaxBetMoney - currentBetMoney;
					}

					if (0 >= maxCheckMoney)
					{
						return false;
					}

					// 최대베팅을 초과하는 상황인지 가드
					if (m_oStartUserMoney.CompareTo(m_oUserTotalBetMoney + maxCheckMoney) < 0)
					{
						return false;
					}

					onAddUserBettingMoney(_uiBetSeatId, BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID, maxCheckMoney);

					GetMyPlayerUI().SetAccumulationBetInfo(_uiBetSeatId, maxCheckMoney, 0);
					BLACKJACK_MODEL.SendInitBetting(132, (uint)_uiBetSeatId, maxCheckMoney, 0);
				}
				else
				{
					if (null == betInfoManager)
					{
						currentBetMoney = 0;
					}
					else
					{
						currentBetMoney = betInfoManager.gs_llPairMoney;
					}

					if (0 >= currentBetMoney)
					{
						maxCheckMoney = roomInfo.gs_llMaxPairBetMoney;
					}
					else
					{
						maxCheckMoney = roomInfo.gs_llMaxPairBetMoney - currentBetMoney;
					}

					if (0 >= maxCheckMoney)
					{
						return false;
					}

					// 최대베팅을 초과하는 상황인지 가드
					if (m_oStartUserMoney.CompareTo(m_oUserTotalBetMoney + maxCheckMoney) < 0)
					{
						return false;
					}

					onAddUserBettingMoney(_uiBetSeatId, BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID, maxCheckMoney);

					GetMyPlayerUI().SetAccumulationBetInfo(_uiBetSeatId, 0, maxCheckMoney);
					BLACKJACK_MODEL.SendInitBetting(132, (uint)_uiBetSeatId, 0, maxCheckMoney);
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when the running total plus this bet would exceed the start money. Example: 9500 +
		/// 1000 against 10000 gives true.
		/// </summary>
		private bool onCompareTotalMoneyMinus(long llBetMoney)
		{
			long llTotalBetMoney = m_oUserTotalBetMoney + llBetMoney;
			if (m_oStartUserMoney.CompareTo(llTotalBetMoney) >= 0)
			{
				return false;
			}

			return true;
		}

		private void onAddUserBettingMoney(int uiBetSeatId, string strBetPlayerid, long llBetMoney)
		{
			// Only positive amounts are added to the running total.
			if (0 < llBetMoney)
			{
				m_oUserTotalBetMoney += llBetMoney;
			}
		}

		private void clearTotalBetMoney()
		{
			m_oUserTotalBetMoney = 0;
		}

		public bool DoubleBettingEnableCheck(int _uiBetSeatId, int _uiZone, long _llCheckMoney, out long _llMaxBetMoney)
		{
			// On a multi-bet failure it returns false with the checked amount as the out value. In
			// every successful path the out value is the zone maximum, main or pair.
			Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

			UIE_Player oPlayerUi = GetMyPlayerUI();
			if (false == m_vGamePlayerUI[_uiBetSeatId - 1].IsMultiBetEnalbleCheck(_uiZone, (int)oPlayer.gs_uiSeatID))
			{
				m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORMULTIBET, _uiZone, (int)_uiBetSeatId);
				_llMaxBetMoney = _llCheckMoney;
				return false;
			}

			Data.SRoomInfo roomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;

			if (false == oPlayerUi.IsBettingMoneyOver(_uiBetSeatId, _uiZone, _llCheckMoney))
			{
				m_oBackUI.ZoneErrorMessage(BlackjackDefine.ERRORZONEMAX, _uiZone, (int)_uiBetSeatId);
				if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
				{
					_llCheckMoney = roomInfo.gs_llMaxBetMoney;
				}
				else
				{   //(페어이면)
					_llCheckMoney = roomInfo.gs_llMaxPairBetMoney;
				}
			}

			if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
			{
				_llMaxBetMoney = roomInfo.gs_llMaxBetMoney;
			}
			else
			{   //(페어이면)
				_llMaxBetMoney = roomInfo.gs_llMaxPairBetMoney;
			}

			return true;
		}

		#endregion //Betting_Check


		#region Getter_Setter
		public Data.SBettingInfo gs_oCurrentBettingInfo
		{
			get { return m_oCurrentBettingInfo; }
			set { m_oCurrentBettingInfo = value; }
		}

		public string gs_strBettingState
		{
			get { return m_strBettingState; }
			set { m_strBettingState = value; }
		}
		#endregion //Getter_Setter

		/// <summary>
		/// rebetting call
		/// </summary>
		/// <param name="_oData"> rebetting call info </param>
		public void ReBetting(Hashtable _oData)
		{
			// Applies a rebet answer with result 0; other results are ignored. It may auto-deal,
			// then, for every entry from this bettor, updates displayed money, plays the rebet
			// chip animation and stores the bet info. The chip sound plays once, and my own seat
			// gets the rebet lock and has its click effect hidden.
			int result = (int)_oData[(object)"result"];
			string strBetPlayerId = (string)_oData[(object)"strBetPlayerId"];
			uint uiBetPlayerSeatId = (uint)_oData[(object)"uiBetPlayerSeatId"];
			List<Data.SInitBettingAns> list = (List<Data.SInitBettingAns>)_oData[(object)"list"];

			if (0 == result)
			{
				bool bIamPlayer = false;

				if (uiBetPlayerSeatId == NetworkManager.Instance.gs_myUserinfo.gs_uiSeatID)
				{
					bIamPlayer = true;
				}
				if (m_oBetButtonUI.gs_bRebetandDealFlag)
				{
					m_oBetButtonUI.AutoClickDeal();

				}

				// 갯수 차감
				uint uiTotalRebetCount = 0;

				foreach (Data.SInitBettingAns item in list)
				{
					if (null != item && item.gs_strBetPlayerId == strBetPlayerId)
					{
						++uiTotalRebetCount;
					}
				}

				// The animation count is the full list size, including entries from other bettors.
				m_oBettingAni.gs_iRebetCount = list.Count;
				m_bRebettingSoundOnce = false;

				// 칩무브
				uint uiPlayingUserBetSeatId = 0;

				uint dwIndex = 0;

				foreach (Data.SInitBettingAns oInitBettingAns in list)
				{
					if (null != oInitBettingAns && oInitBettingAns.gs_strBetPlayerId == strBetPlayerId)
					{
						uiPlayingUserBetSeatId = oInitBettingAns.gs_uiBetPlayerSeatId;
						m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].CalculateDisplayMoney(oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
						m_oBettingAni.RebetChipBetting(oInitBettingAns, true, bIamPlayer);
						m_vGamePlayerUI[(int)oInitBettingAns.gs_uiBetPlayerSeatId - 1].SetAccumulationBetInfo((int)oInitBettingAns.gs_uiBetSeatId, oInitBettingAns.gs_strBetPlayerId, oInitBettingAns.gs_llBetMoney, oInitBettingAns.gs_llPairBetMoney);
						++dwIndex;
					}
				}
				m_oBettingAni.PlayBetChipSound();

				// 총금액 갱신 / 베팅 timer 영향
				if (0 < list.Count && 0 < uiPlayingUserBetSeatId)
				{

					if (bIamPlayer == true)
					{
						gs_bReBetLock = true;
					}
					gs_vGamePlayerUI[(int)uiPlayingUserBetSeatId - 1].SetBetInfo(0, 0, "rebet", (int)uiBetPlayerSeatId);
				}

				if (bIamPlayer == true)
				{
					Data.SPlayerInfo player = NetworkManager.Instance.gs_myUserinfo as Data.SPlayerInfo;
					m_oBackUI.MyClickEffectHide((int)player.gs_uiSeatID);
				}
			}
		}

		public void Initbettingcomplete_Ans(Hashtable _oData)
		{
			// Non-zero results are ignored. Otherwise the bettor's ready mark follows
			// "breadystate".
			if ((int)_oData[(object)"result"] != 0)
				return;

			Data.SPlayerInfo player = BLACKJACK_MODEL.GetPlayerInfoWithID((string)_oData[(object)"strPlayerID"]) as Data.SPlayerInfo;
			if (player != null)
			{
				if (0 < player.gs_uiSeatID)
				{
					m_vGamePlayerUI[(int)player.gs_uiSeatID - 1].ReadyShow((bool)_oData[(object)"breadystate"]);
				}
			}
		}

		public void InitbettingResult(List<Data.SInitBettingResult> vResult)
		{
			if (m_oReloadingDlg)
			{
				m_oReloadingDlg.HideNotification(true);
				m_oReloadingDlg = null;
			}

			gs_oBetButtonUI.BettingButtonAllDisable();

			if (0 < vResult.Count)
			{
				// setImageGray
				for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
				{
					m_vGamePlayerUI[i].SetImageGray();

					// All ReadyCheck
					m_vGamePlayerUI[i].ReadyShow(false);
					m_vGamePlayerUI[i].CoolTimeEnd();
				}

				Data.SInitBettingResult oResult = null;
				Data.SPlayerInfo oSelf = null;
				for (int i = 0; i < vResult.Count; ++i)
				{
					oResult = vResult[i];

					if (BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID.Equals(oResult.gs_strPlayerId))
					{
						m_vGamePlayerUI[(int)oResult.gs_uiBetPlayerSeatId - 1].CheckSameBetMoney((int)oResult.gs_uiBetSeatId, oResult.gs_strPlayerId, oResult.gs_llMainBetMoney, oResult.gs_llPairBetMoney);
					}
					m_vGamePlayerUI[(int)oResult.gs_uiBetPlayerSeatId - 1].SetImageNoGray();
				}

				// Self-Player Ready Check disables Cool time.
				oSelf = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
				if (oSelf != null && oSelf.gs_bIsAlive && true == oSelf.gs_bIsPlayer)
				{
					m_vGamePlayerUI[(int)oSelf.gs_uiSeatID - 1].CancelEndCall();
					m_vGamePlayerUI[(int)oSelf.gs_uiSeatID - 1].ChangeRebutInfo();
					gs_oBetButtonUI.GameButtonShow();

					if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
					{
						m_oBackUI.SetLobbyBtnState(false);
						m_oBackUI.SetStandBtnState(false);
					}
				}
			}

			if (m_oWaitDlg)
			{
				m_oWaitDlg.HideNotification(true);
			}

			CollapseLeagueBar();

			m_oBackUI.MySeletBettingZoneHide();
			m_oBackUI.SetZoneClickEvnetRemove();
		}


		#region JPFreeBetAni
		// 스핀엔고용 상금정보 팝업 처리
		public void SpinAndGoPrizeInfoNoti()
		{
			// Skipped while paused or when the sit-down-animation OK was already sent. Closing the
			// slot popup sets the prize info and sends that OK.
			if (BLACKJACK_PROXY.AppPause || GlobalInfo.GetInstance().gs_oMyInfo.SendSitDownAniOK == true)
			{
				return;
			}

			m_oSpinAndGoSlotAni = DoozyUI.UIManager.ShowNotification("Pop_In_SpinGo_Slot", -1f, false, string.Empty, () =>
			{
				m_oBackUI.SetTournamentPrizeInfo();
				NetworkManager.Instance.SendSitDownAniOK_Req((uint)BLACKJACK_MODEL.gs_myRoominfo.gs_iRoomID, BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID);
			});
		}

		public void SpinAndGoStart()
		{
			// Requires the slot popup created by SpinAndGoPrizeInfoNoti.
			m_oSpinAndGoSlotAni.GetComponentInChildren<PopInSpinGoSlotPrefab>().SpinStart();
		}
		#endregion //JPFreeBetAni

		/// <summary>
		/// card sharing noti
		/// </summary>
		public void ShuffleCardStateNoti()
		{
			// 라운드토너먼트 결과를 받은 상태에서는 셔플을 진행하지 않는다.
			if (NetworkManager.Instance.gs_oRoundTournamentResult == null)
			{
				ShowShufflingDlg();
				BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_SHUFFLE);
			}
		}

		public void DealCardNoti(Data.SDealCard _oValue)
		{
			// The deal animation starts first. Seated players then hide seat info and take their
			// chips, and the dealer takes chips too.
			m_oDealCardAni.Start(_oValue);

			// 베팅 끝났을때 들어와서 이미 살아있는 유저라면 Info OFF.
			if (true == BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer)
			{
				for (int i = 0; i < gs_vGamePlayerUI.Count; ++i)
				{
					gs_vGamePlayerUI[i].UserInfoHide(false);
					gs_vGamePlayerUI[i].GameStartTakeChips();
				}
			}
			gs_oGameDealer.GameStartTakeChips();

			gs_oBackUI.ZoneUnSelectedAll();
		}

		public void PairBetResult(List<Data.SIntermediateResult> _oValue)
		{
			m_oPairResultAni.Start(_oValue);
		}

		public void InsuranceNoti(List<Data.SInsuranceInfo> _oValue)
		{
			// The queue is released right after the insurance dialog opens.
			InsuaranceManager.Instance.InsuranceDlgShow(_oValue);
			InGameManager.Instance.CallQueue("InsuranceNoti : -> Queue IgnoreTime Called");
		}

		public void SelectInsuranceAns(Data.SInsuranceResult _oValue)
		{
			// Insurance start
			m_oInsuaranceAni.Start(_oValue);

			// even money start
			m_oEvenMoneyAni.Start_Old(_oValue, 0f);
			InGameManager.Instance.CallQueue("SelectInsuranceAns : -> Queue IgnoreTime Called");
		}


		public void BettingInfoNoti(Data.SBettingInfo _oValue)
		{

			// Records the pending turn. An unknown player returns without releasing the queue; a
			// dead or non-playing one releases it. The four copied fields are what Pause and
			// FirstRoomSet send back with code 137.
			m_strBettingState = "betting";
			Data.SPlayerInfo oPlayerInfo = BLACKJACK_MODEL.GetPlayerInfoWithID(_oValue.gs_strPlayerID) as Data.SPlayerInfo;

			if (oPlayerInfo == null)
			{
				return;
			}

			if (false == oPlayerInfo.gs_bIsAlive || false == oPlayerInfo.gs_bIsPlayer)
			{
				InGameManager.Instance.CallQueue("CBlackjackGameView::BettingInfoNoti : -> Queue IgnoreTime Called");
				return;
			}

			Data.SBettingInfo oInfo = _oValue as Data.SBettingInfo;

			gs_oCurrentBettingInfo.gs_iKey = oInfo.gs_iKey;
			gs_oCurrentBettingInfo.gs_strPlayerID = oInfo.gs_strPlayerID;
			gs_oCurrentBettingInfo.gs_uiBetSeatId = oInfo.gs_uiBetSeatId;
			gs_oCurrentBettingInfo.gs_uiHandsId = oInfo.gs_uiHandsId;


			// While the dealer's first-card index is 1, the dealer card is confirmed first and
			// CheckBlackJack runs as its callback.
			if (1 == m_oDealCardAni.gs_iDealerCardFirstIndex)
			{
				gs_oGameDealer.CardConfirm(CheckBlackJack, _oValue);
			}
			else
			{
				CheckBlackJack(_oValue);
			}

			gs_uiBettingInfoNotiUserSeatId = (int)oPlayerInfo.gs_uiSeatID;
			m_bStartGame = true;
		}

		/// <summary>
		/// If any blackjack result belongs to a seat before the current betting seat, that
		/// blackjack animation plays first (after 0.2 s) and then continues into BettingInfoNoti2.
		/// Example: a result on seat 1 while seat 2 bets gives 1 &lt; 2, so the animation plays.
		/// </summary>
		private void CheckBlackJack(object value)
		{

			bool blackjackrelult = false;
			for (int i = 0; i < BLACKJACK_MODEL.gs_vBlackJackResult.Count; i++)
			{
				if (BLACKJACK_MODEL.gs_vBlackJackResult[i].gs_uiBetSeatId < gs_oCurrentBettingInfo.gs_uiBetSeatId)
				{
					blackjackrelult = true;
					break;
				}
			}
			if (blackjackrelult)
			{
				SingletonTimerMan.GetInstance().DelayedCall(
					() =>
					{
						Blackjack21((int)gs_oCurrentBettingInfo.gs_uiBetSeatId, BettingInfoNoti2, value);
					}
				, 0.2f);
			}
			else
			{
				BettingInfoNoti2(value);
			}
		}

		public void BettingInfoNoti2(object _oValue)
		{
			if (gs_oGameDealer.gs_bIsCardConfirm)
			{
				// Random.Range with integer bounds excludes the upper bound, so this picks sound 1
				// or 2.
				string SoundName = string.Format("In_Blackjack_DealerNoBJ_{0}", UnityEngine.Random.Range(1, 3));
				DoozyUI.UIManager.PlaySound(SoundName);

				gs_oGameDealer.gs_bIsCardConfirm = false;
			}

			// After the confirmation, insurance chips go to the dealer and the index is reset, so
			// this runs once per round.
			if (m_oDealCardAni.gs_iDealerCardFirstIndex == 1)
			{
				m_oGameDealer.InsuaranceToDealer();
				m_oDealCardAni.gs_iDealerCardFirstIndex = 0;
			}

			// betting effect clear
			HideAllBetCommandMark();

			Data.SBettingInfo oInfo = _oValue as Data.SBettingInfo;

			Data.SPlayerInfo oPlayerInfo = BLACKJACK_MODEL.GetPlayerInfoWithID(oInfo.gs_strPlayerID) as Data.SPlayerInfo;

			if (oPlayerInfo == null || false == oPlayerInfo.gs_bIsAlive || false == oPlayerInfo.gs_bIsPlayer)
			{
				return;
			}

			// With queued insurance entries the turn is shown one second later and the queue is
			// cleared.
			if (BLACKJACK_MODEL.gs_vInsuranceQueue.Count > 0)
			{
				SingletonTimerMan.GetInstance().DelayedCall(() =>
				{
					BettingInfoProcess(oInfo);
				}
				, 1f);
				BLACKJACK_MODEL.gs_vInsuranceQueue.Clear();
				return;
			}

			BettingInfoProcess(oInfo);
		}
		/// <summary>
		/// Shows the turn. For me it enables the allowed buttons, the touch overlay and the turn
		/// sound. For everyone it shows the hand mark and moves the cooldown to the betting
		/// player's seat.
		/// </summary>
		public void BettingInfoProcess(object oData)
		{
			Data.SBettingInfo oInfo = oData as Data.SBettingInfo;

			if (oInfo.gs_strPlayerID == BLACKJACK_MODEL.gs_oMyInfo.gs_strPlayerID)
			{
				m_oBetButtonUI.SetButton(oInfo.gs_vEnableButtons);      // 베팅가능 버튼표시
				SetActiveTouchAction(true);
				DoozyUI.UIManager.PlaySound("In_Free_MyTurn");
			}

			BetUserMarkDisplay((int)oInfo.gs_uiBetSeatId, (int)oInfo.gs_uiHandsId, (int)oInfo.gs_uiBetPlayerSeatId);

			if (0 != m_uiCoolTimeBeforPos)
			{
				m_vGamePlayerUI[m_uiCoolTimeBeforPos - 1].CoolTimeEnd();
			}

			if (0 < oInfo.gs_uiBetPlayerSeatId)
			{
				m_vGamePlayerUI[(int)oInfo.gs_uiBetPlayerSeatId - 1].CoolTimeStart();
				m_uiCoolTimeBeforPos = (int)oInfo.gs_uiBetPlayerSeatId;
			}

			m_iBeforPlayerSit = (int)oInfo.gs_uiBetSeatId;
		}

		#region BattingAI
		/// <summary>
		/// bettingInfo Answer
		/// </summary>
		/// <param name="_oValue"></param>
		public void BettingInfoAns(Hashtable _oValue)
		{
			// Applies the answer to a player action. Keys read: "errorcode", "betseatid",
			// "nHandsId", "gauge", "changeCard", "mainbetplayerid", "data". On success each result
			// entry runs the effect for its button code, and the first entry's code is the mark
			// shown on the bettor's seat. Afterwards the queue is released at once, after 1.5 s
			// for a surrender, or not here at all after a split, which instead sets the split
			// animation flag.
			bool bCardDirection = true;
			int iSummonAni = 0;
			uint uiBettingUserPos = 0;

			bool bSplitCardDirection = true;
			m_bDoubleDownBetting = false;


			if (null != m_oSpecialChangeDlg)
			{
				m_oSpecialChangeDlg.HideNotification(true);
			}

			int errorcode = (int)_oValue["errorcode"];
			uint betseatid = (uint)_oValue["betseatid"];
			uint nHandsId = (uint)_oValue["nHandsId"];
			uint gauge = (uint)_oValue["gauge"];
			uint changeCard = (uint)_oValue["changeCard"];
			string strMainBetPlayerId = (string)_oValue["mainbetplayerid"];
			List<Data.SBettingResult> list = (List<Data.SBettingResult>)_oValue["data"];

			if (0 == (int)_oValue["errorcode"])
			{
				Data.SPlayerInfo oPlayer = BLACKJACK_MODEL.GetPlayerInfoWithID((string)_oValue["mainbetplayerid"]) as Data.SPlayerInfo;

				if (null != oPlayer)
				{
					uiBettingUserPos = oPlayer.gs_uiSeatID;
				}

				if (null != oPlayer && oPlayer.gs_strPlayerID.Equals(GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID))
				{
					gs_oBetButtonUI.GameButtonAllDisable();
					HideMyTurnEffect();
				}

				bool bIsFirst = true;
				uint firstOpAction = 0;
				foreach (Data.SBettingResult info in list)
				{
					if (bIsFirst)
					{
						firstOpAction = info.gs_uiSelectedButton;
						bIsFirst = false;
					}

					// Code 138 plays the double-down voice and animation and sets the double-down
					// flag for this answer.
					if (138 == info.gs_uiSelectedButton)
					{
						// gameeffect
						PlayTriplePayEffect((uint)_oValue["gauge"], uiBettingUserPos);

						if (BLACKJACK_PROXY && false == BLACKJACK_PROXY.gs_bVoicePlayerLock)
						{
							int iSound = UnityEngine.Random.Range(1, 3);
							string strSoundName = "In_Choice_CDouble" + iSound;
							DoozyUI.UIManager.PlaySound(strSoundName);
						}

						// animate
						m_bDoubleDownBetting = true;
						m_oDoubleDownAni.Start((int)betseatid, (int)nHandsId, info);

						SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);
					}
					else if (135 == info.gs_uiSelectedButton)
					{
						if (BLACKJACK_PROXY && false == BLACKJACK_PROXY.gs_bVoicePlayerLock)
						{
							DoozyUI.UIManager.PlaySound("In_Choice_CSurrender");
						}

						// The queue is locked before the surrender animation. The delayed queue
						// call below runs after it.
						InGameManager.Instance.LockQueue();
						m_oSurrenderAni.Start((int)betseatid, (int)nHandsId, info, iSummonAni);

						SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);

						m_vGamePlayerUI[(int)betseatid - 1].SetDisPlaySumBackFixed((int)nHandsId);
						bCardDirection = false;
					}
					else if (139 == info.gs_uiSelectedButton)
					{
						PlayTriplePayEffect((uint)_oValue["gauge"], uiBettingUserPos);

						// The split count, mark and voice apply only once per answer, even with
						// several 139 entries.
						if (true == bSplitCardDirection)
						{
							m_vGamePlayerUI[(int)betseatid - 1].gs_uiSplitCount++;

							SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);
							if (BLACKJACK_PROXY && false == BLACKJACK_PROXY.gs_bVoicePlayerLock)
							{
								int iSound = UnityEngine.Random.Range(1, 3);
								string strSoundName = "In_Choice_CSplit" + iSound;
								DoozyUI.UIManager.PlaySound(strSoundName);
							}
							bSplitCardDirection = false;
						}

						m_oSplitAni.Start((int)betseatid, (int)nHandsId, _oValue);
					}
					else if (137 == info.gs_uiSelectedButton)
					{
						DoozyUI.UIManager.PlaySound("In_Choice_CStand");

						m_vGamePlayerUI[(int)betseatid - 1].DisplaySumFixedNoSound((int)nHandsId);

						SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);

						m_vGamePlayerUI[(int)betseatid - 1].SetDisPlaySumBackFixed((int)nHandsId);
					}
					else if (136 == info.gs_uiSelectedButton)
					{
						SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);

						DoozyUI.UIManager.PlaySound("In_Choice_CHit");
					}
					else if (140 == info.gs_uiSelectedButton)
					{
						// Code 140 replaces a card on the bettor's own seat with the value from
						// "changeCard".
						m_vGamePlayerUI[(int)info.gs_uiBetPlayerSeatId - 1].HideSpecialChangeIcon();
						m_vGamePlayerUI[(int)info.gs_uiBetPlayerSeatId - 1].CardSpecialChanage((int)changeCard, (int)nHandsId);

						SetBetCommandMark(firstOpAction, (int)uiBettingUserPos);
						DoozyUI.UIManager.PlaySound("In_Round_ChangeCard");
					}
				}
				if (false == bSplitCardDirection)
				{
					m_oSplitAni.gs_bOnceCardAni = true;
				}
				else if (bCardDirection == false)
				{
					SingletonTimerMan.GetInstance().DelayedCall(BettingInfoAnsQueueCall, 1.5f + iSummonAni);
				}
				else
				{
					BettingInfoAnsQueueCall();
				}
			}
			else //errorcode != 0
			{
				BettingInfoAnsQueueCall();
			}

			if (0 != m_uiCoolTimeBeforPos)
			{
				m_vGamePlayerUI[m_uiCoolTimeBeforPos - 1].CoolTimeEnd();
			}
		}

		private void BettingInfoAnsQueueCall()
		{
			// Skipped when the proxy object has been destroyed (Unity bool check).
			if (BLACKJACK_PROXY)
			{
				InGameManager.Instance.CallQueue("CBlackjackGameView::BettingInfoAns : -> Queue IgnoreTime Called");
			}
		}

		/// <summary>
		/// Set the player's selected option mark
		/// </summary>
		/// <param name="_uiType">selected button</param>
		/// <param name="_uiBetSeatId"></param>
		private void SetBetCommandMark(uint _uiType, int _uiBetSeatId)
		{
			// Hides every seat's command mark, then shows the given action mark on one seat; seat
			// 0 only hides.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].HideBetCommandMark();
			}
			if (0 < _uiBetSeatId)
			{
				m_vGamePlayerUI[_uiBetSeatId - 1].SetBetCommandMark((int)_uiType);
			}
		}

		/// <summary>
		/// Play Triple Pay Effect
		/// </summary>
		/// <param name="gauge">effect's _index</param>
		private void PlayTriplePayEffect(uint gauge, uint _uiBetSeatId)
		{
			// Zero gauge, and tournaments, show no fly effect.
			if (0 >= gauge)
			{
				return;
			}


			// 이미지를 통한 게이지 통과는 토너먼트에서는 사용되지 않는다.
			if (GlobalInfo.GetInstance().gs_bRoundTournament) return;

			m_vGamePlayerUI[(int)_uiBetSeatId - 1].PlayGaugeFlyEffect(gauge);
		}

		/// <summary>
		/// move to double gauge
		/// </summary>
		/// <param name="value"></param>
		public void UpdateDoublePayGauge(object value)
		{
			// The value must be a boxed uint.
			m_oRoundEventGageUI.OnMoveGauge((uint)value);
		}

		/// <summary>
		/// Card Dealing (Am I player?, Am I owner?)
		/// </summary>
		/// <param name="_oValue"></param>
		public void DealcardToPlayerNoti(Data.SCardsInfo _oValue)
		{
			// Card id 0 carries no card and only releases the queue. Otherwise the hand-change
			// animation runs. Both paths record the seat and hand as the previous selection that
			// later sum-fix code reads.
			Data.SCardsInfo oInfo = _oValue;

			if (oInfo.gs_iCardId == 0)		// 카드 없이 Stop Info만 오는 경우
			{
				DealcardToPlayerNotiDelay();
			}
			else
			{
				m_oSplitChangeAni.Start(oInfo);
			}

			m_uiPreSelectSeatId = (int)oInfo.gs_uiSeatId;
			m_uiPreSelectHandsId = (int)oInfo.gs_uiHandsId;
		}


		private void DealcardToPlayerNotiDelay()
		{
			InGameManager.Instance.CallQueue("DealcardToPlayerNoti : (RED Card) ->  Queue IgnoreTime Called");
		}


		/// <summary>
		/// Stores the completion callback and picks the first seat whose CardConfirm starts,
		/// returning whether one did. The completion runs one second after the card check, whether
		/// or not the hand busts.
		/// </summary>
		public bool DoubleDownCheck(FunctionPointer oFuncComplete)
		{
			//DisplaySumFixed Operation
			m_oDoubleDownCompleteFunc = oFuncComplete;

			bool result = false;
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (true == m_vGamePlayerUI[i].CardConfirm(OnUpdateDoubledownCard))
				{
					m_oCurrentDoubleDownPlayer = m_vGamePlayerUI[i];
					result = true;
					break;
				}
			}

			return result;
		}

		private void OnUpdateDoubledownCard()
		{

			bool isDoubleDownCardBust = m_oCurrentDoubleDownPlayer.bDoubledownCardBust(OnDoubledownBustEnd);


			if (false == isDoubleDownCardBust)
			{
				// When the hand did not bust, its sum is fixed here. A bust is finished by
				// OnDoubledownBustEnd.
				m_oCurrentDoubleDownPlayer.DisplaySumFixed(m_oCurrentDoubleDownPlayer.gs_uiCurrentHansId, true);
				m_oCurrentDoubleDownPlayer.SetDisPlaySumBackFixed(m_oCurrentDoubleDownPlayer.gs_uiCurrentHansId);

				if (m_oDoubleDownCompleteFunc != null)
				{
					m_oCurrentDoubleDownPlayer = null;
					SingletonTimerMan.GetInstance().DelayedCall(m_oDoubleDownCompleteFunc, 1.0f);
				}
			}
		}

		private void OnDoubledownBustEnd()
		{
			if (m_oDoubleDownCompleteFunc != null)
			{
				m_oCurrentDoubleDownPlayer = null;
				SingletonTimerMan.GetInstance().DelayedCall(m_oDoubleDownCompleteFunc, 1.0f);
			}
		}

		/// <summary>
		/// deal to the first card dealer
		/// </summary>
		/// <param name="_oData"> player card info</param>
		public void DealCardToDealerNoti(object _oData)
		{
			// The first dealer card of a game is delayed by one second. GameEnd resets
			// m_bFirstDealerCard for the next game.
			if (false == m_bFirstDealerCard)
			{
				SingletonTimerMan.GetInstance().DelayedCall(()
					=> { DealcardToDealerNoti(_oData); }
				, 1.0f);
				m_bFirstDealerCard = true;
			}
			else
			{
				DealcardToDealerNoti(_oData);
			}
		}


		public void DealcardToDealerNoti(object _oValue)
		{
			// Clears action marks, hides every seat's hand mark (MAX+1 covers all seats) and
			// unselects the main zone. Unless the dealer hand is blackjack, the dealer mark is
			// shown.
			HideAllBetCommandMark();

			SelectMarkBeforSeatAllHide(BlackjackDefine.MAX_BJPLYAERCOUNT + 1);
			m_oBackUI.MainZoneUnSelected();

			Data.SCardsInfo oInfo = _oValue as Data.SCardsInfo;

			if (oInfo.gs_vHandRanking[0] != BlackjackDefine.RANK_BLACKJACK)
			{
				m_oGameDealer.ShowSelectMark(true);
			}

			// A card id of 0 only releases the queue. It waits 0.8 s when the next queued command
			// is another dealer card.
			if (oInfo.gs_iCardId == 0)
			{
				if (InGameManager.Instance.GetNextQueueCommand().Equals(NetworkEvent.BLACKJACK_DEALCARDTODEALERNOTI))
				{
					SingletonTimerMan.GetInstance().DelayedCall(DealcardToDealerNotiQueueCall, 0.8f);
				}
				else
				{
					DealcardToDealerNotiQueueCall();
				}
			}
			else
			{
				m_oGameDealer.StartAnimation(oInfo);
			}
			// The previous player hand's two-hand sum is fixed the same way as in
			// BetUserMarkDisplay.
			if (m_uiPreSelectSeatId > 0 && m_uiPreSelectHandsId > 0 && m_uiPreSelectSeatId != 0)
			{
				if (m_vGamePlayerUI[m_uiPreSelectSeatId - 1].IsSumValueTwoHands(m_uiPreSelectHandsId))
				{
					if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
					{
						m_vGamePlayerUI[m_uiPreSelectSeatId - 1].DisplaySumFixed(m_uiPreSelectHandsId, false);
						m_vGamePlayerUI[m_uiPreSelectSeatId - 1].SetDisPlaySumBackFixed(m_uiPreSelectHandsId);
					}
					else
					{
						if (false == m_vGamePlayerUI[m_uiPreSelectSeatId - 1].ChkDoubleDownHands(m_uiPreSelectHandsId))
						{
							m_vGamePlayerUI[m_uiPreSelectSeatId - 1].DisplaySumFixed(m_uiPreSelectHandsId, false);
							m_vGamePlayerUI[m_uiPreSelectSeatId - 1].SetDisPlaySumBackFixed(m_uiPreSelectHandsId);
						}
					}
				}
			}

			m_oBackUI.HideMyturnArrowEffect();
		}

		private void DealcardToDealerNotiQueueCall()
		{
			InGameManager.Instance.CallQueue("DealcardToDealerNoti : ->  Queue IgnoreTime Called");
		}
		#endregion //BattingAI

		#region Dealer/PlayerMarkSet
		public void HideAllBetCommandMark()
		{
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				m_vGamePlayerUI[i].HideBetCommandMark();
			}
		}
		private void SelectMarkBeforSeatAllHide(int _uiCurrentSeat)
		{
			// 라운드 뛰는게 보이는 문제 -> 스킵되서 오는 놈들은 처리하지 않음
			if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
			{
				for(int i = 0; i < gs_vGamePlayerUI.Count; ++i)
				{
					if (gs_vGamePlayerUI[i])
					{
						gs_vGamePlayerUI[i].ShowSelectMark(1, false);
					}
				}
				return;
			}

			for (int i = 0; i < _uiCurrentSeat - 1; ++i)
			{
				gs_vGamePlayerUI[i].ShowSelectMark(1, false);
			}
		}
		/// <summary>
		/// player's hand card's centered processed
		/// </summary>
		private void SetNormalCardScale(bool bDealTurn)
		{
			// Each non-null seat scales its cards against the current betting info.
			for (int i = 0; i < m_vGamePlayerUI.Count; ++i)
			{
				if (null != m_vGamePlayerUI[i])
				{
					m_vGamePlayerUI[i].OnNormalCardScale(gs_oCurrentBettingInfo, bDealTurn);
				}
			}
		}
		#endregion //DealerProcess

		#region Dealer Card
		public void OpenDealerCard(Data.SCardsInfo _oData)
		{
			// 6 marks the dealer's turn in m_iBeforPlayerSit.
			m_iBeforPlayerSit = 6;

			// With the first-card index at 1, the dealer card is confirmed after 0.2 s and opened
			// from that callback. The index is reset so this happens once.
			if (1 == m_oDealCardAni.gs_iDealerCardFirstIndex)
			{
				SingletonTimerMan.GetInstance().DelayedCall(
					() =>
					{
						gs_oGameDealer.CardConfirm(DealerCardOpen, _oData);
					}
				, 0.2f);

				m_oDealCardAni.gs_iDealerCardFirstIndex = 0;
			}
			else
			{
				SetDealBackjCheckAlert(false);
				DealerCardOpen(_oData);
			}
		}

		/// <summary>
		/// Sets the timing of the opening dealer card. The first one is immediate when every player
		/// has blackjack and delayed 0.7 s otherwise. Later cards are immediate once the dealer
		/// holds three or more, and delayed one second before that.
		/// </summary>
		private void DealerCardOpen(object _oData)
		{
			if (false == m_bFirstDealerCard)
			{
				if (BLACKJACK_MODEL.gs_bAllPlayerBlackjack == true)
				{
					DealcardToDealerNoti(_oData);
				}
				else
				{
					SingletonTimerMan.GetInstance().DelayedCall(() =>
					{
						DealcardToDealerNoti(_oData);
					}
					, 0.7f);
				}
				m_bFirstDealerCard = true;
			}
			else if (3 <= gs_oGameDealer.GetCardCount())
			{
				DealcardToDealerNoti(_oData);
			}
			else
			{
				SingletonTimerMan.GetInstance().DelayedCall(() =>
				{
					DealcardToDealerNoti(_oData);
				}
				, 1f);
			}
		}
		#endregion // Dealer

		#region GameResult
		public void GameResultNoti(System.Collections.ArrayList _oValue)
		{
			m_arrGameResult.Clear();

			for (int i = 0; i < _oValue.Count; ++i)
			{
				m_arrGameResult.Add(_oValue[i]);
			}

			Data.SPlayerInfo oPlayer = null;

			GameResult oInfo = null;
			string strMyPlayerId = NetworkManager.Instance.gs_myUserinfo.gs_strPlayerID;
			for (int i = 0; i < m_arrGameResult.Count; ++i)
			{
				oInfo = m_arrGameResult[i] as GameResult;
				oPlayer = NetworkManager.Instance.GetPlayerInfoWithID(oInfo.gs_strPlayerID) as Data.SPlayerInfo;

				if (null == oPlayer)
				{
					continue;
				}

				if (strMyPlayerId.Equals(oInfo.gs_strPlayerID))
				{
					if (false == oPlayer.gs_bIsPlayer && 0 < oPlayer.gs_llGameResultToTotalMoney)
					{
						long llGameResultBackToTotalMoney = BLACKJACK_PROXY.GetDontApplyLevelUpMoney();

						long llNextTotalMoney = oPlayer.gs_llGameResultToTotalMoney - llGameResultBackToTotalMoney;

						long llInc = llNextTotalMoney - GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;

						UpdateMoneyBankRoll(llInc, true);
						ShowLevelUpWindow();
					}
				}
			}

			// Marks results as received; CheckGameResultMoney does nothing until this is set. The
			// rebet flag is also reset.
			m_bGameResult = true;
			m_oBetButtonUI.gs_bRebetandDealFlag = false;
			// 게임 결과를 받으면 재베팅 플래그를 강제로 다시 false
		}

		/// <summary>
		/// Writes the final money onto seats. Tournaments use the total in the room; normal tables
		/// use buy-in plus total, and my own seat subtracts the level-up bonus. Example: buy-in
		/// 2000, total 8000, bonus 500 shows 9500 on my seat. It then clears the results and the
		/// flag.
		/// </summary>
		public void CheckGameResultMoney()
		{
			if (false == m_bGameResult)
			{
				return;
			}

			GameResult oInfo = null;
			long llValue = 0;
			string strMyPlayerId = BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID;

			for (int i = 0; i < m_arrGameResult.Count; ++i)
			{
				oInfo = m_arrGameResult[i] as GameResult;

				Data.SPlayerInfo oPlayerInfo = null;
				oPlayerInfo = BLACKJACK_MODEL.GetPlayerInfoWithID(oInfo.gs_strPlayerID) as Data.SPlayerInfo;

				if (null == oPlayerInfo)
				{
					continue;
				}

				// The level-up amount is shown on the result's own seat when it has one.
				if (0 < oInfo.gs_uiSeatID)
				{
					if (oInfo.gs_strPlayerID.Equals(oPlayerInfo.gs_strPlayerID))
					{
						gs_vGamePlayerUI[(int)oInfo.gs_uiSeatID - 1].LevelUpMoneyShow(oInfo.gs_llLevelUpBonusMoney, oInfo.gs_iLevelId);
					}
				}


				for (int j = 0; j < gs_vGamePlayerUI.Count; ++j)
				{
					if (oInfo.gs_strPlayerID.Equals(gs_vGamePlayerUI[j].gs_strPlayerID))
					{
						oPlayerInfo = BLACKJACK_MODEL.GetPlayerInfoWithID(oInfo.gs_strPlayerID) as Data.SPlayerInfo;
						if (null == oPlayerInfo)
						{
							continue;
						}

						if (true == oPlayerInfo.gs_bIsAlive
							&& true == oPlayerInfo.gs_bIsPlayer)
						{
							if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
							{
								llValue = 0;
								llValue = oInfo.gs_llTotalMoneyInRoom;
							}
							else
							{
								llValue = oInfo.gs_llBuyinMoney + oInfo.gs_llTotalMoney;
							}

							if (strMyPlayerId.Equals(oInfo.gs_strPlayerID))
							{
								long llInc = llValue - oInfo.gs_llLevelUpBonusMoney;
								gs_vGamePlayerUI[j].SetUserMoneyDirectWrite(llInc);
							}
							else
							{
								gs_vGamePlayerUI[j].SetUserMoneyDirectWrite(llValue);
							}
						}
					}
				}
			}

			if (0 < m_arrGameResult.Count)
			{
				m_arrGameResult.Clear();
			}

			m_bGameResult = false;
			ShowLevelUpWindow();
		}
		#endregion //GameResult


		#region BlackJack 21Ani
		/// <summary>
		/// Fixes the previous hand's sum, hides earlier marks, resets the previous selection, then
		/// adds up my changed money across all blackjack results before starting the blackjack
		/// animation with the callback.
		/// </summary>
		public void Blackjack21(int _uiBetSeatId, OneObjParamDelegate callBack = null, object callBackData = null)
		{
			{
				if (m_uiPreSelectSeatId > 0 && m_uiPreSelectHandsId > 0 && m_uiPreSelectSeatId != _uiBetSeatId)
				{
					if (m_vGamePlayerUI[m_uiPreSelectSeatId - 1].IsSumValueTwoHands(m_uiPreSelectHandsId))
					{
						m_vGamePlayerUI[m_uiPreSelectSeatId - 1].DisplaySumFixed(m_uiPreSelectHandsId, false);
					}
				}

				SelectMarkBeforSeatAllHide(_uiBetSeatId);

				// Seat values above MAX become MAX; others store seat - 1 with hand 1. Example:
				// seat 2 stores 1.
				if (_uiBetSeatId > BlackjackDefine.MAX_BJPLYAERCOUNT)
				{
					m_uiPreSelectSeatId = BlackjackDefine.MAX_BJPLYAERCOUNT;
				}
				else
				{
					m_uiPreSelectSeatId = _uiBetSeatId - 1;
				}
				m_uiPreSelectHandsId = 1;
			}

			List<Data.SIntermediateResult> vBlackjackResult = BLACKJACK_MODEL.gs_vBlackJackResult;
			Data.SIntermediateResult oInfo = null;
			if (0 < vBlackjackResult.Count)
			{
				m_llMegaBlackjackPoint = 0;

				string strMyPlayerId = BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID;
				for (int i = 0; i < vBlackjackResult.Count; ++i)
				{
					oInfo = vBlackjackResult[i];

					if (null == oInfo)
					{
						continue;
					}

					if (strMyPlayerId == oInfo.gs_strBetPlayerId)
					{
						m_llMegaBlackjackPoint += oInfo.gs_llChangedMoney;
					}
				}
			}

			m_oBlackjackAni.Start(_uiBetSeatId, callBack, callBackData);
		}
		#endregion //BlackJack 21Ani

		#region EndGameProcess
		public void GameEnd()
		{
			// 결과계산 끝나면 스테이트를 맞춰준다.
			BLACKJACK_PROXY.gs_uiGameState = BlackjackDefine.GAMESTATE_RESULT;

			// round
			SelectMarkBeforSeatAllHide(BlackjackDefine.MAX_BJPLYAERCOUNT + 1);
			m_oGameDealer.ShowSelectMark(false);

			Data.SPlayerInfo player = NetworkManager.Instance.gs_myUserinfo as Data.SPlayerInfo;
			if (player.gs_bIsAlive)
			{
				gs_oBackUI.SetGameEndEmoticonShow(true);
			}

			// Both branches start the end animation after one second. Queued insurance entries are
			// also cleared.
			if (NetworkManager.Instance.gs_vInsuranceQueue.Count > 0)
			{
				SingletonTimerMan.GetInstance().DelayedCall(m_oEndGameAni.Start, 1);
				NetworkManager.Instance.gs_vInsuranceQueue.Clear();
			}
			else
			{
				SingletonTimerMan.GetInstance().DelayedCall(m_oEndGameAni.Start, 1);
			}

			// Resets the start flag and the first-dealer-card flag for the next game.
			m_bStartGame = false;
			m_bFirstDealerCard = false;
		}

		/// <summary>
		/// Takes the first pending mission and shows its progress bar. It passes itself as the
		/// callback, so missions are shown one after another until the list is empty, and then
		/// clears the mission display. Returns whether a mission was taken. Example: round count 3
		/// of 5 gives animation 2 and text "&lt;name&gt; (3 / 5)".
		/// </summary>
		public bool MissionProcess()
		{
			bool bCallBack = false;
			MissionManager manager = MissionManager.Instance;
			if (manager.gs_vCurrentMissionList.Count > 0)
			{
				Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.MissionInfo info = manager.gs_vCurrentMissionList[0];
				manager.gs_vCurrentMissionList.RemoveAt(0);

				bCallBack = true;
				string strMission = string.Empty;
				int nAniIndex = 2;
				Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission.MissionInfo info2 = null;
				if (info.missionUserInfo.missionKey == manager.weeklyMissionInfo.missionUserInfo.missionKey)
				{
					info2 = manager.weeklyMissionInfo;
				}
				else
				{
					info2 = manager.todayMissionInfo;
				}
				// Animation 1 is used when the round count has reached the mission count.
				if (info2.missionUserInfo.missionCount <= info.missionUserInfo.roundCount)
				{
					nAniIndex = 1;
				}
				else
				{
					nAniIndex = 2;
				}
				strMission = MissionManager.Instance.GetMissionTypeString(info2.missionUserInfo.missionKey);
				strMission += " (" + info.missionUserInfo.roundCount + " / " + info2.missionUserInfo.missionCount + ")";
				// The bar is shown only for free-bet channels, but the mission is removed from the
				// list in every case.
				if ((null != gs_oBackUI) && (Define.EGameType.FREEBET == Define.GetGameTypeByChannelCode(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode)))
				{
					gs_oBackUI.SetMission(nAniIndex, strMission, MissionProcess);
				}
			}
			else
			{
				gs_oBackUI.clearMission(false);
				MissionManager.Instance.clearMissionList();
			}

			return bCallBack;
		}
		

		public void EndGameNotiStandUp()
		{
			// For every end-game group entry whose player has score data, sets the game count to 1
			// and, for a result of 1, the win count to 1. Players are looked up by id and score
			// data by name.
			List<List<Data.SEndGamePlayerInfo>> vGroupInfo = NetworkManager.Instance.gs_vEndGameGroupInfo;
			List<Data.SEndGamePlayerInfo> vInfo = null;
			CommonData.ScoreData pScoreData = null;
			string strPlayerId = string.Empty;
			Data.SPlayerInfo player = null;

			for (int j = 0; j < vGroupInfo.Count; j++)
			{
				vInfo = vGroupInfo[j];
				if (null != vInfo)
				{
					for (int i = 0; i < vInfo.Count; i++)
					{
						player = NetworkManager.Instance.GetPlayerInfoWithID(vInfo[i].gs_strPlayerId) as Data.SPlayerInfo;
						pScoreData = BLACKJACK_PROXY.GetPlayerScoreInfo(player.gs_strName);
						strPlayerId = vInfo[i].gs_strPlayerId;

						if (pScoreData != null)
						{
							pScoreData.gs_iGameCount = 1;

							if (vInfo[i].gs_uiGameResult == 1)
							{
								pScoreData.gs_iWinCount = 1;
							}
						}
					}
				}
			}
		}
		#endregion //EndGame

		#region Bankrupt
		/// <summary>
		/// The final hand is round 8 on TABLE_3 tables and round 12 otherwise.
		/// </summary>
		private bool IsFinalHand()
		{
			bool bFinalHand = false;

			if (GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer == BlackjackDefine.TABLE_3)
			{
				if (m_iRoundTourCurrentRound == 8)
				{
					bFinalHand = true;
				}
			}
			else
			{
				if (m_iRoundTourCurrentRound == 12)
				{
					bFinalHand = true;
				}
			}

			return bFinalHand;
		}

		/// <summary>
		/// Only for "BLACKJACK-ROUND" games. Each seated player below the room minimum is recorded
		/// once and sends one analytics event. The loser sound plays only for a newly bankrupt
		/// player, on the end call, and not on the final hand.
		/// </summary>
		public void BankruptProcess(bool bIsEndCall = false)
		{
			if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId != "BLACKJACK-ROUND")
			{
				return;
			}

			bool bBankruptSound = false;


			for (int i = 0; i < gs_vGamePlayerUI.Count; ++i)
			{
				UIE_Player player = gs_vGamePlayerUI[i];

				if (null == player)
				{
					continue;
				}

				if (player.IsPlayerInfoNull)
				{
					continue;
				}
				
				if (null == player.gs_vPlayerHands)
				{
					continue;
				}


				Data.SRoomInfo oRoom = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;
				if (player.gs_llPlayerMoney < oRoom.gs_llMinBetMoney)
				{
					// Contains tests for a substring, so a stored id that contains this id also
					// counts as recorded. Example: stored "123" matches "12".
					int nIndex = m_vBankruptUser.FindIndex(delegate (string e) { return e.Contains(player.gs_strPlayerID); });
					if (nIndex == -1)
					{
						AnalyticsManager.Instance.SendEvent("EVENT_TOKEN_BANKRUPT");
						bBankruptSound = true;
						m_vBankruptUser.Add(player.gs_strPlayerID);
					}
				}
			}

			if ((IsFinalHand() == false) && bBankruptSound == true && bIsEndCall == true)
			{
				// 파산사운드
				DoozyUI.UIManager.Soundy.PlaySound("In_Round_Loser");
			}
		}
		#endregion //Bankrupt

		#region Elimination
		/// <summary>
		/// gs_vEliminationInfo add
		/// </summary>
		/// <param name="oEliminationInfo"> elimination player's info </param>
		public void SetEliminationInfo(Data.SEliminationInfo oEliminationInfo)
		{
			// Queued until EliminationProcess consumes and clears the list.
			m_vEliminationInfo.Add(oEliminationInfo);
		}

		/// <summary>
		/// elimination sound & player exit
		/// </summary>
		/// <param name="bIsEndCall"></param>
		public void EliminationProcess(bool bIsEndCall = false)
		{
			// Plays the exit for every queued elimination and empties the queue. My own
			// elimination marks the game ended and plays the eliminated or all-in effect. Each
			// player is recorded once for the sound, and seated players run their exit animation
			// with OnEliminationProcess as the callback.
			if (0 >= m_vEliminationInfo.Count)
			{
				return;
			}

			Data.SEliminationInfo oEliminationInfo = null;
			bool bEliminationSound = false;

			int i = 0;
			int count = m_vEliminationInfo.Count;

			// 본인이 올아웃되었는지 체크
			Data.SPlayerInfo oMyPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;

			for (i = 0; i < count; ++i)
			{
				oEliminationInfo = m_vEliminationInfo[i];
				if (null == oEliminationInfo)
				{
					continue;
				}

				Hashtable oObject = new Hashtable();
				oObject.Add("id", oEliminationInfo.strPlayerId);
				oObject.Add("seatid", oEliminationInfo.uiSeatid);
				oObject.Add("name", oEliminationInfo.strName);

				int iSeatID = (int)oEliminationInfo.uiSeatid;


				bool bMySelfEliminatio = false;
				if (oMyPlayer.gs_strPlayerID == oEliminationInfo.strPlayerId)
				{
					bMySelfEliminatio = true;
					BLACKJACK_PROXY.GameEnd = true;
					if (oEliminationInfo.bEliminationRound)
					{
						if (m_oRoundtourStartTypeAni != null)
						{
							m_oRoundtourStartTypeAni.OnEliminatedEffect();
						}
					}
					else
					{
						if (m_oRoundtourStartTypeAni != null)
						{
							m_oRoundtourStartTypeAni.OnAllinEffect();
						}
					}
				}

				int nIndex = m_vEliminationUser.FindIndex(delegate (string e) { return e.Contains(oEliminationInfo.strPlayerId); });
				if (nIndex == -1)
				{
					bEliminationSound = true;
					m_vEliminationUser.Add(oEliminationInfo.strPlayerId);
				}

				if (iSeatID > 0)
				{
					if (null != m_vGamePlayerUI[iSeatID - 1])
					{
						m_vGamePlayerUI[iSeatID - 1].OnRoundExitProcess(oEliminationInfo, OnEliminationProcess, bMySelfEliminatio, oEliminationInfo.bEliminationRound);
					}
				}
			}

			if (IsFinalHand() == false)
			{
				if (bEliminationSound == true && bIsEndCall == true)
				{
					// 제거사운드
					DoozyUI.UIManager.Soundy.PlaySound("In_Round_Loser");
				}
			}

			// Cleared after the loop, so each elimination is processed once.
			m_vEliminationInfo.Clear();
		}

		private void OnEliminationProcess(object _oCallback)
		{
			// The callback hashtable needs "strPlayerID", "strName" and "iSeatID" (a boxed uint),
			// the same keys StandUpProcess reads.
			Hashtable oData = (Hashtable)_oCallback;
			string strPlayerID = (string)oData["strPlayerID"];
			string strPlayerName = (string)oData["strName"];
			uint iSeatID = (uint)oData["iSeatID"];

			Data.SPlayerInfo oMyPlayer = BLACKJACK_MODEL.gs_myUserinfo as Data.SPlayerInfo;
			// My own elimination stands me up directly and marks me not alive and not playing.
			// Other players go through StandUpProcess.
			if (oMyPlayer.gs_strPlayerID == strPlayerID)
			{
				GlobalInfo.GetInstance().gs_oMyInfo.gs_iMyState = 1;
				m_oBackUI.OnBottomEventBar(BlackjackDefine.EUI_MODE.SIT_NOBETTTING);
				gs_oBetButtonUI.gs_bDealButtonClick = false;
				m_oBackUI.StandUpEnable(false);
				// chair standup.
				m_vGamePlayerUI[(int)iSeatID - 1].SetChairStandUp();

				oMyPlayer.gs_bIsAlive = false;
				oMyPlayer.gs_bIsPlayer = false;
				m_oBetButtonUI.MyStandUpProcess();
			}
			else
			{
				// 다른 사람 Elimination되었을 경우 standUp 처리
				StandUpProcess(oData);
			}
		}
		#endregion //Elimination

		#region RoundTournament

		public void OnRoundTournamentResult(Data.SRoundTournamentResultInfo oInfo)
		{
			// Cards return at once. A tie opens the tie-break popup used by SelectTieBreakCard;
			// otherwise the game is marked ended and the result popup opens.
			AllCardDirectReturn();

			// 타이브레이크
			if (oInfo.bIsTieBreak == true)
			{
				m_oTieBreakDlg = DoozyUI.UIManager.ShowNotification("Pop_In_Tie");
				m_oTieBreakDlg.GetComponentInChildren<PopTiePrefab>().PlayTitleEffect();
			}
			else
			{
				BLACKJACK_PROXY.GameEnd = true;

				m_oRoundTournamentResultDlg = DoozyUI.UIManager.ShowNotification("Pop_In_TounaResult", -1f, false, "RoundTournamentResult", "Start", (UnityAction)null);
			}

			TutorialManager.Instance.RequestGameCount();
		}

		public void NotEnoughDeposit_Noti(long _oData)
		{
			// Only clears the proxy's dialog-open flag; the amount is not used.
			BLACKJACK_PROXY.gs_bNotEnoughDepositDlgOpen = false;
		}
		#endregion //RoundTournament

		public void OnUpdateUserMoneyPlus(int uiSeatid, long _llMoney)
		{
			// seatid is 1-based.
			m_vGamePlayerUI[uiSeatid - 1].UpdateUserMoneyPlus(_llMoney, false, false, false, false);
		}

		public void ChangeTableInfo()
		{
			// Clears the pending table-change flag set on the proxy.
			BLACKJACK_PROXY.gs_bChangeTableInfo = false;
		}


		public void UpdateMoneyBankRoll(long _llMoney, bool _bEffectShow)
		{
		}


		public void UpdateLevleBankRoll(int _uiLevelId, long _llLevelExp, long _llLevelupmin, long _llLevelupmax)
		{
		}

		public void UpdateESSMoney(long _llMoney)
		{
			// Adds the amount to my seat's displayed money. Outside the tutorial, chip buttons are
			// rechecked when my total money exceeds the room minimum.
			UIE_Player oPlayer = GetMyPlayerUI();

			if (oPlayer)
			{
				oPlayer.UpdateUserMoneyPlus(_llMoney, true, false, true, false);
			}

			if (false == BLACKJACK_PROXY.gs_bTutorialMode)
			{
				Data.SRoomInfo oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as Data.SRoomInfo;

				float llMyMoney = GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney;
				if (llMyMoney > oRoomInfo.gs_llMinBetMoney)
					m_oBetButtonUI.CheckChipEnable();
			}
		}

		/// <summary>
		/// Inspector pair of a sprite and its lookup name. makeTextureDic turns the arrays into
		/// dictionaries.
		/// </summary>
		[System.Serializable]
		public struct NamedImage
		{
			public string name;
			public Sprite image;
		};
		public NamedImage[] imgChipButton;
		private Dictionary<string, Sprite> m_dicTextures = new Dictionary<string, Sprite>();

		public NamedImage[] imgSmallChip;
		private Dictionary<string, Sprite> m_dicTexturesSmallChip = new Dictionary<string, Sprite>();

		public Sprite[] sprCard;

		/// <summary>
		/// Rebuilds both name-to-sprite dictionaries from the inspector arrays. Awake calls it
		/// once.
		/// </summary>
		private void makeTextureDic()
		{
			//dicTextures
			m_dicTextures.Clear();
			foreach (NamedImage named in imgChipButton)
			{
				m_dicTextures.Add(named.name, named.image);
			}

			//dicTexturesSmallChip
			m_dicTexturesSmallChip.Clear();
			foreach (NamedImage named in imgSmallChip)
			{
				m_dicTexturesSmallChip.Add(named.name, named.image);
			}
		}

		/// <summary>
		/// imgChip sprite name check gs_dicTextures
		/// </summary>
		/// <param name="_name"> check data </param>
		/// <returns> chip sprite </returns>
		public Sprite GetSprite(string _name)
		{
			// Returns null for an unknown chip name instead of throwing.
			if (m_dicTextures.ContainsKey(_name))
			{
				return m_dicTextures[_name];
			}
			return null;

		}

		/// <summary>
		/// imgSmallChip sprite name check on gs_dicTexturesSmallChip
		/// </summary>
		/// <param name="_name"> check data </param>
		/// <returns> SmallChip's sprite </returns>
		public Sprite GetSpriteSmallChip(string _name)
		{
			// Returns null for an unknown small-chip name.
			if (m_dicTexturesSmallChip.ContainsKey(_name))
			{
				return m_dicTexturesSmallChip[_name];
			}
			return null;

		}

		public void OnUpdateJackpotAmount(List<JackpotSubInfo> jackpotinfos)
		{
			// Nothing happens without a jackpot view or data, or on channel 100 (where Awake hides
			// the jackpot). Only entries for the entered channel update the gauge.
			if (null == jackpot || null == jackpotinfos) return;

			int channelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
			if (channelCode == 100) return;

			for (int i = 0; i < jackpotinfos.Count; i++)
			{
				if (channelCode.Equals(jackpotinfos[i].channelCode))
				{
					jackpot.UpdateJackpotInfo(jackpotinfos[i].gameType, jackpotinfos[i].reserveMoney);
				}
			}
		}

		/// <summary>
		/// show the jackpot prizeList
		/// </summary>
		/// <param name="prizeInfoList">prizeInfo list</param>

		public void ShowWinJackpot(JackpotPrizeInfoList prizeInfoList)
		{
			// With no jackpot view or no prizes, the queue is released and nothing is shown.
			if (null == jackpot || null == prizeInfoList || prizeInfoList.infoList.Count <= 0)
			{
				InGameManager.Instance.CallQueue("InGameScene - ShowWinJackpot null == jackpot || null == prizeInfoList return");
				return;
			}

			jackpot.ShowWinJackpot(prizeInfoList.infoList);
		}

		public void ShowReloadingDlg()
		{
			// Opens the reload popup only if none is open. StartGame, InitbettingResult,
			// ShowWaitDlg and OnStandUp close it and set the field back to null.
			if (null == m_oReloadingDlg)
			{
				m_oReloadingDlg = DoozyUI.UIManager.ShowNotification("PopLoading");
			}
		}

		#region Openning_Tutorial
		// 튜토리얼
		[SerializeField]
		private GameObject masterCanvas;

		/// <summary>
		/// The tutorial canvas and prefab are used only by Awake when the tutorial state key is
		/// "START".
		/// </summary>
		[SerializeField]
		private GameObject tutorialPrefab;
		// 튜토리얼
		#endregion
		#region Table UI
		public UIE_Table m_oBackUI = null;
		/// <summary>
		/// Table UI and channel. m_uiChannelID keeps its serialized default (100) unless a
		/// logged-in entry overwrites it.
		/// </summary>
		[SerializeField]
		private uint m_uiChannelID = 100;       //채널번호

		
		public UIE_BetButton m_oBetButtonUI = null;
		/// <summary>
		/// Backing fields for the lock properties. Write through the properties so the button
		/// states stay in step.
		/// </summary>
		public bool m_bBetLock = false;
		public bool m_bUndoLock = false;
		private bool m_bClearLock = false;
		private bool m_bReBetLock = false;

		private bool m_bDoubleDownBetting = false;
		private bool m_bRebettingSoundOnce = false;
		/// <summary>
		/// Pending lock count. Reaching 0 through gs_iLockReferenceCount releases the undo and bet
		/// locks.
		/// </summary>
		public int m_iLockReferenceCount = 0;
		#endregion //Table UI

		#region 라운드환경
			public UIE_DoublePay m_oRoundEventGageUI = null;
		#endregion

		#region GameUIPos Relationship
		public CGameUIPos m_oGameUIPos = null;
		#endregion

		/// <summary>
		/// 플레이어 객체
		/// </summary>
		#region Set Players
		public GameObject Player1 = null;
		/// <summary>
		/// Seat objects. Awake reads their UIE_Player components into m_vGamePlayerUI, in seat
		/// order.
		/// </summary>
		public GameObject Player2 = null;
		public GameObject Player3 = null;
		/// <summary>
		/// Seat views, index = seat id - 1.
		/// </summary>
		private List<UIE_Player> m_vGamePlayerUI = new List<UIE_Player>();
		/// <summary>
		/// Players seen at this table. SetPlayers and SitDownProcess add to it, and ExitRoom
		/// removes from it.
		/// </summary>
		private List<Data.SPlayerInfo> m_vRoundTournamentPlayer = new List<Data.SPlayerInfo>();
		/// <summary>
		/// Seat currently showing the action cooldown; 0 means none.
		/// </summary>
		private int m_uiCoolTimeBeforPos = 0;
		#endregion

		#region Set Dealer
		public CGameDealer m_oGameDealer = null;
		private int m_iBeforPlayerSit = 0;
		private int m_uiBettingInfoNotiUserSeatId = 0;
		/// <summary>
		/// Previous selected seat and hand, used to fix that hand's sum when the selection moves.
		/// Clear resets both to 0.
		/// </summary>
		private int m_uiPreSelectSeatId = 0;                    //Store carding marker for the current selection's center
		private int m_uiPreSelectHandsId = 0;
		public GameObject m_oDealBlackCheckAlertBtn = null;     //Black Check Btn
		#endregion


		#region Chip Clear
		private List<SChips> m_vGameChipManager = new List<SChips>();   //    table_chip relationship
		#endregion


		#region Popup
		/// <summary>
		/// Whether this game's first dealer card has been handled. GameEnd resets it.
		/// </summary>
		private bool m_bFirstDealerCard = false;
		private UINotification m_oWaitDlg;
		private UINotification m_oShufflingDlg;
		private UINotification m_oLevelUpAndXpDlg;
		private UINotification m_oReloadingDlg;
		#region 라운드 로딩 팝업
		[SerializeField]
		protected GameObject roundLoadingPrefab;
		/// <summary>
		/// Round loading popup created by OninitRoundTournament and destroyed before it is
		/// recreated.
		/// </summary>
		public GameObject m_oRoundLoadingDlg;
		#endregion

		#region 라운드 진행 에니
		private CRoundTournamentStartAni m_oRoundtourStartTypeAni = null;
		#endregion

		#region 라운드스킬기술
		private UINotification m_oSpecialChangeDlg;
		private UINotification m_oTieBreakDlg;
		private UINotification m_oRoundTournamentResultDlg;
		private UINotification m_oPopInBack;
		#endregion
		#region 이벤트 부속품
		private UINotification m_oSpinAndGoSlotAni;
		#endregion
		private UINotification m_oLoadingDlg;
		#endregion //PopUP

	#region Dealing Odds Algorithm
		private CDealCardAni m_oDealCardAni = null;
		private CEndGameAni m_oEndGameAni = null;
		private CHandsChangeAni m_oSplitChangeAni = null;
		private CBustAni m_oBustAni = null;
		private CChipsBettingAni m_oBettingAni = null;
		private CInsuranceAni m_oInsuaranceAni = null;
		private CEvenMoneyAni m_oEvenMoneyAni = null;
		private CDoubleDownAni m_oDoubleDownAni = null;
		private CSurrenderAni m_oSurrenderAni = null;
		private CSplitAni m_oSplitAni = null;
		private CBlackjackAni m_oBlackjackAni = null;
		private CPairResultAni m_oPairResultAni = null;
		#endregion //Dealing Odds Algorithm

		#region card ani pos
		/// <summary>
		/// Playing seat and hand from the snapshot, used by SetDealer and SetHands on entry.
		/// </summary>
		private uint m_uiPlayingSeatId = 0;
		private uint m_uiPlayingHandsId = 0;
		private bool m_bGameBettingCheck = false;
		#endregion //card ani pos

		#region 핸드 이펙트
		/// <summary>
		/// Hand counts indexed by seat id 0 to 5 (slot 0 unused), filled by HandsToSplitCount.
		/// </summary>
		private List<int> m_vSeatHandsCount = new List<int>() { 0, 0, 0, 0, 0, 0 };
		#endregion //핸드이펙트


		#region League
		public UIE_LeagueBar m_oLeagueBar = null;
		#endregion //leageStatus

		#region StartGameRock
		private bool m_bStartGame = false;
		/// <summary>
		/// Current tournament round, used for the round animation, the arrow delay and IsFinalHand.
		/// </summary>
		private int m_iRoundTourCurrentRound = 0;
		#endregion //GameStartLock

		#region 카드 이탈 싱크
		/// <summary>
		/// Seat showing the first-bet cooldown; 0 means none.
		/// </summary>
		private int m_uiCoolTimeInitBeforPos = 0;
		#endregion

		/// <summary>
		/// Chip moved to the first-turn seat. OninitRoundTournament places it without a tween and
		/// SetDealChip moves it with one.
		/// </summary>
		public GameObject m_oDealChip = null;
		/// <summary>
		/// Current Betting User Info
		/// </summary>
		#region Betting, BettingInfo
		private Data.SBettingInfo m_oCurrentBettingInfo = new Data.SBettingInfo();
		/// <summary>
		/// Running bet total for this round, and my money at round start, which caps it.
		/// </summary>
		private long m_oUserTotalBetMoney = 0;											//< 현재 합계
		private long m_oStartUserMoney = 0;                                             //< 본인 시작돈
		private string m_strBettingState = string.Empty;
		#endregion


		/// <summary>
		/// 2배액
		/// </summary>
		#region 2Bae_Doubledown
		private UIE_Player m_oCurrentDoubleDownPlayer = null;
		/// <summary>
		/// Double-down completion callback and the seat being checked, set by DoubleDownCheck.
		/// </summary>
		private FunctionPointer m_oDoubleDownCompleteFunc = null;
		#endregion //2Bae_Doubledown

		#region GameResult

		/// <summary>
		/// 게임결과 수신여부
		/// </summary>
		private bool m_bGameResult = false;
		/// <summary>
		/// Results stored by GameResultNoti and consumed by CheckGameResultMoney.
		/// </summary>
		private System.Collections.ArrayList m_arrGameResult = new System.Collections.ArrayList();
		#endregion //GameResult


		#region Bankrupt
		/// <summary>
		/// Sum of my changed money across blackjack results, set by Blackjack21.
		/// </summary>
		private long m_llMegaBlackjackPoint = 0;
		#endregion //Bankrupt

		#region Elimination
		/// <summary>
		/// Ids already counted by BankruptProcess and EliminationProcess, so each player's sound
		/// and event happen once. m_vEliminationInfo is the pending elimination queue.
		/// </summary>
		private List<string> m_vBankruptUser = new List<string>();
		private List<string> m_vEliminationUser = new List<string>();
		private List<Data.SEliminationInfo> m_vEliminationInfo = new List<Data.SEliminationInfo>();
		#endregion //Elimination

		#region 잭팟 재매핑
		//2017-12-29 잭팟 UI
		[SerializeField]
		private UI_Jackpot jackpot = null;
		#endregion

	}
}
