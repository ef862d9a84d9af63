/*
 * Drives the blackjack table screen: table colour, decoration and round labels chosen from the
 * channel code, per-seat betting zone buttons and their error popups, turn arrows and click
 * highlights, lobby, stand-up, emoticon and shop buttons, mission and observer notices at the
 * bottom, and tournament prize labels. Seat ids are 1-based, and every seat-indexed list is read
 * at seat minus one. Awake caches the proxy and model singletons, and Init must run after it
 * because it reads the room info from the model. The room info supplies the bet limits for error
 * messages and the stakes label. One bottom notification reference is shared by the mission popup
 * and the observer bar, so each can replace or hide the other's popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DoozyUI;

namespace BRATAZA
{
    public class UIE_Table : MonoBehaviour
    {
        /// <summary>
        /// Proxy and model are taken from singletons in Awake; the view is found by object name in
        /// Start and replaced by the instance passed to Init.
        /// </summary>
        InGameManager BLACKJACK_PROXY;
        NetworkManager BLACKJACK_MODEL;
        InGameSceneController BLACKJACK_VIEW;
        /// <summary>
        /// Stays null until Init runs; ZoneErrorMessageShow and GetStakes read bet limits from it,
        /// so calling them before Init would dereference null.
        /// </summary>
        BRATAZA.Data.SRoomInfo m_oRoomInfo;
        public TableColor       tableColor;
        public List<GameObject> m_oTableDeco;
        
        [SerializeField] private UnityEngine.U2D.SpriteAtlas spriteAtlas;

        [SerializeField] private UnityEngine.UI.Image roundCity;
        [SerializeField] private GameObject[] roundLine;
        [SerializeField] private GameObject[] roundNumber;
        [SerializeField] private UnityEngine.UI.Image roundImage;
        
        public List<GameObject>         m_vMainZoneError;
        public List<GameObject>         m_vPairZoneError;
        
        /// <summary>
        /// Filled in Start from localization keys. The first two end with a space so a formatted
        /// amount can be appended; the last two end with a period and are shown as they are.
        /// </summary>
        private string m_strErrorMsg1;
        private string m_strErrorMsg2;
        private string m_strErrorMsg3;
        private string m_strErrorMsg4;
        
        /// <summary>
        /// Indexed by seat id minus one, so seat 1 is element 0; m_vPairZone is read at the same
        /// indices and must be at least as long as m_vMainZone.
        /// </summary>
        public List<Button> m_vMainZone = new List<Button>();
        public List<Button> m_vPairZone = new List<Button>();
        
        public List<Transform>      m_vTableZone;
        public List<Animator>       m_vGameChipHereArrow;

        public Button  m_oLobbyBtn;
        public Button  m_oCancelBtn;

        /// <summary>
        /// Cleared by Reset at the start of each game and exposed through gs_bReserveExitGame.
        /// </summary>
        bool m_bReserveExitGame = false;


        public Button m_oStandUpBtn;
        [SerializeField] private UnityEngine.UI.Text toLobbyText;
        [SerializeField] private UnityEngine.UI.Text standUpText;

        public Button m_oEmoticonBtn;
        public GameObject _shopButtonNoti;
        public Text _lblShopButtonNoti;
        
        public Button m_oFriendsBtn;

        /// <summary>
        /// Runs before Start and before any Init call, so BLACKJACK_MODEL is already set when Init
        /// reads the room info.
        /// </summary>
        void Awake()
        {
            BLACKJACK_PROXY      = InGameManager.Instance;
            BLACKJACK_MODEL      = NetworkManager.Instance;
        }

        /// <summary>
        /// The view found here by name is only a fallback; Init later overwrites it with the
        /// controller it is given.
        /// </summary>
        void Start()
        {
            GameObject oScripts = null;

            oScripts = GameObject.Find("InGameSceneController");

            if (oScripts != null)
            {
                BLACKJACK_VIEW = oScripts.GetComponent<InGameSceneController>();
            }

            // Localization is read once here, so a language change after Start does not update
            // these messages.
            m_strErrorMsg1 = I2.Loc.LocalizationManager.GetTranslation("107") + " ";
            m_strErrorMsg2 = I2.Loc.LocalizationManager.GetTranslation("108") + " ";
            m_strErrorMsg3 = I2.Loc.LocalizationManager.GetTranslation("106") + ".";
            m_strErrorMsg4 = I2.Loc.LocalizationManager.GetTranslation("446") + ".";
            
            RefreshShopBtn();
        }

        void OnDestroy()
        {
        }

        /// <summary>
        /// Keeps the given controller as the view, caches the current room info, and starts with
        /// the stand-up controls off, which also hides the betting zone highlights.
        /// </summary>
        public void Init(InGameSceneController _ingameSceneController)
        {
            BLACKJACK_VIEW = _ingameSceneController;
            
            m_oRoomInfo = BLACKJACK_MODEL.gs_myRoominfo as BRATAZA.Data.SRoomInfo;
            
            StandUpEnable(false);
        }

        public void ExitClear()
        {
            StandUpEnable(false);
        }

        //채널 코드에 따른 테이블 색칠
        public void SetTableColor(uint uiChannelCode)
        {
            // Maps a channel code to a colour index from 0 to 6, with 0 as the default. For
            // example, 3002 and 30000 both give index 2, and any of 100000 to 400000 gives index
            // 6.
            int idx = 0;
            switch (uiChannelCode)
            {
                case 1000:
                case 1001:
                case 1002:
                case 100:
                case 10000:
                    idx = 0;
                    break;
                case 2000:
                case 2002:
                case 200:
                case 20000:
                    idx = 1;
                    break;
                case 3000:
                case 3002:
                case 300:
                case 30000:
                    idx = 2;
                    break;
                case 4000:
                case 4002:
                case 400:
                case 40000:
                    idx = 3;
                    break;
                case 5000:
                case 5002:
                case 500:
                case 50000:
                    idx = 4;
                    break;
                case 6000:
                case 6002:
                case 600:
                case 60000:
                    idx = 5;
                    break;
                case 100000:
                case 200000:
                case 300000:
                case 400000:
                    idx = 6;
                    break;
                default:
                    // A code not listed here gets index 5 when the channel list marks it as
                    // spin-and-go; any other code keeps index 0.
                    if (ChannelListManager.Instance.IsSpinAndGoChannel((int)uiChannelCode))
                    {
                        uiChannelCode = 100000;
                        idx = 5;
                    }
                    break;
            }
            
            tableColor.SetTableColor(idx);
        }

        /// <summary>
        /// 채널 코드에 따라 테이블을 변환
        /// </summary>
        /// <param name="uiChannelCode"></param>
        public void SetTableDeco(uint uiChannelCode)
        {
            // Every decoration is first turned off and the START one on, so an unlisted code still
            // ends with the START decoration showing.
            foreach (GameObject g in m_oTableDeco)
            {
                g.SetActive(false);
            }

            m_oTableDeco[(int)ETableDeco.START].SetActive(true);

            switch (uiChannelCode)
            {
                case 1000:
                case 1001:
                case 1002:
                case 2000:
                case 3000:
                case 4000:
                case 5000:
                case 6000:
                case 10000:
                case 20000:
                case 30000:
                case 40000:
                case 50000:
                case 60000:

                    m_oTableDeco[(int)ETableDeco.START].SetActive(true);
                    break;
                case 2002:

                    m_oTableDeco[(int)ETableDeco.LAS].SetActive(true);
                    break;
                case 3002:
                    m_oTableDeco[(int)ETableDeco.SYD].SetActive(true);
                    break;
                case 4002:
                    m_oTableDeco[(int)ETableDeco.MAC].SetActive(true);
                    break;
                case 5002:
                    m_oTableDeco[(int)ETableDeco.TOK].SetActive(true);
                    break;
                case 6002:
                    m_oTableDeco[(int)ETableDeco.DUB].SetActive(true);
                    break;
                case 100000:
                case 200000:
                case 300000:
                case 400000:
                    // The 100000 to 400000 codes reuse the DUB decoration.
                    m_oTableDeco[(int)ETableDeco.DUB].gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// 채널 코드에 따라 테이블 이름, 라운드 횟수 변경
        /// </summary>
        /// <param name="channelCode"></param>
        public void SetTableNameNRoundNumber(int channelCode)
        {
            // Only codes from 1000 up to, but not including, 100000 are handled, and only when an
            // atlas is assigned; otherwise the labels stay as they are.
            if (channelCode is < 1_000 or >= 100_000) return;
            if (null == spriteAtlas) return;
            
            // Trace: 3002 gives cityCode 3 and is2LevelChannel true, so the second line and number
            // objects show, and the sprites are Txt_03 and Icon_03. 3000 gives the first line and
            // number objects, Txt_03, and Icon_01, because non-level-2 channels always use icon 1.
            int cityCode = channelCode / 1_000;
            bool is2LevelChannel = 2 == channelCode % 1_000;

            roundLine[0].SetActive(!is2LevelChannel);
            roundLine[1].SetActive(is2LevelChannel);
            
            roundNumber[0].SetActive(!is2LevelChannel);
            roundNumber[1].SetActive(is2LevelChannel);

            roundCity.sprite = spriteAtlas.GetSprite(string.Format("BlackJack_Table_Round_Txt_0{0}", cityCode));
            roundImage.sprite = spriteAtlas.GetSprite(string.Format("BlackJack_Table_Round_Icon_0{0}", is2LevelChannel ? cityCode : 1));
        }

        public void SetZoneClickEvnetAdd()
        {
            foreach (Button oBtn in m_vMainZone)
            {
                oBtn.interactable = true;
            }

            foreach (Button oBtn in m_vPairZone)
            {
                oBtn.interactable = true;
            }
        }

        public void SetZoneClickEvnetRemove()
        {
            foreach (Button oBtn in m_vMainZone)
            {
                oBtn.interactable = false;
            }

            foreach (Button oBtn in m_vPairZone)
            {
                oBtn.interactable = false;
            }
        }

        public void EachZoneClickEventAdd(int uiSeatId)
        {
            for (int i = 0; i < m_vMainZone.Count; i++)
            {
                if (i + 1 == uiSeatId)
                {
                    m_vMainZone[i].interactable = false;
                }
                else
                {
                    m_vMainZone[i].interactable = false;
                }
            }
        }

        /** 개인에게 전체 베팅 장소를 보여줌
         *
         * @param   uiSeatId    개인위치
         * @return  void
         */
        public void ZoneSelectedEach(int uiSeatId, bool bPlayer)
        {
            // Only the caller's own seat can be enabled, and only when bPlayer is true. Pair zones
            // are deactivated at every seat, not just made non-interactable.
            int iSeatId;
            for (int i = 0; i < m_vMainZone.Count; i++)
            {
                iSeatId = i + 1;
                if (iSeatId == uiSeatId)
                {
                    if (bPlayer == true)
                        m_vMainZone[i].interactable = true;
                    else
                        m_vMainZone[i].interactable = false;
                }
                else
                {
                    m_vMainZone[i].interactable = false;
                }

                m_vPairZone[i].gameObject.SetActive(false);
            }
        }

        public void ZoneSelectedAll()
        {
            for (int i = 0; i < m_vMainZone.Count; i++)
            {
                m_vMainZone[i].interactable = true;
                
                // In a round tournament only main zones accept bets; pair zones stay disabled.
                if (GlobalInfo.GetInstance().gs_bRoundTournament)
                {
                    m_vPairZone[i].interactable = false;
                }
                else
                {
                    m_vPairZone[i].interactable = true;
                }
            }
        }

        public void ZoneUnSelectedAll()
        {
            for(int i=0; i<m_vMainZone.Count; i++)
            {
                 m_vMainZone[i].interactable = false;
                 m_vPairZone[i].interactable = false;
            }
        }

        public void MainZoneUnSelected()
        {
            foreach (Button btn in m_vMainZone)
            {
                btn.interactable = false;
            }
        }

        public void PairZoneUnSelected()
        {
            foreach (Button btn in m_vPairZone)
            {
                btn.interactable = false;
            }
        }

        public void ZoneErrorMessage(int _uiType, int _uiZone, int _uiSeatId)
        {
            float fDuration = 2.0f;

            // Each error popup stays up for two seconds before the coroutine hides it.
            StartCoroutine(ZoneErrorMessageShow(_uiType, _uiZone, _uiSeatId, fDuration));
        }

        /// <summary>
        /// Builds the message by error type. Max and min errors append the room's limit divided by
        /// 100: a main max of 500000 is passed to ConvertResource as 5000. Pair-bet and multi-bet
        /// errors use fixed text. Any other type leaves the message empty.
        /// </summary>
        public IEnumerator ZoneErrorMessageShow(int _uiType, int _uiZone, int _uiSeatId, float duration)
        {
            string strMsg = string.Empty;
        
            if (BlackjackDefine.ERRORZONEMAX == _uiType)
            {
                if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
                    strMsg = m_strErrorMsg1 + Utility.ConvertResource(m_oRoomInfo.gs_llMaxBetMoney / 100);
                else
                    strMsg = m_strErrorMsg1 + Utility.ConvertResource(m_oRoomInfo.gs_llMaxPairBetMoney / 100);
            }
            else if (BlackjackDefine.ERRORZONEMIN == _uiType)
            {
                if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
                    strMsg = m_strErrorMsg2 + Utility.ConvertResource(m_oRoomInfo.gs_llMinBetMoney / 100);
                else
                    strMsg = m_strErrorMsg2 + Utility.ConvertResource(m_oRoomInfo.gs_llMinPairBetMoney / 100);
            }
            else if (BlackjackDefine.ERRORPAIRBET == _uiType)
            {
                strMsg = m_strErrorMsg3;
            }
            else if (BlackjackDefine.ERRORMULTIBET == _uiType)
            {
                strMsg = m_strErrorMsg4;
            }

            // Converts the 1-based seat to a list index; seat 0 would give -1 and fail at the list
            // access.
            _uiSeatId--;

            if (BlackjackDefine.ZONETYPE_MAIN == _uiZone)
            {
                m_vMainZoneError[_uiSeatId].GetComponentInChildren<Text>().text = strMsg;
                m_vMainZoneError[_uiSeatId].SetActive(true);
            }
            else
            {
                m_vPairZoneError[_uiSeatId].GetComponentInChildren<Text>().text = strMsg;
                m_vPairZoneError[_uiSeatId].SetActive(true);
            }

            yield return new WaitForSeconds(duration);
            
            // Both the main and pair popups at this seat are hidden, whichever zone was shown.
            m_vMainZoneError[_uiSeatId].SetActive(false);
            m_vPairZoneError[_uiSeatId].SetActive(false);
        }


        public void OnClickMainZone(int iSeatId)
        {
            // Main-zone clicks are ignored while not logged in, before any seat checks run.
            if (BLACKJACK_MODEL.IsLogin() == false)
            {
                return;
            }

            // A bet is requested only for a seat from 1 to MAX_BJPLYAERCOUNT and only while the
            // local player is seated.
            if (iSeatId >= 1 && iSeatId <= BlackjackDefine.MAX_BJPLYAERCOUNT && BLACKJACK_PROXY.gs_bSeatDown == true)
            {
                UIE_Player oMyPlayerUI = BLACKJACK_VIEW.GetMyPlayerUI();

                if (oMyPlayerUI == null)
                {
                    return;
                }

                // After the deal button is pressed, further clicks are blocked while unconfirmed
                // bets are still pending for this player.
                if (BLACKJACK_VIEW.gs_oBetButtonUI.gs_bDealButtonClick == true && oMyPlayerUI.gs_vTempAccumulateBetManager.Count > 0)
                {
                    return;
                }

                BLACKJACK_VIEW.CallBetting(iSeatId, BlackjackDefine.ZONETYPE_MAIN);
            }
        }

        public void OnClickPairZone(int iSeatId)
        {
            // Same checks as OnClickMainZone except the login check, then requests a pair-zone
            // bet.
            if (iSeatId >= 1 && iSeatId <= BlackjackDefine.MAX_BJPLYAERCOUNT && BLACKJACK_PROXY.gs_bSeatDown == true)
            {
                UIE_Player oMyPlayerUI = BLACKJACK_VIEW.GetMyPlayerUI();

                if (oMyPlayerUI == null)
                {
                    return;
                }

                if (BLACKJACK_VIEW.gs_oBetButtonUI.gs_bDealButtonClick == true && oMyPlayerUI.gs_vTempAccumulateBetManager.Count > 0)
                {
                    return;
                }

                BLACKJACK_VIEW.CallBetting(iSeatId, BlackjackDefine.ZONETYPE_PAIR);
            }
        }

        /** 개인이 선택한 베팅 존을 보여줌
         *
         * @param   _uiSeatId   개인위치
         * @return  void
         */
        public void MySeletBettingZoneShow(int _uiSeatId)
        {
            // Seat 0 and seats above the player maximum are ignored; otherwise the highlight at
            // seat minus one is shown if it exists.
            if (_uiSeatId == 0)
                return;

            if (BlackjackDefine.MAX_BJPLYAERCOUNT < _uiSeatId)
                return;

            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
            {
                if (m_vTableZone[_uiSeatId - 1] != null)
                    m_vTableZone[_uiSeatId - 1].gameObject.SetActive(true);
            }
            else
            {
                if (m_vTableZone[_uiSeatId - 1] != null)
                    m_vTableZone[_uiSeatId - 1].gameObject.SetActive(true);
            }
        }

        public void MySeletBettingZoneHide()
        {
            // Walks MAX_BJPLYAERCOUNT entries, so m_vTableZone must hold at least that many
            // elements.
            for (int i = 0; i < BlackjackDefine.MAX_BJPLYAERCOUNT; i++)
                m_vTableZone[i].gameObject.SetActive(false);
        }

        public void MyClickEffectHide(int _uiSeatId)
        {
            if (1 > _uiSeatId)
                return;

            if (null != m_vTableZone[_uiSeatId - 1])
                m_vTableZone[_uiSeatId - 1].gameObject.SetActive(false);
        }

        /** 자신의 턴을 알려주는 효과
         *
         * @return  void
         */
        public void ShowMyturnArrowEffect()
        {
            // The seat comes from the model's user info, so the arrow shows only at the local
            // player's own seat; 0 means not seated.
            int _uiSeatId = (int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID;

            if (_uiSeatId == 0)
                return;

            if (BlackjackDefine.MAX_BJPLYAERCOUNT < _uiSeatId)
                return;

            if (m_vGameChipHereArrow[_uiSeatId - 1]) m_vGameChipHereArrow[_uiSeatId - 1].gameObject.SetActive(true);
        }

        public void HideMyturnArrowEffect()
        {
            // Cancels any pending Invoke of ShowMyturnArrowEffect, so a delayed call cannot show
            // the arrow again after it is hidden here.
            CancelInvoke("ShowMyturnArrowEffect");
            
            foreach (var obj in m_vGameChipHereArrow)
                obj.gameObject.SetActive(false);
        }

        public void ShowBetClickEffect(int _uiSeatId)
        {
            if (_uiSeatId == 0)
                return;

            if (BlackjackDefine.MAX_BJPLYAERCOUNT < _uiSeatId)
                return;

            if (m_vTableZone[_uiSeatId - 1]) 
                m_vTableZone[_uiSeatId - 1].gameObject.SetActive(true);
        }

        public void HideBetClickEffect()
        {
            foreach (var obj in m_vTableZone)
                obj.gameObject.SetActive(false);
        }

        public bool gs_bReserveExitGame
        {
            get
            {
                return m_bReserveExitGame;
            }
            set
            {
                m_bReserveExitGame = value;
            }
        }


        public void SetLobbyBtnState(bool isEnable)
        {
            m_oLobbyBtn.interactable = isEnable;

            // The text colour follows the button: the brighter blue when enabled and the darker
            // one when disabled. The text is optional.
            if (toLobbyText)
            {
                toLobbyText.color = isEnable 
                    ? new Color32(118, 202, 255, 255) 
                    : new Color32(67, 104, 128, 255);
            }
        }


        public void ShowCancelBtn(bool isEnable)
        {
            m_oCancelBtn.gameObject.SetActive(isEnable);
        }

        public void StandUpEnable(bool _bFlag)
        {
            // In the BLACKJACK game, being able to stand up shows the emoticon button and hides
            // the friends button, and the reverse when disabled. Other game ids only hide the
            // friends button.
            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
            {
                SetStandBtnState(_bFlag);
                m_oEmoticonBtn.gameObject.SetActive(_bFlag);
                m_oFriendsBtn.gameObject.SetActive(!_bFlag);
            }
            else
            {
                m_oFriendsBtn.gameObject.SetActive(false);
            }

            // Turning stand-up off also clears every seat's betting zone highlight.
            if (_bFlag == false)
            {
                MySeletBettingZoneHide();
            }
        }

        public void SetStandBtnState(bool isEnable)
        {
            // With no stand-up button assigned, both the button and its text colour are left
            // alone.
            if(null == m_oStandUpBtn) return;
            
            m_oStandUpBtn.interactable = isEnable;

            if (standUpText)
            {
                standUpText.color = isEnable 
                    ? new Color32(118, 202, 255, 255) 
                    : new Color32(67, 104, 128, 255);
            }
        }

        public bool gs_bEmoticonShow
        {
            get;
            set;
        }

        /// <summary>
        /// Toggles the emoticon panel. The flag records the state this method believes is showing,
        /// so SetGameEndEmoticonShow must keep it in step when the panel is forced open or shut.
        /// </summary>
        public void OnClickEmoticon()
        {
            if (!gs_bEmoticonShow)
            {
                UIManager.ShowUiElement("EmoticonUI", "BRATAZAInGame");
            }
            else
            {
                UIManager.HideUiElement("EmoticonUI", "BRATAZAInGame");
            }

            gs_bEmoticonShow = !gs_bEmoticonShow;
        }


        public void OnClickSendEmoticon(string strValue)
        {
            // The emoticon travels as a chat line with a prefix; a value of "3" is sent as
            // "/emoti/3".
            string strChat = @"/emoti/" + strValue;

            NetworkManager.Instance.SendChat(strChat);
        }


        public GameObject[]  m_vRoundNumber;


        public CRoundEffectManager m_oRoundEffectManager;

        /// <summary>
        /// Returns the table to its pre-game state: round effects reset, prize labels hidden, exit
        /// reservation cleared, lobby enabled, cancel hidden, emoticons closed.
        /// </summary>
        public void Reset()
        {
            m_oRoundEffectManager.Reset();

            // Only the chip object is null-checked; the ticket object is hidden alongside it.
            if (null != m_oPrizeChip)
            {
                m_oPrizeChip.SetActive(false);
                m_oPrizeTicket.SetActive(false);
            }

            gs_bReserveExitGame = false;
            
            SetLobbyBtnState(true);
            ShowCancelBtn(false);

            SetGameEndEmoticonShow(false);
        }

        public void SetGameEndEmoticonShow(bool bValue)
        {
            // Sets the flag and the panel together, so the next OnClickEmoticon toggles from the
            // correct state.
            gs_bEmoticonShow = bValue;

            if (bValue)
            {
                UIManager.ShowUiElement("EmoticonUI", "BRATAZAInGame");
            }
            else
            {
                UIManager.HideUiElement("EmoticonUI", "BRATAZAInGame");
            }
        }

        
        public void StoreEnable(bool bEnable)
        {
            
            if (bEnable)
            {
                // Enabled uses full yellow for both the notice image and its label; disabled uses
                // dimmer fixed colours.
                _shopButtonNoti.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 0, 1f);
                _lblShopButtonNoti.color = new Color(1, 1, 0, 1f);
            }
            else
            {
                _shopButtonNoti.GetComponent<UnityEngine.UI.Image>().color = new Color(156.0f/255.0f, 92.0f/255.0f, 92.0f/255.0f, 1f);
                _lblShopButtonNoti.color = new Color(171.0f/255.0f, 171.0f/255.0f, 0, 1f);
            }
        }

        public void RefreshShopBtn()
        {
            // The shop notice is visible only while the shop reports a special bonus; Start calls
            // this once.
            if (ShopManager.Instance.IsSpecialBonus())
            {
                _shopButtonNoti.SetActive(true);
            }
            else
            {
                _shopButtonNoti.SetActive(false);
            }
        }


        /// <summary>
        /// Stored by SetMission and invoked by clearMission; a later SetMission replaces it.
        /// </summary>
        NoParamReturnBoolDelegate               m_oMissionProcessCallback          = null;

        /// <summary>
        /// Closes the emoticon panel and shows a four-second bottom notification with the mission
        /// effect and sound. iType 1 gives the completion effect and any other value the
        /// in-progress effect. It then starts the mission timer, whose expiry calls clearMission.
        /// </summary>
        public void SetMission(int iType = 1, string strMessage = "", NoParamReturnBoolDelegate fCallbackFunc = null)
        {
            m_oMissionProcessCallback = fCallbackFunc;
            SetGameEndEmoticonShow(false);

            // Overwrites the shared bottom popup reference, so an observer notice stored there is
            // no longer tracked.
            m_oBottomPopup = UIManager.ShowNotification("PopBottom", 4f, false, "", strMessage);
            if (iType == 1) {
                if (null != m_oBottomPopup) {
                    m_oBottomPopup.notificationContainer.GetComponent<PopBottomPrefab>().ShowMissionCompleteEffect();
                }
                else{
                    m_oBottomPopup = UIManager.ShowNotification("PopBottom", 4f, false, "", strMessage);
                    m_oBottomPopup.notificationContainer.GetComponent<PopBottomPrefab>().ShowMissionCompleteEffect();
                }
                
                //미션 클리어 알림 사운드
                UIManager.PlaySound("Lobby_LevelUpMissionClear");
            }
            else {

                if (null != m_oBottomPopup) {
                    m_oBottomPopup.notificationContainer.GetComponent<PopBottomPrefab>().ShowMissionInprogressEffect();
                }
                else{
                    m_oBottomPopup = UIManager.ShowNotification("PopBottom", 4f, false, "", strMessage);
                    m_oBottomPopup.notificationContainer.GetComponent<PopBottomPrefab>().ShowMissionInprogressEffect();
                }
                
                //미션 진행중 알림 사운드
                UIManager.PlaySound("Lobby_AutoPopup");
            }
            
            // Restarting here replaces any earlier pending mission timer, so only the latest
            // mission's expiry fires.
            onMissionCreateTimer();
         }

        public void clearMission(bool bCallback = true)
        {
            // Stops the timer first, so a manual clear and a timer expiry do not both run the
            // callback.
            onMissonEndTimer();
            if (m_oBottomPopup) {
                m_oBottomPopup.HideNotification();
            }

            if (null != m_oBottomPopup) {
                m_oBottomPopup.notificationContainer.GetComponent<PopBottomPrefab>().HideAllEffect();
            }
            
            // Passing false hides the popup without running the stored callback.
            if (bCallback && m_oMissionProcessCallback != null)
            {
                m_oMissionProcessCallback();
            }
        }

        void onMissionTimer()
        {
            clearMission();
        }

        void onMissionCreateTimer()
        {
            onMissonEndTimer();
            // Stops any running mission timer before starting a new one, with a value of 2, that
            // calls onMissionTimer.
            SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.MISSION_TIMER, 2, new FunctionPointer(onMissionTimer));
        }

        void onMissonEndTimer()
        {
            SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.MISSION_TIMER);
        }
        
        // 테이블 리스트 표시 MIN~MAX 값
        public Text _lblID;
        
        public void DisplayMinMax()
        {
            if (_lblID)
                _lblID.text = GetStakes();
        }

        /// <summary>
        /// Formats the room's min and max main bets, each divided by 100, as "min~max"; limits of
        /// 10000 and 500000 become ConvertResource(100) + "~" + ConvertResource(5000). Requires
        /// Init to have set the room info.
        /// </summary>
        string GetStakes()
        {
            string strMin       = string.Empty;
            string strMax       = string.Empty;
            string strRetMinMax = string.Empty;
            long llMinMax = 0;

            llMinMax = m_oRoomInfo.gs_llMinBetMoney;
            strMin   = Utility.ConvertResource(llMinMax / 100);

            llMinMax = m_oRoomInfo.gs_llMaxBetMoney;
            strMax   = Utility.ConvertResource(llMinMax / 100);

            strRetMinMax = strMin + "~" + strMax;

            return strRetMinMax;
        }

        /// <summary>
        /// Shared by SetMission and OnBottomEventBar. Type 0 hides it and drops the reference, so
        /// the next observer notice creates a new one.
        /// </summary>
        DoozyUI.UINotification m_oBottomPopup;

        public void OnBottomEventBar(int iType = 1)
        {
            if (iType == 0) //백그라운드에서 포그라운드 진입 시 체크
            {
                if (null != m_oBottomPopup)
                {
                    m_oBottomPopup.HideNotification();
                    m_oBottomPopup = null;
                }
            }
            else if (iType == 1) //백그라운드 진입에서 관전 구간 메시지
            {
                // The observer notice is shown with duration -1 and created only if no popup is
                // tracked. Both this branch and type 2 then run the bet UI's stand-up process.
                if (null == m_oBottomPopup)
                {
                    m_oBottomPopup = UIManager.ShowNotification("PopBottom", -1, false, "observer", I2.Loc.LocalizationManager.GetTranslation("103"));
                }

                BLACKJACK_VIEW.gs_oBetButtonUI.MyStandUpProcess();
            }
            else if (iType == 2) //관전에서 일반 베팅 구간
            {
                // Round games skip the betting-phase notice entirely, including the stand-up
                // process.
                if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK-ROUND")
                {
                    return;
                }

                if (null == m_oBottomPopup)
                {
                    m_oBottomPopup = UIManager.ShowNotification("PopBottom", -1, false, "observer", I2.Loc.LocalizationManager.GetTranslation("104"));
                }
                else
                {
                    // An existing popup is reused by replacing its message text instead of opening
                    // a second one.
                    if (m_oBottomPopup.message)
                        m_oBottomPopup.message.GetComponent<Text>().text = I2.Loc.LocalizationManager.GetTranslation("104");
                }

                BLACKJACK_VIEW.gs_oBetButtonUI.MyStandUpProcess();
            }
        }
        
        public void SetRoundNumber(int _iRoundIdx)
        {
            foreach (GameObject obj in m_vRoundNumber)
            {
                obj.SetActive(false);
            }

            // Round numbers are drawn only at TABLE_3 tables. Index 4 shows element 9 alone, index
            // 8 shows element 10 alone, and any other index shows element 0 plus that index; for
            // example, 2 shows elements 0 and 2.
            if (GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer == BlackjackDefine.TABLE_3)
            {
                if (_iRoundIdx == 4)
                {
                    m_vRoundNumber[9].SetActive(true);
                }
                else if (_iRoundIdx == 8)
                {
                    m_vRoundNumber[10].SetActive(true);
                }
                else
                {
                    m_vRoundNumber[0].SetActive(true);
                    m_vRoundNumber[_iRoundIdx].SetActive(true);
                }
            }
        }
        
        public void SetSpinAndGoRoundNumber(int _iRoundIdx)
        {
            foreach (GameObject obj in m_vRoundNumber)
            {
                obj.SetActive(false);
            }
            
            // Always pairs the START marker with the given index, which must lie within
            // m_vRoundNumber.
            m_vRoundNumber[(int)ETableRoundNumber.START].SetActive(true);
            m_vRoundNumber[_iRoundIdx].SetActive(true);
        }

        public CRoundEffectManager gs_oRoundEffectmanager
        {
            get { return m_oRoundEffectManager; }
        }
        
        public GameObject m_oPrizeChip;
        public Text m_lblPrizeChip;
        public GameObject m_oPrizeTicket;
        public Text m_lblPrizeTicket;

        public void SetTournamentPrizeInfo()
        {
            if (InGameManager.Instance.PrizeInfoNoti == null)
                return;

            // One specific pay code means a chip prize, shown with commas after dividing by 100,
            // so 1500000 displays as 15000. Any other code shows a ticket.
            if ("CF3111000015" == InGameManager.Instance.PrizeInfoNoti.strPayCode)
            {
                m_oPrizeChip.SetActive(true);
                m_oPrizeTicket.SetActive(false);


                m_lblPrizeChip.text = Utility.ConvertCommaNumber(
                    System.Convert.ToInt64(InGameManager.Instance.PrizeInfoNoti.nPrizeValue) / 100);
            }
            else
            {
                m_oPrizeChip.SetActive(false);
                m_oPrizeTicket.SetActive(true);
                
                // Each known ticket pay code maps to a city label; an unrecognised code falls back
                // to LAS VEGAS.
                if(InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_las")
                {
                    m_lblPrizeTicket.text = "LAS VEGAS";
                }
                else if (InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_syd")
                {
                    m_lblPrizeTicket.text = "SYDNEY"; 
                }
                else if (InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_mac_t")
                {
                    m_lblPrizeTicket.text = "MACAU"; 
                }
                else if (InGameManager.Instance.PrizeInfoNoti.strPayCode == "p_ticket_round_tok")
                {
                    m_lblPrizeTicket.text = "TOKYO"; 
                }
                else
                { 
                    m_lblPrizeTicket.text = "LAS VEGAS"; 
                }

            }
        }
    }
}
