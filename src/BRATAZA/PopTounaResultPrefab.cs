/*
 * Shows the end-of-tournament result popup. Start hides every panel, reads the round tournament
 * result from NetworkManager and calls OnResult, which opens OnShowResultPopup for each
 * first-place entry, either at once or after a delay. OnShowResultPopup chooses a Spin & Go,
 * _o1Round_Tuto, first-round or second-round panel from the channel code, round and rank, and
 * fills the prize labels and retry buttons. A winning result can also start the pendant display, a
 * timed chain that runs ShowPendant, ShowPendantAcquireEffect, ShowPendantGaugeFullEffect and
 * ShowPendantAcquirePopup, sharing _pendantIndex and the gauge. The button handlers store a
 * continue channel in GlobalInfo, may post a share feed, and leave the room.
 */
using I2.Loc;

using System;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;



using Telsavex.Quatano.Blackjack.Room;

using QuickEngine.Common;

using BRATAZA.Data;

namespace BRATAZA
{
    using UTIL = Utility;

    public class PopTounaResultPrefab : MonoBehaviour
    {
        /// <summary>
        /// Result snapshot read from NetworkManager in Start. OnResult and every prize label read
        /// it, so it must be set before OnResult runs.
        /// </summary>
        private SRoundTournamentResultInfo m_oTournamentResultInfo = null;
        #region Inspector_Controlls
        [Header("[ 1 Round ]")]
        public GameObject _o1Round_Tuto;
        public Text _lblTuto_Prize;
        public GameObject _o1Round_Win;
        public Text _lbl1Round_Prize;
        public GameObject _o1Round_Win_Prize;
        public GameObject _o1Round_Win_Ticket;
        public GameObject _o1Round_Lose;

        [Header("[ 2 Round ]")]
        public GameObject _o2Round_Lose;
        public GameObject _o2Round_Win;
        public Text _lbl2Round_Prize;

        [Header("[ Result ]")]
        public GameObject _oPlayFinalRound;
        public GameObject _oRetry1Round;
        public Text _lblRetry1Round_BuyIn;
        public GameObject _oRetry2Round;

        public GameObject _oExitButton;

        #endregion

        #region Pendant Variable

        public GameObject _oPendant;
        public Image _imgPendantRio;
        public Image _imgPendantLas;
        public Image _imgPendantSyd;
        public Image _imgPendantMac;
        public Image _imgPendantTok;
        public Slider _pendantGauge;
        public Text _pendantCount;
        public Text _pendantGaugeFillCount;

        public GameObject _oEffPentantGauge1;
        public GameObject _oEffPentantGauge2;
        public GameObject _oEffPentantGauge3;

        /// <summary>
        /// Set from the channel code in ShowPendant and read later by ShowPendantAcquireEffect and
        /// OnClickShareButton. If ShowPendant matches no channel, the field keeps whatever value it
        /// already had.
        /// </summary>
        protected EPendantIndex _pendantIndex;

        public GameObject _oPendantAcquire;
        public GameObject _imgPendantAcquireRio;
        public GameObject _imgPendantAcquireLas;
        public GameObject _imgPendantAcquireSyd;
        public GameObject _imgPendantAcquireMac;
        public GameObject _imgPendantAcquireTok;
        public GameObject _oEffPentantAcqure;
        public Text _acruireDesc;

        public Text winRoundText;

        public GameObject shareButton;
        #endregion

        #region Spin & Go
        [Header("[ Spin & Go ]")]
        public GameObject _oSpinAndGo_Win;
        public GameObject _oSpinAndGo_Prize;
        public Text _lblSpinAndGo_Prize;
        public GameObject _oSpinAndGo_PrizeTicket;
        public Text _lblSpinAndGo_PrizeTicket;
        public GameObject _oSpinAndGo_Lose;
        #endregion

        public GameObject[] _oRankedUser;
        /// <summary>
        /// Hidden in Start and OnClickNewRound, shown with the exit button by ShowResultEffect, and
        /// hidden again by HideResultEffect.
        /// </summary>
        public GameObject[] _oEffects;
        #region Share
        public Toggle sharePostToggle; // 공유하기 체크박스

        /// <summary>
        /// Index 0 is used on most screens and index 1 on 4:3 screens, so the array needs at least
        /// two entries.
        /// </summary>
        [SerializeField] private GameObject[] fireworks;
        #endregion

        // Use this for initialization
        void Start()
        {
            // Everything starts hidden so that only the panel picked by OnShowResultPopup appears.
            _o1Round_Win.SetActive( false );
            _o1Round_Lose.SetActive( false );
            _o1Round_Tuto.SetActive( false );

            _o2Round_Lose.SetActive( false );
            _o2Round_Win.SetActive( false );

            _oSpinAndGo_Win.SetActive(false);
            _oSpinAndGo_Lose.SetActive(false);
            _oPendantAcquire.SetActive(false);

            foreach ( var effect in _oEffects )
                effect.SetActive( false );
            for(int i = 0; i < fireworks.Length; ++i)
            {
                fireworks[i].SetActive(false);
            }
            // Must come before OnResult, which dereferences this snapshot at once.
            m_oTournamentResultInfo = NetworkManager.Instance.gs_oRoundTournamentResult;

            OnResult();
        }

        private void OnDestroy()
        {
		}

        // Set Result text
        private void OnResult()
        {
			// Asks the server for fresh user info before the popup is built; the reply is handled
			// outside this class.
			NetworkManager.Instance.SendGetGameUserInfoEx_Req();

            int nIdx = 0;
            int nCnt = m_oTournamentResultInfo.vRoundTournamentResult.Count;
            // Only the last digit of the rank is compared, so a value of 21 gives 1 and counts as
            // first place, the same as 1.
            int nRank = m_oTournamentResultInfo.nRank%10;
            _TournamentResult oResult = null;

            nIdx = 0;
            // Only entries whose last rank digit is 1 go further, and each of them opens the
            // popup. The popup always uses the local result's nRank, not the rank of the entry.
            for (; nIdx<nCnt; ++nIdx)
            {
                oResult = m_oTournamentResultInfo.vRoundTournamentResult[nIdx];

                if (oResult == null)
                    continue;

                int iRank = oResult.nRank % 10;

                if (iRank != 1)
                    continue;

                var oUserInfo = NetworkManager.Instance.GetPlayerInfoWithID(oResult.strPlayerId) as SPlayerInfo;
                if (oUserInfo != null)
                {
                    // Round 2 applies when the channel the player entered is reported as a final
                    // round; OnShowResultPopup uses that number to pick the second-round panels.
                    int iRound = 1;
                    uint uiChannelCode = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
                    if (ChannelListManager.Instance.bIsFinalRound(uiChannelCode))
                        iRound = 2;
                    // Seat IDs are taken as 1-based, so seat 1 maps to element 0 of the player UI
                    // list.
                    InGameManager.Instance._inGameSceneCtrl.gs_vGamePlayerUI[(int)oUserInfo.gs_uiSeatID - 1].OnFinalWinner(nRank, iRound);

                    // The popup opens 1.5 seconds after OnFinalWinner is called on the winner's
                    // seat.
                    SingletonTimerMan.GetInstance().DelayedCall(
                        () => { OnShowResultPopup(nRank, iRound, uiChannelCode); },
                        1.5f);
                }
                else
                {
                    // When no player info matches, the popup opens at once as round 1 on channel
                    // code 1000.
                    OnShowResultPopup(nRank, 1, 1000);
                }
            }
        }

        private void OnShowResultPopup(int nRank, int iRound, uint uiChannelCode)
        {
            if (InGameManager.Instance._inGameSceneCtrl != null)
            {
                InGameManager.Instance._inGameSceneCtrl.ShowLevelUpWindow();
                // Called only when the scene controller is present.
                InGameManager.Instance._inGameSceneCtrl.ExpandLeagueBar();
            }

            // The share toggle starts hidden on every result; SharePostWin posts nothing while it
            // is inactive in the hierarchy.
            sharePostToggle.gameObject.SetActive( false );
            if (ChannelListManager.Instance.IsSpinAndGoChannel((int)uiChannelCode))
            {
                // The effects and exit button appear 1.5 seconds later. Invoke finds the method by
                // its name, so renaming ShowResultEffect breaks this call without any compile
                // error.
                Invoke("ShowResultEffect", 1.5f);
                if(nRank == 1)
                {
                    _oSpinAndGo_Win.SetActive(true);
                    // Prize money arrives as a string. Convert.ToInt64 throws on non-numeric text,
                    // and the value is divided by 100 before display, so "150000" shows as 1500.
                    _lblSpinAndGo_Prize.text = UTIL.ConvertCommaNumber(Convert.ToInt64(m_oTournamentResultInfo.strPrizeMoney) / 100);
                    ShowNewTournamentBtn(uiChannelCode);
                    if(InGameManager.Instance.PrizeInfoNoti != null)
                    {
                        // A prize notice, when there is one, overrides the label set above. The
                        // compared pay code shows the money panel; any other code shows the ticket
                        // panel.
                        if("CF3111000015" == InGameManager.Instance.PrizeInfoNoti.strPayCode)
                        {
                            _oSpinAndGo_Prize.SetActive(true);
                            _oSpinAndGo_PrizeTicket.SetActive(false);
                            _lblSpinAndGo_Prize.text = UTIL.ConvertCommaNumber(Convert.ToInt64(InGameManager.Instance.PrizeInfoNoti.nPrizeValue) / 100);
                        }
                        else
                        {
                            _oSpinAndGo_Prize.SetActive(false);
                            _oSpinAndGo_PrizeTicket.SetActive(true);
                            // Each known ticket pay code maps to a city label, and an unknown code
                            // falls back to the same text as the first case.
                            if(InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_las")
                            {
                                _lblSpinAndGo_PrizeTicket.text = "LASVEGAS";
                            }
                            else if( InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_syd")
                            {
                                _lblSpinAndGo_PrizeTicket.text = "SYDNEY";
                            }
                            else if (InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_mac_t")
                            {
                                _lblSpinAndGo_PrizeTicket.text = "MACAU";
                            }
                            else if(InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_tok")
                            {
                                _lblSpinAndGo_PrizeTicket.text = "TOKYO";
                            }
                            else
                            {
                                _lblSpinAndGo_PrizeTicket.text = "LASVEGAS";
                            }
                        }
                    }
                }
                else 
                {
                    _oSpinAndGo_Lose.SetActive(true);
                    ShowNewTournamentBtn(uiChannelCode);
                }
            }
            else
            {
                Invoke("ShowResultEffect", 1.5f);
                // Channel 1001 shows only the _o1Round_Tuto panel and returns here, so it gets no
                // retry button, pendant or fireworks, even at rank 1.
                if (1001u == uiChannelCode)
                {
                    _o1Round_Tuto.SetActive( true );
                    _lblTuto_Prize.text = UTIL.ConvertCommaNumber( Convert.ToInt64( m_oTournamentResultInfo.strPrizeMoney ) / 100 );
                    return;
                }
                else if (1 == iRound)
                {
                    if (1 == nRank)
                    {
                        // Among first-round wins, only channel 1000 sets up a retry button and the
                        // pendant here; other channels show just this panel.
                        _o1Round_Win.SetActive( true );
                        _lbl1Round_Prize.text = UTIL.ConvertCommaNumber( Convert.ToInt64( m_oTournamentResultInfo.strPrizeMoney ) / 100 );
                        if(1000u == uiChannelCode)
                        {
                            // 원바이원 일때는 티켓배경 제거, 프라이즈 머니 가운데로 이동
                            _o1Round_Win_Ticket.SetActive(false);
                            // TransformPoint turns a local offset of 142 units along the panel's x
                            // axis into a world position, so the panel's own scale and rotation
                            // apply to the shift.
                            Vector3 vTo = _o1Round_Win_Prize.transform.TransformPoint(Vector3.right * 142f);
                            // A duration of 0 makes the DOTween move take effect at once instead
                            // of animating.
                            _o1Round_Win_Prize.transform.DOMove(vTo, 0, false);
                            // play button은 삭제
                            _oPlayFinalRound.SetActive(false);
                            // new tournament button 보이도록
                            ShowNewTournamentBtn(uiChannelCode);
                            // pendant 보여주기
                            ShowPendant(uiChannelCode);
                        }
                    }
                    else
                    {
                        _o1Round_Lose.SetActive( true );
                        ShowNewTournamentBtn(uiChannelCode);
                    }
                }
                else
                {
                    // Any iRound other than 1 takes this second-round path.
                    if ( 1 == nRank )
                    {
                        _o2Round_Win.SetActive( true );
                        _lbl2Round_Prize.text = UTIL.ConvertCommaNumber( Convert.ToInt64( m_oTournamentResultInfo.strPrizeMoney ) / 100 );
                        ShowNewTournamentBtn(uiChannelCode);
                        ShowPendant( uiChannelCode );
                    }
                    else
                    {
                        _o2Round_Lose.SetActive( true );
                        ShowNewTournamentBtn(uiChannelCode);
                    }
                }
            }

            // Runs for every path that gets here with rank 1, Spin & Go wins included.
            if (1 == nRank)
            {
                // 화면 비율이 4:3인 기기만 전용 폭죽 프리팹을 사용하게 되어 있음.
                int idx = ((Utility.GetRatio() == Utility.AspectRatio.Aspect4by3) ? 1 : 0);
                fireworks[idx].SetActive(true);
            }
        }
        /// <summary>
        /// Called by name through Invoke once the result panel opens, and again by the pendant
        /// popup handlers to bring the effects and exit button back.
        /// </summary>
        private void ShowResultEffect()
        {
            foreach(var effect in _oEffects)
            {
                effect.SetActive(true);
            }
            _oExitButton.SetActive(true);
        }
        /// <summary>
        /// Counterpart of ShowResultEffect, used while the pendant acquire popup covers the result.
        /// </summary>
        private void HideResultEffect()
        {
            foreach (var effect in _oEffects)
            {
                effect.SetActive(false);
            }
            _oExitButton.SetActive(false);
        }
        /// <summary>
        /// More than one ticket shows the 2-round retry button. A count of 0 or 1 shows the 1-round
        /// button with the channel's buy-in divided by 100, so 500000 becomes 5000.
        /// </summary>
        private void ShowNewTournamentBtn(uint uiChannelCode)
        {
            if(1 < ChannelListManager.Instance.GetChannelTicketCount(uiChannelCode))
            {
                _oRetry1Round.SetActive(false);
                _oRetry2Round.SetActive(true);
            }
            else
            {
                _oRetry1Round.SetActive(true);
                _oRetry2Round.SetActive(false);
                _lblRetry1Round_BuyIn.text = UTIL.ConvertCommaNumber(ChannelListManager.Instance.GetChannelBuyInMoney(uiChannelCode)/100);
            }
        }

        /// <summary>
        /// Each listed channel code picks a pendant index and turns on its gauge and acquire
        /// images; any other code turns on no image and leaves _pendantIndex unchanged. The counts
        /// then come from GameManager and fill the gauge.
        /// </summary>
        private void ShowPendant(uint uiChannelCode)
        {
            // 펜던트 정보 가져오기
            if(1000u == uiChannelCode)
            {
                _pendantIndex = EPendantIndex.RIO;
                _imgPendantRio.gameObject.SetActive(true);
                _imgPendantAcquireRio.SetActive(true);
            }
            else if(2002u == uiChannelCode)
            {
                _pendantIndex = EPendantIndex.LASVEGAS;
                _imgPendantLas.gameObject.SetActive(true);
                _imgPendantAcquireLas.SetActive(true);
            }
            else if (3002u == uiChannelCode)
            {
                _pendantIndex = EPendantIndex.SYDNEY;
				_imgPendantSyd.gameObject.SetActive(true);
                _imgPendantAcquireSyd.SetActive(true);
            }
            else if (4002u == uiChannelCode)
            {
                _pendantIndex = EPendantIndex.MACAU;
				_imgPendantMac.gameObject.SetActive(true);
                _imgPendantAcquireMac.SetActive(true);
            }
            else if (5002u == uiChannelCode)
            {
                _pendantIndex = EPendantIndex.TOKYO;
				_imgPendantTok.gameObject.SetActive(true);
                _imgPendantAcquireTok.SetActive(true);
            }

            GameManager gameManager = Singleton<GameManager>.Instance;
            int CurrentPendantCount, MaxpendantCount, ClosingPendantCount;
            gameManager.GetPendantCount(_pendantIndex
                , out CurrentPendantCount, out MaxpendantCount, out ClosingPendantCount
                // 이 함수가 호출되는 시점엔 핸드가 종료되면서 서버로부터 Pendant Count가 전달되는 상황이므로,
                // PopTounaResultPrefab 에서 호출할 경우에만 true로 호출하도록 한다.
                , true);

            _pendantCount.text = CurrentPendantCount.ToString();
            // Shows "WIN ROUND 1" for channel 1000 and "WIN ROUND 2" for any other code.
            winRoundText.text = $"WIN ROUND {((uiChannelCode == 1000u) ? 1 : 2)}";
            // A closing count of 0 draws the gauge full at one step below the maximum and starts
            // the acquire chain. With a maximum of 5 the gauge shows 4 / 4, and
            // ShowPendantAcquirePopup later shows 0 / 5 by adding the 1 back.
            if(ClosingPendantCount == 0)
            {
                // The pre-decrement runs first, so both values become the old maximum minus 1.
                ClosingPendantCount = MaxpendantCount = --MaxpendantCount;
                ShowPendantAcquireEffect();
            }
            // The range is set before the value so the Slider does not clamp the value against an
            // older maximum.
            _pendantGauge.minValue = 0;
            _pendantGauge.maxValue = MaxpendantCount;
            _pendantGauge.value = ClosingPendantCount;
            _pendantGaugeFillCount.text =
                $"{ClosingPendantCount} / {MaxpendantCount}";
            _oPendant.SetActive(true);
        }

        /// <summary>
        /// Picks the localized description for the pendant index, then schedules the gauge effect 2
        /// seconds later, which schedules the popup 1 second after that. Every step is called by
        /// name through Invoke. An index outside the five cases leaves the description unchanged.
        /// </summary>
        private void ShowPendantAcquireEffect()
        {
            if (_pendantIndex == EPendantIndex.RIO)
            {
                _acruireDesc.text = LocalizationManager.GetTranslation("636");
            }
            else if (_pendantIndex == EPendantIndex.LASVEGAS)
            {
                _acruireDesc.text = LocalizationManager.GetTranslation("637");
            }
            else if (_pendantIndex == EPendantIndex.SYDNEY)
            {
                _acruireDesc.text = LocalizationManager.GetTranslation("638");
            }
            else if (_pendantIndex == EPendantIndex.MACAU)
            {
                _acruireDesc.text = LocalizationManager.GetTranslation("639");
            }
            else if (_pendantIndex == EPendantIndex.TOKYO)
            {
                _acruireDesc.text = LocalizationManager.GetTranslation("640");
            }
            Invoke("ShowPendantGaugeFullEffect", 2f);
        }

        private void ShowPendantGaugeFullEffect()
        {
            _oEffPentantGauge1.SetActive(true);
            _oEffPentantGauge2.SetActive(true);
            _oEffPentantGauge3.SetActive(true);
            Invoke("ShowPendantAcquirePopup", 1f);
        }

        /// <summary>
        /// Hides the result effects, exit button and share button under the acquire popup, then
        /// empties the gauge.
        /// </summary>
        private void ShowPendantAcquirePopup()
        {
            HideResultEffect();
            _oPendantAcquire.SetActive(true);
            _oEffPentantAcqure.SetActive(true);
            shareButton.SetActive(false);
            _pendantGauge.value = 0;
            // maxValue holds the maximum that ShowPendant lowered by one, so adding 1 shows the
            // full maximum. A whole-number float prints without decimals, for example 5.
            _pendantGaugeFillCount.text =
                $"0 / {_pendantGauge.maxValue + 1}";
        }

        /// <summary>
        /// Closes the acquire popup and brings back the result effects and exit button;
        /// OnClickShareButton ends with the same three steps.
        /// </summary>
        public void HidePendantAcquirePopup()
        {
            ShowResultEffect();
            _oPendantAcquire.SetActive(false);
            _oEffPentantAcqure.SetActive(false);
        }

        /// <summary>
        /// Stores 0 as the continue channel, unlike the retry handlers, which store a channel code.
        /// All four buttons are then disabled, so a further click cannot send a second exit
        /// request.
        /// </summary>
        public void OnClickOK()
        {
            SharePostWin();
            GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = 0L;
            NetworkManager.Instance.OnClientExitRoom();

            _oPlayFinalRound.GetComponent<Button>().interactable = false;
            _oRetry1Round.GetComponent<Button>().interactable = false;
            _oRetry2Round.GetComponent<Button>().interactable = false;
            _oExitButton.GetComponent<Button>().interactable = false;
        }

        public void OnClickNewRound()
        {
            SharePostWin();
            // A final-round code becomes a code 2 lower, for example 2002 gives 2000; a code that
            // is not a final round is stored unchanged.
            if (ChannelListManager.Instance.bIsFinalRound(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode))
            {
                GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode - 2;
            }
            else
            {
                GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;
            }
            foreach ( var effect in _oEffects )
                effect.SetActive( false );

            { // 칩이 모자라면 상점으로 보낸다.
                // The buy-in is looked up for the stored continue channel. If it is more than the
                // player's total money, the chips shop opens and the method returns without
                // leaving the room, so the buttons stay active.
                long llBuyInMoney = ChannelListManager.Instance.
                    GetChannelBuyInMoney((uint)GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel);

                // 칩이 모자라면 상점으로 보낸다.
                if (llBuyInMoney > NetworkManager.Instance.gs_myUserinfo.gs_llTotalMoney)
                {
                    GameManager.Instance._inGameSceceController.ShowPopup_Shop(EShopTabLocation.CHIPS);
                    return;
                }
            }

            GameManager.Instance._inGameSceceController.ShowPopup_Loading();
            NetworkManager.Instance.OnClientExitRoom();
            
            _oPlayFinalRound.GetComponent<Button>().interactable = false;
            _oRetry1Round.GetComponent<Button>().interactable = false;
            _oRetry2Round.GetComponent<Button>().interactable = false;
            _oExitButton.GetComponent<Button>().interactable = false;
        }

        /// <summary>
        /// Mirror of OnClickNewRound: a code that is not a final round gets 2 added, for example
        /// 2000 gives 2002, and a final-round code is kept. This path makes no buy-in check before
        /// leaving the room.
        /// </summary>
        public void OnClickNew2Round()
        {
            SharePostWin();
            if (ChannelListManager.Instance.bIsFinalRound(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode))
            {
                GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;
            }
            else
            {
                GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode + 2;
            }
            foreach ( var effect in _oEffects )
                effect.SetActive( false );

            GameManager.Instance._inGameSceceController.ShowPopup_Loading();
            NetworkManager.Instance.OnClientExitRoom();
            
            _oPlayFinalRound.GetComponent<Button>().interactable = false;
            _oRetry1Round.GetComponent<Button>().interactable = false;
            _oRetry2Round.GetComponent<Button>().interactable = false;
            _oExitButton.GetComponent<Button>().interactable = false;
        }

        private void OnClose(int iType)
        {
            GlobalInfo.GetInstance().gs_llRoundTournamentContinueChannel = 0L;
            NetworkManager.Instance.OnClientExitRoom();
        }

        /// <summary>
        /// Publishes only when the share toggle is both active in the hierarchy and on. Spin &amp;
        /// Go tables, judged by the channel the player entered, use a different feed type, text
        /// order and image from round wins.
        /// </summary>
        private void SharePostWin()
        {
            if (!sharePostToggle.gameObject.activeInHierarchy)
                return;

            if (!sharePostToggle.isOn)
                return;

            var userName = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name;

            EFeedType eFeedType;
            string strFeedTitle, strFeedDesc, strImageURL;
            if (ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables))
            {
                eFeedType = EFeedType.FEED_SPINANDGO_WIN;
                strFeedTitle = $"{userName} {LocalizationManager.GetTranslation("259")}";
                strFeedDesc = LocalizationManager.GetTranslation("260");
                strImageURL = $"Share_SpinNGo_02.jpg";
            }
            else
            {
                eFeedType = EFeedType.FEED_WINROUND;
                strFeedTitle = LocalizationManager.GetTranslation("257");
                strFeedDesc = $"{userName} {LocalizationManager.GetTranslation("258")}";
                strImageURL = $"08_winner.jpg";
            }

            SharePost.Instance.Publish(eFeedType, strFeedTitle, strFeedDesc, strImageURL);
        }
        public void OnClickShareButton()
        {
            // Translation keys come in pairs per pendant: index 2 gives key 205 for the title and
            // 206 for the end of the description.
            int _key = 201 + (int)_pendantIndex * 2;
            var userName = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name;
            string strFeedTitle = LocalizationManager.GetTranslation(_key.ToString());
            string strFeedDesc = $"{LocalizationManager.GetTranslation("202")} {userName} {LocalizationManager.GetTranslation((_key+1).ToString())}";
            // The image path holds both the numeric value and the enum name of the pendant index.
            string strImageURL = $"pendant/FanpagePost_Pendant_{(int)_pendantIndex}_{_pendantIndex.ToString()}.jpg";
            
            SharePost.Instance.Publish(EFeedType.FEED_PENDANT, strFeedTitle, strFeedDesc, strImageURL);
            // After publishing, closes the acquire popup the same way HidePendantAcquirePopup
            // does.
            ShowResultEffect();
            _oPendantAcquire.SetActive(false);
            _oEffPentantAcqure.SetActive(false);
        }
    }
}
