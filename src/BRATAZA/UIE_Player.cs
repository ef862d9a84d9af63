/*
 * Runs one seat's player display at a blackjack table: the seated player's name, animated balance,
 * ping, rank and status marks, the cards and chip piles on up to four hands, and that seat's turn
 * timer. Sitting down goes through SetChairSitDown, which binds the player info and then refreshes
 * each widget that reads it. SetChairStandUp and the Clear variants reset state to different
 * depths. Balances flow from UpdateUserMoneyPlus into UpdateUserMoney, which ticks the label
 * toward its goal through InvokeRepeating; named Invoke calls also drive emoticon hiding and the
 * turn timeout that sends an automatic action for the local player. Bets are kept both as chip
 * piles (one slot per bettor, slot 0 for the seat's own player) and as per-bettor totals in a
 * working list, which is copied to a committed list for rebetting, with a stack of single bets for
 * undo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BRATAZA.Data;

namespace BRATAZA
{
    /// <summary>
    /// One instance per seat. InitUI places seat ids 1 to 3, and the scene controller reaches a
    /// seat through gs_vGamePlayerUI at index seat id minus one, as CheckSameBetMoney does.
    /// </summary>
    public class UIE_Player : MonoBehaviour
    {
        /// <summary>
        /// Empty while the seat is free. UpdatePlayerTakeMoney returns at once when it is empty,
        /// and the local-player checks compare the network user's id against it.
        /// </summary>
        private string m_strPlayerID = string.Empty;
        /// <summary>
        /// BindPlayerInfo sets it, and Clear and StandUpClear set it to null, so the initializer
        /// value does not survive Init. IsPlayerInfoNull and OnChangePing test it before use; most
        /// refresh methods assume it is bound.
        /// </summary>
        private BRATAZA.Data.SPlayerInfo m_oPlayerInfo = new BRATAZA.Data.SPlayerInfo();

        /// <summary>
        /// Single bets, newest on top. SetBetInfo pushes them and GetLastBetInfo pops them for
        /// undo; Init, Clear_GameStart and CardAndanOtherClear empty it.
        /// </summary>
        private Stack<SBetInfoOnce> m_vOneByOneBetManager = new Stack<SBetInfoOnce>();
        /// <summary>
        /// Working per-bettor totals for the current betting round, one entry per bet seat id and
        /// player id pair. GetMyBetInfo and every bet-limit check read only this list.
        /// </summary>
        private List<SBetInfoPlayer> m_vTempAccumulateBetManager = new List<SBetInfoPlayer>();
        /// <summary>
        /// Committed copy of the last nonempty working list, made by ChangeRebutInfo and summed by
        /// GetTotalBetMoneyBefore.
        /// </summary>
        private List<SBetInfoPlayer> m_vAccumulateBetManager = new List<SBetInfoPlayer>();

        /// <summary>
        /// The scene controller found by name in Awake. It stays null when no such object exists,
        /// and most chip, card and button calls below go through it.
        /// </summary>
        private InGameSceneController BLACKJACK_VIEW = null;
        /// <summary>
        /// This field and the network field are fetched from their singletons in Init, so every
        /// method that uses them must run after Init.
        /// </summary>
        private InGameManager BLACKJACK_PROXY = null;
        private NetworkManager BLACKJACK_MODEL = null;

        [SerializeField] GameObject[] mySeatEff; //자신 착석시 이펙트
        [SerializeField] Avatar avatar = null;
        public GameObject _btnSit;
        /// <summary>
        /// True from SetChairSitDown until SetChairStandUp. InitUI, Refresh_Button_Sit,
        /// Refresh_Button_Avatar, UserInfoHide and JoinBtnShow use it to decide whether the sit or
        /// the avatar button shows.
        /// </summary>
        private bool m_bSitDownFlag = false;
        [SerializeField]
        private int m_uiSeatId = 0;
        /// <summary>
        /// Remembers whether the bound player arrived with room info. Refresh_Info uses it to skip
        /// deducting the not-applied level-up money.
        /// </summary>
        private bool m_bRoomInfoEnter = false;

        public GameObject _btnAvatar;
        public Text _lblID;
        public Text _lblMoney;
        /// <summary>
        /// Target balance of the running label animation. OnRaiseTimeStop draws it, divided by 100,
        /// as the final label text.
        /// </summary>
        private long m_llGoalPrice = 0;
        private bool m_bMoneyAnimationing;
        private bool m_bIncresePrice;
        /// <summary>
        /// Signed step per tick: positive while rising and negative while falling. UpdateUserMoney
        /// never leaves it at zero.
        /// </summary>
        private long m_nIncreasePrice;

        public GameObject[] _ovPing;
        public GameObject _oDealt;
        private bool m_bReadyShow;
        public GameObject[] _ovRaceStatus;
        public GameObject _oChatting;
        public Text _lblChat;
        /// <summary>
        /// Indexed by rank minus one in OnRoundTMCurrentRank, so rank 1 is element 0.
        /// </summary>
        public GameObject[] _ovRank;
        public GameObject[] _ovPendants; // 펜던트 
        public GameObject _oExitOnHold; // OnHold 상태 
        public GameObject m_oSpecialImg;
        public GameObject _turnEffect;
        /// <summary>
        /// Indexes 0 to 10 are emoticon animators used by EmoticonShow. Fixed EPlayerAnimations
        /// values index the gauge, all-in, eliminated and final-winner effects.
        /// </summary>
        public Animator[] _aniEffects;
        /// <summary>
        /// The emoticon animator shown right now, or null. It is switched off before another one is
        /// shown and again by EmoticonHide.
        /// </summary>
        Animator emoticon;

        /// <summary>
        /// Hands are addressed by id starting at 1. The clear and search loops start at index 1,
        /// and GetPlayerHands accepts only ids 1 to 4.
        /// </summary>
        public List<SPlayerHands> m_vPlayerHands = new List<SPlayerHands>();
        /// <summary>
        /// Starts at -1. CardConfirm sets it to the revealed hand, and bDoubledownCardBust indexes
        /// with it, so it has to hold a valid hand id before that call.
        /// </summary>
        private int m_uiCurrentHansId = -1;
        public GameObject m_oSelect;
        public SChips m_oTakeChips;
        /// <summary>
        /// The pair and insurance lists are used as three slots each: slot 0 for this seat's own
        /// player, and slots 1 then 2 for other bettors in the order they arrive.
        /// </summary>
        public List<SChips> m_vPairChips = new List<SChips>();
        public List<SChips> m_vInsuarChips = new List<SChips>();

        /// <summary>
        /// CoolTimeStart sets it true, and only for the local player in the BLACKJACK-ROUND game.
        /// Awake and Clear set it back to false.
        /// </summary>
        public bool MyTurn { get; set; }

        /// <summary>
        /// Set in OnRoundExitProcess and exposed through gs_bEliminated. Nothing here sets it back
        /// to false.
        /// </summary>
        private bool m_bEliminated;
        /// <summary>
        /// Saved by OnRoundExitProcess so that OnAllinEffectComplete, which runs one second later
        /// through Invoke, can build the stand-up callback data.
        /// </summary>
        BRATAZA.Data.SEliminationInfo m_oEliminationInfo;
        OneObjParamDelegate m_oStandupCallBack;
        int m_iRound;

        private void Awake()
        {
            // Looked up by object name once per seat instance. When the object is missing, the
            // controller field stays null.
            GameObject oIGF = GameObject.Find("InGameSceneController");
            if (oIGF != null)
            {
                this.BLACKJACK_VIEW = oIGF.GetComponent<InGameSceneController>();
            }
            this.MyTurn = false;
        }

        /// <summary>
        /// On pause, the looped time-limit sound stops, and CancelInvoke with no name cancels every
        /// pending Invoke on this component: the turn timeout, the countdown sound, the money
        /// ticks, the emoticon hide and the delayed all-in step. Nothing here starts them again on
        /// resume.
        /// </summary>
        private void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                DoozyUI.UIManager.StopSound("In_Play_TimeLimit");
                this.CancelInvoke();
            }
        }
        /// <summary>
        /// A seat id of 0 keeps the serialized seat. The singletons are fetched first and the split
        /// count is reset; Clear then empties round and player state, and InitUI draws the
        /// empty-seat look from it.
        /// </summary>
        public void Init(int _uiSeatId, bool _bFrontLayerUsed)
        {
            if (_uiSeatId != 0)
                this.m_uiSeatId = _uiSeatId;

            this.BLACKJACK_PROXY = InGameManager.Instance;
            this.BLACKJACK_MODEL = NetworkManager.Instance;

            gs_uiSplitCount = 0;

            Clear();
            InitUI();
        }
        /// <summary>
        /// Full reset of the seat's round and player state, including the bound player info.
        /// Anything that reads m_oPlayerInfo afterwards has to wait for BindPlayerInfo.
        /// </summary>
        private void Clear()
        {
            this.m_vOneByOneBetManager.Clear();

            HandsClear();
            this.ReadyShow(false);

            if (this.m_oTakeChips != null)
                this.m_oTakeChips.Clear();

            this.m_oPlayerInfo = null;
            this.m_oSelect.SetActive(false);
            this._turnEffect.SetActive(false);

            // Both seat-effect variants are hidden; ShowMySeatEffect later turns on one of them.
            for (int i = 0; i < mySeatEff.Length; ++i)
            {
                mySeatEff[i].SetActive(false);
            }
            this.MyTurn = false;
        }

        private void InitUI()
        {
            // The sit button exists only outside round tournaments.
            this._btnSit.SetActive(GlobalInfo.GetInstance().gs_bRoundTournament == false);
            this._btnAvatar.SetActive(m_bSitDownFlag);


            // Each seat gets a fixed local position for its avatar. DOLocalMove with duration 0
            // places it at once, and any other seat id leaves it where it is.
            if (m_uiSeatId == 1)
            {
                this._btnAvatar.transform.DOLocalMove((Vector2)new Vector2(366f, -89f), 0f, false);
            }
            else if (m_uiSeatId == 2)
            {
                this._btnAvatar.transform.DOLocalMove((Vector2)new Vector2(-23f, -170f), 0f, false);
            }
            else if (m_uiSeatId == 3)
            {
                this._btnAvatar.transform.DOLocalMove((Vector2)new Vector2(-420f, -89f), 0f, false);
            }

            // A free seat shows placeholder text and hides its rank, ping and pendant icons.
            if (this.m_bSitDownFlag == false)
            {
                this._lblID.text = "GUEST";
                this._lblMoney.text = "0";

                foreach (var item in this._ovRank)
                {
                    item.SetActive(false);
                }
                foreach (var item in this._ovPing)
                {
                    item.SetActive(false);
                }
                foreach (var item in this._ovPendants)
                {
                    item.SetActive(false);
                }
            }

            // The special icon shows on every channel that the channel list does not report as
            // free-bet.
            int iChanelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
            m_oSpecialImg.SetActive(ChannelListManager.Instance.IsFreeBetChannel(iChanelCode) == false);

            this.ReadyShow(false);
            this._oChatting.SetActive(false);
            this._oExitOnHold.SetActive(false);

            foreach (var item in this._ovRaceStatus)
            {
                item.SetActive(false);
            }
            foreach (var item in this._aniEffects)
            {
                item.gameObject.SetActive(false);
            }
        }

        public void StartGameInit()
        {
            // Returns quietly when the hand list is null; otherwise chips are cleared on every
            // hand from index 1.
            if(m_vPlayerHands == null) return;
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
                this.m_vPlayerHands[i].ChipAllClear();
        }

        /// <summary>
        /// Reset between rounds that keeps the player bound. It clears the split count, the undo
        /// stack, the hands, the ready mark and the take pile, but leaves the player info and the
        /// bet totals alone.
        /// </summary>
        public void Clear_GameStart()
        {
            gs_uiSplitCount = 0;

            this.m_vOneByOneBetManager.Clear();

            HandsClear_GameStart();
            this.ReadyShow(false);

            if (this.m_oTakeChips != null)
                this.m_oTakeChips.Clear();
        }
        /// <summary>
        /// A lighter reset than Clear_GameStart: the hands lose only their cards, through
        /// HandsCardClear, and keep their chips.
        /// </summary>
        public void CardAndanOtherClear()
        {
            //갬블 끝나고 게임카드만 정리..
            gs_uiSplitCount = 0;

            this.m_vOneByOneBetManager.Clear();

            this.ReadyShow(false);

            // The cast uses UnityEngine.Object's bool conversion, so a destroyed chip component
            // counts as missing.
            if ((bool)m_oTakeChips)
                this.m_oTakeChips.Clear();

            HandsCardClear();
        }

        /// <summary>
        /// Wipes the player's identity and both balance fields and blanks the labels. Hands and
        /// chip piles are left as they are.
        /// </summary>
        public void StandUpClear()
        {
            this.gs_strPlayerID = string.Empty;
            this.gs_llPlayerMoney = 0;
            this.gs_llPlayerMoneyTemp = 0;
            // The goal is reset too, so a later OnRaiseTimeStop draws 0 rather than the old
            // player's balance.
            gs_llGoalPrice = 0;


            _lblID.text = string.Empty;
            _lblMoney.text = string.Empty;

            this.m_oPlayerInfo = null;

            this.ReadyShow(false);

            this._oChatting.SetActive(false);
            this._oExitOnHold.SetActive(false);

            foreach (var item in this._ovRaceStatus)
            {
                item.SetActive(false);
            }
            foreach (var item in this._aniEffects)
            {
                item.gameObject.SetActive(false);
            }
        }

        // 2020_02_18 MEMORY LEAK ISSUE AS INVOKING FUNCTION STILL ACTIVE IN LOBBY 
        private void OnDestroy()
        {
            // Cancelling every invoke stops the repeating money tick, the turn timeout, the
            // countdown sound and the pending emoticon hide before the object goes away.
            this.CancelInvoke();
            DoozyUI.UIManager.StopSound("In_Play_TimeLimit");
            SingletonTimerMan.GetInstance().StopTimer();
        }
        /// <summary>
        /// Hides the sit button in a round tournament or while this seat is taken, and shows it
        /// otherwise. The local-user check below runs last and can still hide it.
        /// </summary>
        private void Refresh_Button_Sit()
        {
            if (GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                this._btnSit.SetActive(false);
            }
            else
            {
                if (this.m_bSitDownFlag)
                {
                    this._btnSit.SetActive(false);
                }
                else
                {
                    this._btnSit.SetActive(true);
                }
            }

            //방가 테이블 
            BRATAZA.Data.SPlayerInfo oMyInfo = this.BLACKJACK_MODEL.gs_myUserinfo as BRATAZA.Data.SPlayerInfo;
            // A local user who is already seated as a player gets no sit button on any seat.
            if (oMyInfo != null)
            {
                if (oMyInfo.gs_bIsPlayer == true)
                {
                    this._btnSit.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Shows the sit button only for an empty seat, and only while the local user exists, is
        /// not seated and is not in a round tournament.
        /// </summary>
        public void JoinBtnShow()
        {
            if (false == this.m_bSitDownFlag && null != this.BLACKJACK_MODEL.gs_myUserinfo && false == this.BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer && false == GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                this._btnSit.SetActive(true);

                // More than three stand-ups dims the button. A gs_nStandUp of 4 gives alpha 0.3
                // and no effect; a value of 3 gives full alpha.
                if (GlobalInfo.GetInstance().gs_nStandUp > 3)
                {
                    SitButtonOnOff(false);
                }
                else
                {
                    SitButtonOnOff(true);
                }
            }
        }

        /// <summary>
        /// Both fades use duration 0, so the change is immediate. The child objects are found by
        /// name, so their names in the prefab have to match these strings.
        /// </summary>
        public void SitButtonOnOff(bool OnOff)
        {
            if (OnOff)
            {
                _btnSit.GetComponent<Image>().DOFade(1, 0);
                _btnSit.transform.Find("Text").GetComponent<Text>().DOFade(1, 0);
                _btnSit.transform.Find("[F]Free_Sit_Effect").gameObject.SetActive(true);
            }
            else
            {
                _btnSit.GetComponent<Image>().DOFade(0.3f, 0);
                _btnSit.transform.Find("Text").GetComponent<Text>().DOFade(0.3f, 0);
                _btnSit.transform.Find("[F]Free_Sit_Effect").gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Changes only whether the button can be clicked, not whether it shows. It does nothing in
        /// a round tournament or when the button is missing.
        /// </summary>
        public void SetSitButton(bool bShow)
        {
            if (GlobalInfo.GetInstance().gs_bRoundTournament)
                return;

            if (this._btnSit == null)
                return;

            if (bShow == true)
                this._btnSit.GetComponent<Button>().interactable = true;
            else
                this._btnSit.GetComponent<Button>().interactable = false;
        }
        public void SetEmptySit()
        {
            this._btnSit.SetActive(false);
            this._btnAvatar.SetActive(false);
        }
        /// <summary>
        /// Order matters here. BindPlayerInfo runs Clear, which sets the player info to null, and
        /// then stores the new one, so every refresh that reads m_oPlayerInfo has to come after it.
        /// The seat id also comes from the bound info, which is why the local-seat checks follow
        /// the bind.
        /// </summary>
        public void SetChairSitDown(BRATAZA.Data.SPlayerInfo _oPlayerInfo, bool _bRoomInfoEnter = false)
        {
            this.m_bSitDownFlag = true;

            this.BindPlayerInfo(_oPlayerInfo, _bRoomInfoEnter);
            this.Refresh_Button_Sit();
            this.Refresh_Button_Avatar();
            this.Refresh_ovAvatarFrame();
            this.Refresh_Icon_Ping();

            this.Refresh_Tourney_oExitOnHold();
            this.Refresh_Tourney_ovPendants();

            // On the local user's own seat, both bet lists are emptied, so undo and rebet totals
            // start fresh.
            if (m_uiSeatId == (int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID)
            {
                this.m_vAccumulateBetManager.Clear();
                this.m_vTempAccumulateBetManager.Clear();
            }
            // The avatar frame is highlighted only on the local user's seat.
            this.avatar.ShowMyFrame((int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID == m_uiSeatId);
            // Set before SitDownUpdateUserInfo, whose money update compares the local user's id
            // with it to decide whether to refresh the chip buttons and total money.
            this.gs_strPlayerID = _oPlayerInfo.gs_strPlayerID;

            this.SitDownUpdateUserInfo(_oPlayerInfo, _bRoomInfoEnter);
        }

        /// <summary>
        /// Fills the name label and the starting balance for a newly seated player.
        /// </summary>
        private void SitDownUpdateUserInfo(BRATAZA.Data.SPlayerInfo _oPlayerInfo, bool _bRoomInfoEnter = false)
        {
            // Only the text before the first space is shown; a name with no spaces is shown whole.
            string[] strNames = _oPlayerInfo.gs_strName.Split(' ');
            this._lblID.text = strNames[0];

            Int64 llMoney = 0;
            if (_bRoomInfoEnter == true)
            {
                llMoney = _oPlayerInfo.gs_llPlayingMoney;
                this.UpdateUserMoney(llMoney);
                this.gs_llPlayerMoneyTemp = llMoney;
            }
            else
            {
                llMoney = _oPlayerInfo.gs_llPlayingMoney;
                // Without room info, the not-applied level-up money is taken off the playing
                // money. For example, 50000 minus 2000 is drawn as 48000 and stored as the running
                // balance.
                Int64 llApplyMoney = this.BLACKJACK_PROXY.GetDontApplyLevelUpMoney();
                Int64 llResultMoney = llMoney - llApplyMoney;

                this.UpdateUserMoney(llResultMoney);
                this.gs_llPlayerMoneyTemp = llResultMoney;
            }
        }
        /// <summary>
        /// Frees the seat. The sit button comes back only for a local user who is not seated,
        /// outside round tournaments; the avatar, the money tick, the player identity and the turn
        /// timer are then cleared.
        /// </summary>
        public void SetChairStandUp()
        {
            //스탠드업 되는 상황
            if (null != this.BLACKJACK_MODEL.gs_myUserinfo && false == this.BLACKJACK_MODEL.gs_myUserinfo.gs_bIsPlayer)
            {
                //방가 테이블 
                if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
                {
                    this._btnSit.SetActive(true);
                }
            }

            this._btnAvatar.SetActive(false);

            // Snaps any running money tick to its goal before StandUpClear blanks the label.
            OnRaiseTimeStop();
            this.m_bSitDownFlag = false;
            StandUpClear();

            // The seat's turn timer goes with its player (EndCall would look for the player's UI).
            CancelEndCall();
            CoolTimeEnd();
        }

        /// <summary>
        /// Plain access to the seat id. BindPlayerInfo overwrites it from the bound player.
        /// </summary>
        public int gs_uiSeatId
        {
            get { return this.m_uiSeatId; }
            set { this.m_uiSeatId = value; }
        }

        /// <summary>
        /// Replaces all seat state with a new player. The seat id is taken from the player's
        /// unsigned seat field.
        /// </summary>
        private void BindPlayerInfo(BRATAZA.Data.SPlayerInfo playerInfo, bool roomInfoEnter)
        {
            this.Clear();

            this.m_oPlayerInfo = playerInfo;
            this.m_uiSeatId = (int)this.m_oPlayerInfo.gs_uiSeatID;
            this.m_bRoomInfoEnter = roomInfoEnter;
        }

        public void SetImageGray()
        {
        }
        public void SetImageNoGray()
        {
        }

        /// <summary>
        /// Needs a bound player. The id string is parsed with Convert.ToInt64, so it has to be
        /// numeric.
        /// </summary>
        public void OnClickAvatar()
        {
            AvatarManager.Instance.ShowPopup_Profile(Convert.ToInt64(this.m_oPlayerInfo.gs_strPlayerID), this.m_oPlayerInfo.gs_iAvatarId, false);
        }

        /// <summary>
        /// The avatar gets the current player info, whatever the sit flag is.
        /// </summary>
        private void Refresh_Button_Avatar()
        {
            if (this.m_bSitDownFlag)
            {
                this._btnAvatar.SetActive(true);
            }
            else
            {
                this._btnAvatar.SetActive(false);
            }

            avatar.SetAvatar(this.m_oPlayerInfo);
        }

        public string gs_strPlayerID
        {
            get { return this.m_strPlayerID; }
            set { this.m_strPlayerID = value; }
        }
        /// <summary>
        /// gs_llPlayerMoney is the final target of the label, gs_llPlayerMoneyTemp is the running
        /// balance that UpdateUserMoneyPlus adds deltas to, and gs_llMoneyTemp is the value drawn
        /// during a tick.
        /// </summary>
        public Int64 gs_llPlayerMoney { get; set; }
        public Int64 gs_llPlayerMoneyTemp { get; set; }
        public Int64 gs_llMoneyTemp { get; set; }

        public Int64 gs_llGoalPrice { get { return this.m_llGoalPrice; } set { this.m_llGoalPrice = value; } }

        /// <summary>
        /// Same money rule as SitDownUpdateUserInfo, driven by the stored room-info flag, but the
        /// label takes the first word of the nickname instead of the name.
        /// </summary>
        private void Refresh_Info()
        {
            string[] strNames = this.m_oPlayerInfo.gs_strNick.Split(' ');

            this._lblID.text = strNames[0];

            Int64 llMoney = 0;
            if (this.m_bRoomInfoEnter == true)
            {
                llMoney = this.m_oPlayerInfo.gs_llPlayingMoney;
                this.UpdateUserMoney(llMoney);
                this.gs_llPlayerMoneyTemp = llMoney;
            }
            else
            {
                llMoney = this.m_oPlayerInfo.gs_llPlayingMoney;
                Int64 llApplyMoney = this.BLACKJACK_PROXY.GetDontApplyLevelUpMoney();
                Int64 llResultMoney = llMoney - llApplyMoney;

                this.UpdateUserMoney(llResultMoney);
                this.gs_llPlayerMoneyTemp = llResultMoney;
            }
        }

        /// <summary>
        /// Hides both buttons only on an empty seat, unless _bPassCheck forces it on a taken one.
        /// </summary>
        public void UserInfoHide(bool _bPassCheck = false)
        {
            if (this.m_bSitDownFlag == false || _bPassCheck == true)
            {
                this._btnSit.SetActive(false);
                this._btnAvatar.SetActive(false);
            }
        }
        /// <summary>
        /// Brings back only the avatar; the sit button is left as it is.
        /// </summary>
        public void UserInfoShow()
        {
            if (this.m_bSitDownFlag == true)
            {
                this._btnAvatar.SetActive(true);
            }
        }

        /// <summary>
        /// Takes positive main and pair bets off the shown balance, with no bankroll or take-pile
        /// change. A running balance of 10000 with a main bet of 2000 and a pair bet of 500 ends at
        /// 7500.
        /// </summary>
        public void CalculateDisplayMoney(Int64 _llMainMoney, Int64 _llPairMoney)
        {
            if (0 < _llMainMoney)
                this.UpdateUserMoneyPlus(_llMainMoney * -1, false, false, false);

            if (0 < _llPairMoney)
                this.UpdateUserMoneyPlus(_llPairMoney * -1, false, false, false);
        }
        /// <summary>
        /// Adds a signed delta to the running balance and animates the label to the result. For
        /// example, 10000 plus 3000 during play moves the label toward 13000, updates the local
        /// user's bankroll and adds 3000 to the take pile.
        /// </summary>
        public void UpdateUserMoneyPlus(Int64 _llMoney, bool _bTakeMoneyPass = false, bool _bMoneyEffectShow = false, bool _bBankrollPass = false, bool _bMega = false)
        {
            Int64 llReultMoney = this.gs_llPlayerMoneyTemp + _llMoney;

            BRATAZA.Data.SPlayerInfo oMyInfo = this.BLACKJACK_MODEL.gs_myUserinfo as BRATAZA.Data.SPlayerInfo;
            // Both branches update the label. For the local user who is playing and has a nonzero
            // delta, the chip buttons are also checked again.
            if (oMyInfo != null
                && oMyInfo.gs_strPlayerID == this.m_strPlayerID
                && oMyInfo.gs_bIsPlayer == true && _llMoney != 0)
            {
                this.UpdateUserMoneyPlusReal(_llMoney, llReultMoney);

                this.BLACKJACK_VIEW.gs_oBetButtonUI.CheckChipEnable();
            }
            else
            {
                this.UpdateUserMoneyPlusReal(_llMoney, llReultMoney);
            }

            // The bankroll follows only the local user's own seat, and only when the caller does
            // not pass it.
            if (oMyInfo != null && oMyInfo.gs_strPlayerID == this.m_strPlayerID && _bBankrollPass == false)
            {
                this.BLACKJACK_VIEW.UpdateMoneyBankRoll(_llMoney, true);
            }

            // Only positive deltas reach the take pile, and only once the game state has reached
            // PLAYING.
            if (this.BLACKJACK_PROXY.gs_uiGameState >= BlackjackDefine.GAMESTATE_PLAYING && _bTakeMoneyPass == false && _llMoney > 0)
            {
                this.UpdatePlayerTakeMoney(_llMoney);
            }

            // Stored last, so the next call builds on this result.
            this.gs_llPlayerMoneyTemp = llReultMoney;
        }

        /// <summary>
        /// A zero delta leaves the label and the tick untouched.
        /// </summary>
        public void UpdateUserMoneyPlusReal(long _llMoney, Int64 _llTotalMoney)
        {
            if (_llMoney == 0)
                return;

            this.UpdateUserMoney(_llTotalMoney);
        }

        /// <summary>
        /// Adds winnings to the seat's take pile for a player known to the network model.
        /// </summary>
        public void UpdatePlayerTakeMoney(long _llUpdateMoney)
        {
            if (this.m_strPlayerID == string.Empty)
                return;

            BRATAZA.Data.SPlayerInfo oFindUserInfo = this.BLACKJACK_MODEL.GetPlayerInfoWithID(this.m_strPlayerID) as BRATAZA.Data.SPlayerInfo;
            if (oFindUserInfo == null)
                return;

            // A player who is neither alive nor a player is skipped, unless the manager reports
            // that the app is paused.
            if (oFindUserInfo.gs_bIsAlive == false && oFindUserInfo.gs_bIsPlayer == false && InGameManager.Instance.AppPause == false)
            {
                return;
            }

            // The pile is rebuilt with its old money plus the delta and is marked as the local
            // user's pile when the ids match.
            Int64 llMoney = this.m_oTakeChips.GetChipMoney() + _llUpdateMoney;

            this.m_oTakeChips.gs_bMyChip(NetworkManager.Instance.gs_myUserinfo.gs_strPlayerID.Equals(this.m_strPlayerID));
            this.m_oTakeChips.SetChipMoney(llMoney, null, 0, 0);
        }

        /// <summary>
        /// Sets a new target balance and starts the label ticking toward it from the last drawn
        /// value.
        /// </summary>
        void UpdateUserMoney(Int64 _llMoney)
        {
            if (this.m_bMoneyAnimationing == true)
            {
                OnRaiseTimeStop();
            }

            // When the target is unchanged, no tick starts and the label keeps its text.
            if (gs_llPlayerMoney == _llMoney)
            {
                return;
            }

            this.m_bMoneyAnimationing = false;
            // The tick starts from the previous target.
            gs_llMoneyTemp = gs_llPlayerMoney;
            gs_llGoalPrice = _llMoney;
            // The step is a fifth of the gap. Going from 1000 to 1500 gives a step of 100 and
            // draws 1100, 1200, 1300 and 1400; the tick that reaches 1500 stops, and
            // OnRaiseTimeStop draws the goal.
            Int64 llAbsMoney = this.m_llGoalPrice - this.gs_llPlayerMoney;
            m_nIncreasePrice = llAbsMoney / 5;
            if (this.gs_llPlayerMoney.CompareTo(_llMoney) < 0)
            {
                m_bIncresePrice = true;
                m_nIncreasePrice = Math.Abs(m_nIncreasePrice);
                // A gap under 5 divides to a step of 0, which is forced to 1 here (and to -1 in
                // the falling branch) so the tick always moves.
                if (m_nIncreasePrice == 0)
                {
                    m_nIncreasePrice = 1;
                }
            }
            else
            {
                m_bIncresePrice = false;
                m_nIncreasePrice = -Math.Abs(m_nIncreasePrice);

                if (m_nIncreasePrice == 0)
                {
                    m_nIncreasePrice = -1;
                }
            }
            // The target is stored at once, so anything reading gs_llPlayerMoney sees the new
            // value while the label is still catching up.
            this.gs_llPlayerMoney = _llMoney;

            // The first tick comes after 0.03 s, then one every 0.03 s, until OnRaiseTime reaches
            // the goal and cancels it.
            this.InvokeRepeating("OnRaiseTime", 0.03f, 0.03f);

            BRATAZA.Data.SPlayerInfo oMyInfo = this.BLACKJACK_MODEL.gs_myUserinfo as BRATAZA.Data.SPlayerInfo;
            // Outside round tournaments, the total money of the local playing user follows the new
            // target, and the chip buttons are checked again.
            if (oMyInfo != null && oMyInfo.gs_strPlayerID == this.m_strPlayerID && oMyInfo.gs_bIsPlayer == true)
            {
                //방가 테이블청 
                if (GlobalInfo.GetInstance().gs_bRoundTournament)
                {

                }
                else
                {
                    oMyInfo.gs_llTotalMoney = _llMoney;
                }
                this.BLACKJACK_VIEW.gs_oBetButtonUI.CheckChipEnable();
            }
        }

        /// <summary>
        /// One step of the label animation.
        /// </summary>
        private void OnRaiseTime()
        {
            this.gs_llMoneyTemp += this.m_nIncreasePrice;
            // The stop test runs after the step, so a step that lands on or past the goal is never
            // drawn here; OnRaiseTimeStop draws the exact goal instead.
            int iCompare = this.gs_llMoneyTemp.CompareTo(this.m_llGoalPrice);
            if (this.m_bIncresePrice)
            {
                if (iCompare >= 0)
                {
                    OnRaiseTimeStop();
                    return;
                }
            }
            else
            {
                if (iCompare <= 0)
                {
                    OnRaiseTimeStop();
                    return;
                }
            }

            // Negative values are drawn as 0. The label shows the value divided by 100 with
            // integer division, so 123456 is drawn as 1234 in ConvertCommaNumber's format.
            if (gs_llMoneyTemp < 0)
                gs_llMoneyTemp = 0;
            _lblMoney.text = Utility.ConvertCommaNumber(gs_llMoneyTemp / 100);
        }

        /// <summary>
        /// Cancels only the money tick by name and draws the goal, so other pending invokes keep
        /// running.
        /// </summary>
        private void OnRaiseTimeStop()
        {
            this.CancelInvoke("OnRaiseTime");

            this._lblMoney.text = Utility.ConvertCommaNumber(this.m_llGoalPrice / 100);
            this.m_bMoneyAnimationing = false;
        }

        /// <summary>
        /// Sets both balances and the label with no animation. A running tick is cancelled first.
        /// </summary>
        public void SetUserMoneyDirectWrite(Int64 _llMoney)
        {
            this.CancelInvoke("OnRaiseTime");
            this.m_bMoneyAnimationing = false;
            this.m_llGoalPrice = _llMoney;
            this.gs_llPlayerMoney = _llMoney;
            this.gs_llPlayerMoneyTemp = _llMoney;

            this._lblMoney.text = Utility.ConvertCommaNumber(_llMoney / 100);

            // Unlike UpdateUserMoney, this does not write the local user's total money; it only
            // checks the chip buttons again.
            BRATAZA.Data.SPlayerInfo oMyInfo = this.BLACKJACK_MODEL.gs_myUserinfo as BRATAZA.Data.SPlayerInfo;
            if (oMyInfo != null && oMyInfo.gs_strPlayerID == this.m_strPlayerID && oMyInfo.gs_bIsPlayer == true)
            {
                this.BLACKJACK_VIEW.gs_oBetButtonUI.CheckChipEnable();
            }
        }

        public void LevelUpMoneyShow(Int64 _llMoney, int _uiLevelId)
        {
        }

        /// <summary>
        /// A ping under 300 picks STAT_3, under 700 picks STAT_2, and anything else picks START.
        /// The enum value is the icon index, so a ping of 450 turns on the STAT_2 icon.
        /// </summary>
        private void Refresh_Icon_Ping()
        {
            int iPingStats = 0;

            if (this.m_oPlayerInfo.gs_iNetworkPing < 300)
            {
                iPingStats = EPingStatus.STAT_3.GetHashCode();
            }
            else if (this.m_oPlayerInfo.gs_iNetworkPing < 700)
            {
                iPingStats = EPingStatus.STAT_2.GetHashCode();
            }
            else
            {
                iPingStats = EPingStatus.START.GetHashCode();
            }
            this._ovPing[iPingStats].SetActive(true);
        }

        /// <summary>
        /// Ignored on an empty seat, because no player info is bound.
        /// </summary>
        public void OnChangePing(int iPing)
        {
            if (m_oPlayerInfo == null)
                return;
            m_oPlayerInfo.gs_iNetworkPing = iPing;
            Refresh_Icon_Ping();
        }

        /// <summary>
        /// The frame is highlighted on the local user's seat and styled by the player's league
        /// group.
        /// </summary>
        private void Refresh_ovAvatarFrame()
        {
            avatar.SetFrame((int)BLACKJACK_MODEL.gs_myUserinfo.gs_uiSeatID == m_uiSeatId, m_oPlayerInfo.gs_uiLeagueGroup);
        }

        public bool IsReadyShow
        {
            get { return this.m_bReadyShow; }
        }
        private void Refresh_oDealt()
        {
            _oDealt.SetActive(false);
        }
        /// <summary>
        /// In a round tournament, showing the ready mark also ends the turn highlight. Hiding
        /// touches the object only when it was shown.
        /// </summary>
        public void ReadyShow(bool _bShow = true)
        {
            if (_bShow == true)
            {
                this._oDealt.SetActive(true);
                this.m_bReadyShow = true;

                if (GlobalInfo.GetInstance().gs_bRoundTournament)
                    CoolTimeEnd();
            }
            else
            {
                if (this.m_bReadyShow)
                    this._oDealt.SetActive(false);
                this.m_bReadyShow = false;
            }
        }

        /// <summary>
        /// Goes through every status from START to SURRENDER by enum value and skips missing
        /// entries. HideRaceStatusAll below does the same.
        /// </summary>
        private void Refresh_ovRaceStatus()
        {
            for (ERaceStatus eLoop = ERaceStatus.START; eLoop <= ERaceStatus.SURRENDER; ++eLoop)
            {
                if (null != this._ovRaceStatus[eLoop.GetHashCode()])
                {
                    this._ovRaceStatus[eLoop.GetHashCode()].SetActive(false);
                }
            }
        }
        private void HideRaceStatusAll()
        {
            for (ERaceStatus eLoop = ERaceStatus.START; eLoop <= ERaceStatus.SURRENDER; ++eLoop)
            {
                if (null != this._ovRaceStatus[eLoop.GetHashCode()])
                {
                    this._ovRaceStatus[eLoop.GetHashCode()].SetActive(false);
                }
            }
        }
        private void ShowRaceStatus(int index)
        {
            this._ovRaceStatus[index].SetActive(true);
        }

        /// <summary>
        /// Plays the gauge fly animation and, 0.1 s later, its sound.
        /// </summary>
        public void PlayGaugeFlyEffect(uint gaugeValue)
        {
            if (!_aniEffects[EPlayerAnimations.GAUGE_FLY.GetHashCode()].gameObject.activeInHierarchy)
            {
                _aniEffects[EPlayerAnimations.GAUGE_FLY.GetHashCode()].gameObject.SetActive(true);
            }

            AnimationEnd ae = _aniEffects[EPlayerAnimations.GAUGE_FLY.GetHashCode()].GetBehaviour<AnimationEnd>();
            // The AnimationEnd behaviour on the animator is pointed at the scene controller and
            // given the gauge value before Fly plays.
            ae.eventReceiver = BLACKJACK_VIEW.gameObject;
            ae.value = gaugeValue;
            _aniEffects[EPlayerAnimations.GAUGE_FLY.GetHashCode()].Play("Fly");

            // The sound is queued on the shared timer singleton, not on this component, so
            // CancelInvoke here does not stop it.
            SingletonTimerMan.GetInstance().DelayedCall(() =>
            {
                DoozyUI.UIManager.PlaySound("Lobby_Gage");
            }, 0.1f);
        }

        private void Refresh_oChatting()
        {
            _oChatting.SetActive(false);
        }

        /// <summary>
        /// Cancelling the pending hide first gives a replacement emoticon its own full second;
        /// otherwise the earlier timer could hide the new one early.
        /// </summary>
        public void OnEmoticonShow(int index)
        {
            CancelInvoke("EmoticonHide");
            EmoticonShow(index);
        }

        /// <summary>
        /// Indexes up to 10 play animator effects. Higher values are EChatMsg values that pick a
        /// localized phrase for the chat bubble.
        /// </summary>
        void EmoticonShow(int index)
        {
            if (index <= 10)
            {
                // Only one emoticon plays at a time: the previous one is stopped and switched off.
                if (emoticon)
                {
                    emoticon.gameObject.SetActive(false);
                    emoticon.speed = 0;
                    emoticon = null;
                }

                emoticon = _aniEffects[index];
                emoticon.gameObject.SetActive(true);
                emoticon.speed = 1;
            }
            else
            {
                // An index above 10 that matches none of these messages keeps the previous bubble
                // text but still shows the bubble.
                if (index == EChatMsg.START.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("78");//Ooops 78 
                }
                else if (index == EChatMsg.CHAT_12_BYE.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("79");//Bye 79 
                }
                else if (index == EChatMsg.CHAT_13_THX.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("80");//Thx 80 
                }
                else if (index == EChatMsg.CHAT_14_SORRY.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("81");//Sorry 81 
                }
                else if (index == EChatMsg.CHAT_15_GRATZ.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("82");//Grutz 82 
                }
                else if (index == EChatMsg.CHAT_16_LUCKY.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("83");//Laky 83 
                }
                else if (index == EChatMsg.CHAT_17_GOODGAME.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("84");//GG 84 
                }
                else if (index == EChatMsg.CHAT_18_OOPS.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("85");//Oops 85 
                }
                else if (index == EChatMsg.CHAT_19_NO_PROBLEM.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("473");//No Problem 473 
                }
                else if (index == EChatMsg.CHAT_20_ROFL.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("86");//ROFL 86 
                }
                _oChatting.SetActive(true);
            }
            // Both paths schedule the hide 1 s later by name, which OnEmoticonShow cancels.
            Invoke("EmoticonHide", 1f);
        }

        /// <summary>
        /// Stops and hides the current emoticon, if any, and closes the chat bubble.
        /// </summary>
        void EmoticonHide()
        {
            if (emoticon)
            {
                emoticon.gameObject.SetActive(false);
                emoticon.speed = 0;
                emoticon = null;
            }

            if (_oChatting.activeInHierarchy)
            {
                _oChatting.SetActive(false);
            }
        }

        /// <summary>
        /// Coroutine form with a duration chosen by the caller. It does not touch the emoticon
        /// field or the invoke-based hide, so it must be run with StartCoroutine and is not
        /// cancelled by OnEmoticonShow.
        /// </summary>
        IEnumerator EmoticonShow(int index, float duration)
        {
            if (index <= 10)
            {
                _aniEffects[index].gameObject.SetActive(true);
                _aniEffects[index].speed = 1;
                yield return new WaitForSeconds(duration);
                _aniEffects[index].gameObject.SetActive(false);
                _aniEffects[index].speed = 0;
            }
            else
            {
                _oChatting.SetActive(true);
                if (index == EChatMsg.START.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("78");//Ooops 78 
                }
                else if (index == EChatMsg.CHAT_12_BYE.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("79");//Bye 79 
                }
                else if (index == EChatMsg.CHAT_13_THX.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("80");//Thx 80 
                }
                else if (index == EChatMsg.CHAT_14_SORRY.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("81");//Sorry 81 
                }
                else if (index == EChatMsg.CHAT_15_GRATZ.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("82");//Grutz 82 
                }
                else if (index == EChatMsg.CHAT_16_LUCKY.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("83");//Laky 83 
                }
                else if (index == EChatMsg.CHAT_17_GOODGAME.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("84");//GG 84 
                }
                else if (index == EChatMsg.CHAT_18_OOPS.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("85");//Oops 85 
                }
                else if (index == EChatMsg.CHAT_19_NO_PROBLEM.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("473");//No Problem 473 
                }
                else if (index == EChatMsg.CHAT_20_ROFL.GetHashCode())
                {
                    _lblChat.text = I2.Loc.LocalizationManager.GetTranslation("86");//ROFL 86 
                }
                yield return new WaitForSeconds(duration);
                _oChatting.SetActive(false);
            }
        }

        /// <summary>
        /// Turns command codes into status marks: 136 HIT, 137 START, 138 DOUBLE, 139 SPLIT, 135
        /// SURRENDER, while 140 hides all of them and 134 or any unknown code changes nothing.
        /// Marks are only added, so earlier ones stay until 140 or HideBetCommandMark. EndCall
        /// sends code 137.
        /// </summary>
        public void SetBetCommandMark(int _uiType)
        {
            switch (_uiType)
            {
                case 136:
                    ShowRaceStatus(ERaceStatus.HIT.GetHashCode());
                    break;
                case 137:
                    ShowRaceStatus(ERaceStatus.START.GetHashCode());
                    break;
                case 138:
                    ShowRaceStatus(ERaceStatus.DOUBLE.GetHashCode());
                    break;
                case 139:
                    ShowRaceStatus(ERaceStatus.SPLIT.GetHashCode());
                    break;
                case 135:
                    ShowRaceStatus(ERaceStatus.SURRENDER.GetHashCode());
                    break;
                case 140:
                    HideRaceStatusAll();
                    break;
                case 134:
                    break;

                default:
                    break;
            }
        }
        public void HideBetCommandMark()
        {
            HideRaceStatusAll();
        }

        /// <summary>
        /// Shows only the first rank icon.
        /// </summary>
        private void Refresh_TourneyRank()
        {
            this._ovRank[0].SetActive(true);
            this._ovRank[1].SetActive(false);
            this._ovRank[2].SetActive(false);
        }

        //방가 테이블의 순위
        public void OnRoundTMCurrentRank(int iRank)
        {
            // Every rank icon is hidden first, then one is shown. The rank is 1-based: rank 1
            // shows _ovRank[0].
            foreach (var item in this._ovRank)
            {
                item.SetActive(false);
            }

            _ovRank[iRank - 1].SetActive(true);
        }

        /// <summary>
        /// Every pendant is hidden first; one may show again only in a round tournament that is not
        /// a Spin and Go channel.
        /// </summary>
        private void Refresh_Tourney_ovPendants()
        {
            for (EPendantType eLoop = EPendantType.START; eLoop <= EPendantType.STAGE_5; ++eLoop)
            {
                this._ovPendants[eLoop.GetHashCode()].SetActive(false);
            }

            if (false == GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                return;
            }

            //스핀앤 고
            if (ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables))
            {
                return;
            }

            // Needs 5 or more round wins. Channel 3012 gives 3012 / 1000 - 1 = 2, which shows the
            // third pendant.
            if (this.m_oPlayerInfo.gs_nRoundWinCnt >= 5)
            {
                int iTourneyType = (int)(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables / 1000) - 1;
                this._ovPendants[iTourneyType].SetActive(true);
            }
        }

        /// <summary>
        /// Only ever hides the exit-on-hold mark, outside tournaments or on an empty seat;
        /// SetExitonHold is what shows it.
        /// </summary>
        private void Refresh_Tourney_oExitOnHold()
        {
            if (false == GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                this._oExitOnHold.SetActive(false);
            }
            if (false == m_bSitDownFlag)
            {
                this._oExitOnHold.SetActive(false);
            }
        }

        /// <summary>
        /// Shows or hides the mark directly, with no tournament or seat check.
        /// </summary>
        public void SetExitonHold(bool value)
        {
            this._oExitOnHold.SetActive(value);
        }

        private void Refresh_TourneySpecialChange()
        {
            int iChanelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
            m_oSpecialImg.SetActive(ChannelListManager.Instance.IsFreeBetChannel(iChanelCode) == false);
        }

        /// <summary>
        /// Marks hand 1's cards as special-changed, but only when the icon exists.
        /// </summary>
        public void HideSpecialChangeIcon()
        {
            if (null != m_oSpecialImg)
            {
                this.m_vPlayerHands[1].gs_oCards.gs_bSpecialChange = true;
                this.m_oSpecialImg.SetActive(false);
                ShowSpecialChangeEffectIconShow();
            }
        }

        void ShowSpecialChangeEffectIconShow()
        {
        }

        /// <summary>
        /// The turn highlight restarts on any seat, but the timeout and countdown sound are
        /// scheduled only on the local user's seat. In the BLACKJACK-ROUND game the sound starts at
        /// 4 s and EndCall fires at 8 s; otherwise they come at 5 s and 9 s, so the warning always
        /// leads the timeout by 4 s.
        /// </summary>
        public void CoolTimeStart()
        {
            if (this._turnEffect.activeInHierarchy)
                this._turnEffect.SetActive(false);

            // Earlier timers are cleared first so that restarting a turn cannot stack two
            // EndCalls.
            CancelEndCall();
            this._turnEffect.SetActive(true);

            // Other seats only get the highlight; their timeouts are left to their own players.
            if (!m_strPlayerID.Equals(BLACKJACK_MODEL.gs_oMyInfo.gs_strPlayerID))
                return;

            // MyTurn is set only in the BLACKJACK-ROUND game.
            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK-ROUND")
            {
                MyTurn = true;

                this.Invoke("EndCall", 8f);
                this.Invoke("StartCoolTimeSound", 4f);
            }
            else
            {
                this.Invoke("EndCall", 9f);

                this.Invoke("StartCoolTimeSound", 5f);
            }
        }

        private void StartCoolTimeSound()
        {
            DoozyUI.UIManager.PlaySoundLoop("In_Play_TimeLimit");
        }

        public void CancelEndCall()
        {
            this.CancelInvoke("EndCall");
            this.CancelInvoke("StartCoolTimeSound");

            DoozyUI.UIManager.StopSound("In_Play_TimeLimit");
        }

        /// <summary>
        /// Timeout handler for the local player's turn. It always removes the turn effect and the
        /// countdown sound, then sends an automatic action for the local user.
        /// </summary>
        public void EndCall()
        {
            BLACKJACK_VIEW.HideMyTurnEffect();

            CancelInvoke("StartCoolTimeSound");

            DoozyUI.UIManager.StopSound("In_Play_TimeLimit");

            // While the app is paused, no automatic action is sent.
            if (BLACKJACK_PROXY.AppPause == true)
                return;

            // The player id is checked again here, so a seat that has been vacated or reassigned
            // sends nothing.
            if (!string.IsNullOrEmpty(m_strPlayerID) && m_strPlayerID.Equals(BLACKJACK_MODEL.gs_oMyInfo.gs_strPlayerID))
            {
                if (GlobalInfo.GetInstance().gs_bRoundTournament == false)
                {//일반 갬블

                    // Regular table: every game button locks, command 137 is sent with the current
                    // betting info, and the loose-player counter goes up.
                    BLACKJACK_VIEW.gs_oBetButtonUI.GameButtonAllDisable();

                    BLACKJACK_MODEL.SendBetting(BLACKJACK_VIEW.gs_oCurrentBettingInfo, 137, 0);

                    BLACKJACK_PROXY.gs_iLoosePlayerCount++;//AFK
                }
                else
                {//라운드 토너

                    // Round tournament during the initial betting: the deal, rebet and clear
                    // buttons lock and are flagged as dealt, a minimum bet is placed if this
                    // player has none yet, and then completion and ready are sent in that order.
                    if (BLACKJACK_VIEW.gs_strBettingState == "initbetting")
                    {
                        BLACKJACK_VIEW.gs_oBetButtonUI.gs_oDealBtnEnable(false);
                        BLACKJACK_VIEW.gs_oBetButtonUI.gs_bDealButtonClick = true;
                        BLACKJACK_VIEW.gs_oBetButtonUI.gs_bDealComplete = true;
                        BLACKJACK_VIEW.gs_oBetButtonUI.gs_oRebetBtnEnable(false);
                        BLACKJACK_VIEW.gs_oBetButtonUI.gs_oClearBtnEnable(false);

                        BRATAZA.Data.SRoomInfo oRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as BRATAZA.Data.SRoomInfo;

                        // The local record comes before the send, so IsMainBetting and the limit
                        // checks see the bet before the server answers.
                        if (this.IsMainBetting(m_uiSeatId) == false)
                        {
                            this.SetAccumulationBetInfo(m_uiSeatId, oRoomInfo.gs_llMinBetMoney, 0);
                            BLACKJACK_MODEL.SendInitBetting(132, (uint)m_uiSeatId, oRoomInfo.gs_llMinBetMoney, 0);
                        }
                        BLACKJACK_MODEL.SendInitBettingComplete(true);
                        BLACKJACK_MODEL.SendIamReady(BlackjackDefine.READY_INITBETTING);
                    }
                    else if (BLACKJACK_VIEW.gs_strBettingState == "betting")
                    {
                        // Round tournament during betting: the special-change dialog closes, every
                        // button locks, and command 137 is sent as on a regular table, without
                        // counting a loose player.
                        BLACKJACK_VIEW.HideSpecialChangeDlg();

                        BLACKJACK_VIEW.gs_oBetButtonUI.GameButtonAllDisable();

                        BLACKJACK_MODEL.SendBetting(BLACKJACK_VIEW.gs_oCurrentBettingInfo, 137, 0);
                    }
                }
            }
        }
        public void CoolTimeEnd()
        {
            _turnEffect.SetActive(false);
        }

        // 내 좌석 효과
        public void ShowMySeatEffect()
        {
            // An empty effect array shows nothing.
            if (mySeatEff.Length <= 0)
                return;

            int i = 0;

            // 3:4 ratio
            if (Utility.GetRatio() == Utility.AspectRatio.Aspect4by3)
            {
                // Index 1 is the effect used on a 4:3 screen; every other ratio uses index 0.
                i = 1;
            }

            mySeatEff[i].SetActive(true);
        }

        /// <summary>
        /// True on an empty seat, and also after Clear or StandUpClear until a player is bound
        /// again.
        /// </summary>
        public bool IsPlayerInfoNull
        {
            get { return null == this.m_oPlayerInfo; }
        }

        /// <summary>
        /// The setter replaces the whole list, which every hand method here indexes from 1.
        /// </summary>
        public List<SPlayerHands> gs_vPlayerHands
        {
            get { return this.m_vPlayerHands; }
            set { this.m_vPlayerHands = value; }
        }

        public int gs_uiCurrentHansId
        {
            get { return this.m_uiCurrentHansId; }
            set { this.m_uiCurrentHansId = value; }
        }

        /// <summary>
        /// Wires hands from index 1 to their seat and hand id, and prepares three pair and three
        /// insurance slots at the origin; SetPairChips and SetInsuarChips anchor them later.
        /// </summary>
        public void SetPlayerHand()
        {
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
                this.m_vPlayerHands[i].Init((InGameSceneController)this.BLACKJACK_VIEW, this, this.m_uiSeatId, i, false, true);

            for (int i = 0; i < 3; i++)
                this.m_vPairChips[i].Init(Vector2.zero, (InGameSceneController)this.BLACKJACK_VIEW, false);

            // The take pile sits at this seat's pile position, holds at most 5 piles, and starts
            // cleared with its money text showing.
            Vector3 vecPos = this.BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChipsPile[this.m_uiSeatId].transform.position;

            this.m_oTakeChips.Init(vecPos, (InGameSceneController)this.BLACKJACK_VIEW, false);
            this.m_oTakeChips.SetPileMaxCount(5);
            GameStartTakeChips();

            for (int i = 0; i < 3; i++)
                this.m_vInsuarChips[i].Init(Vector2.zero, (InGameSceneController)this.BLACKJACK_VIEW, false);

            int iChanelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;

            // A per-seat flag list on InGameManager wins when present; otherwise the free-bet
            // channel rule from InitUI applies.
            if (InGameManager.Instance.ActiveSpecialChange != null)
            {
                m_oSpecialImg.SetActive(InGameManager.Instance.ActiveSpecialChange[this.gs_uiSeatId] == true);
            }
            else
            {
                m_oSpecialImg.SetActive(ChannelListManager.Instance.IsFreeBetChannel(iChanelCode) == false);
            }
        }

        /// <summary>
        /// Returns null for any id outside 1 to 4 rather than indexing the list.
        /// </summary>
        public SPlayerHands GetPlayerHands(int _uiHand)
        {
            if (1 <= _uiHand && _uiHand < 5)
            {
                return this.m_vPlayerHands[_uiHand];
            }

            return null;
        }

        /// <summary>
        /// Finds the hand drawn at a display position, where 1 is the main, full-size spot. Returns
        /// null when no hand is there.
        /// </summary>
        public SPlayerHands GetPosToHands(int _uiPos)
        {
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                if (this.m_vPlayerHands[i].gs_uiCurrentPos == _uiPos)
                {
                    return this.m_vPlayerHands[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The hands have three clear depths: AllClear here, AllClear_GameStart between rounds, and
        /// CardClear for cards only. All three skip index 0 and null entries.
        /// </summary>
        public void HandsClear()
        {
            if (null != m_vPlayerHands)
            {
                for (int i = 1; i < this.m_vPlayerHands.Count; i++)
                {
                    if (null != this.m_vPlayerHands[i])
                        this.m_vPlayerHands[i].AllClear();
                }
            }
        }

        public void HandsClear_GameStart()
        {
            if (null == m_vPlayerHands)
                return;
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                if (null != this.m_vPlayerHands[i])
                    this.m_vPlayerHands[i].AllClear_GameStart();
            }
        }
        public void HandsCardClear()
        {
            if (null == this.m_vPlayerHands)
                return;
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                if (null != this.m_vPlayerHands[i])
                    this.m_vPlayerHands[i].CardClear();
            }
        }

        /// <summary>
        /// Slot index of a bettor's main pile on a hand, or -1. GetMainChip, SetMainChipReset and
        /// GetMainChipMoney build on it.
        /// </summary>
        public int GetMainPlayerOrder(int _uiHands, int _uiBetPlayerSeatId)
        {
            if (null == this.m_vPlayerHands)
                return -1;
            for (int i = 0; i < this.m_vPlayerHands[_uiHands].gs_vMainChips.Count; i++)
            {
                if (this.m_vPlayerHands[_uiHands].gs_vMainChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Slot index of a bettor's pair pile, or -1; null slots are skipped.
        /// </summary>
        public int GetPairPlayerOrder(int _uiBetPlayerSeatId)
        {
            for (int i = 0; i < this.m_vPairChips.Count; i++)
            {
                if (null != this.m_vPairChips[i] && this.m_vPairChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Places a whole list of cards on a hand at once and decides where the hand is drawn and
        /// at what size. The first branch is taken when this seat is the playing seat; the second
        /// handles every other seat.
        /// </summary>
        public void CardListDirectAdd(List<int> _vList, int _uiHandsId, int _uiHandsCount, uint _uiPlayingSeatId, uint _uiPlayingHandsId, List<int> _vHandRanking)
        {
            // 현재 카드의 위치
            int iPos = 0;

            int iStartX = 0;
            int iStartY = 0;

            // Set once a split exists; it freezes the running total passed to CardAdd2 and moves
            // the marks afterwards.
            bool bCardSumFixed = false;
            // Each hand's ranking is stored before any card is added.
            m_vPlayerHands[_uiHandsId].gs_oCards.SetHandsRanking(_vHandRanking);
            //내자리이다.
            if (this.m_uiSeatId == _uiPlayingSeatId)
            {
                // Without a split, the hand goes at position 1 at normal card size.
                if (gs_uiSplitCount == 0)
                {
                    m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = 1;
                    iPos = 1;

                    iStartX = Define.BLACKJACK_CARDSIZE_NORMALW;
                    iStartY = Define.BLACKJACK_CARDSIZE_NORMALH;
                }
                else
                {
                    bCardSumFixed = true;

                    // With a split, the hand being played moves to position 1. For example, with
                    // three hands and hand 2 playing, hand 2 goes to position 1, hand 1 to
                    // position 2 and hand 3 to position 3. When hand 1 is playing, every hand
                    // keeps its own id as position.
                    if (_uiPlayingHandsId == 1)
                    {
                        m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = _uiHandsId;
                    }
                    else
                    {
                        if (_uiHandsId == _uiPlayingHandsId)
                        {
                            m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = 1;
                        }
                        else if (_uiHandsId < _uiPlayingHandsId)
                        {
                            m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = (_uiHandsId + 1);
                            // Hands before the playing one are already finished, so their totals
                            // are frozen.
                            m_vPlayerHands[_uiHandsId].SetDisPlaySumBackFixed();
                        }
                        else if (_uiHandsId > _uiPlayingHandsId)
                        {
                            m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = _uiHandsId;
                        }
                    }

                    // Position 1 uses normal card size; every other position uses split size.
                    iPos = m_vPlayerHands[_uiHandsId].gs_uiCurrentPos;
                    if (iPos == 1)
                    {
                        iStartX = Define.BLACKJACK_CARDSIZE_NORMALW;
                        iStartY = Define.BLACKJACK_CARDSIZE_NORMALH;
                    }
                    else
                    {
                        iStartX = Define.BLACKJACK_CARDSIZE_SPLITW;
                        iStartY = Define.BLACKJACK_CARDSIZE_SPLITH;
                    }
                }

                for (int i = 0; i < _vList.Count; ++i)
                {
                    // Any negative card value in the list marks the hand as doubled down.
                    if (_vList[i] < 0)
                        this.m_vPlayerHands[_uiHandsId].gs_bDoubleDown = true;

                    if (this.m_vPlayerHands[_uiHandsId].gs_uiCurrentPos > 1)
                    {
                        this.m_vPlayerHands[_uiHandsId].gs_oCards.CardAdd2(_vList[i], iStartX, iStartY, bCardSumFixed, true);
                    }
                    else
                    {
                        this.m_vPlayerHands[_uiHandsId].gs_oCards.CardAdd2(_vList[i], iStartX, iStartY, bCardSumFixed, false);
                    }
                }

                // When a split is active, the marks follow the hand to its new position.
                if (bCardSumFixed)
                {
                    m_vPlayerHands[_uiHandsId].UpdateMarkPosition();
                }


                // A doubled-down hand in a round tournament shows a total without its double-down
                // card; other hands show a total that is fixed only away from position 1.
                if (false == ChkDoubleDownHandsMode(_uiHandsId))
                {
                    this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(false == (iPos == 1), true);
                }
                else
                {
                    this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySumExceptDoubleDownCard();
                }
            }
            else
            {//다른 플레이어들.
                // For other seats, only hand ids 1 to 4 are handled; anything else adds no cards.
                if (1 <= _uiHandsId && _uiHandsId <= 4)
                {
                    // The position is set before the cards are added, because CardAdd2's last
                    // argument depends on it.
                    if (gs_uiSplitCount == 0)
                    {
                        m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = 1;

                        iStartX = Define.BLACKJACK_CARDSIZE_NORMALW;
                        iStartY = Define.BLACKJACK_CARDSIZE_NORMALH;
                    }
                    else
                    {
                        bCardSumFixed = true;
                        // With splits, the last hand (the one whose id equals the hand count)
                        // takes position 1, and each earlier hand moves up one: with two hands,
                        // hand 2 goes to position 1 and hand 1 to position 2.
                        if (_uiHandsId == (int)_uiHandsCount)
                        {
                            m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = 1;
                        }
                        else
                        {
                            m_vPlayerHands[_uiHandsId].gs_uiCurrentPos = (_uiHandsId + 1);
                        }

                        iPos = m_vPlayerHands[_uiHandsId].gs_uiCurrentPos;
                        if (iPos == 1)
                        {
                            iStartX = Define.BLACKJACK_CARDSIZE_NORMALW;
                            iStartY = Define.BLACKJACK_CARDSIZE_NORMALH;
                        }
                        else
                        {
                            iStartX = Define.BLACKJACK_CARDSIZE_SPLITW;
                            iStartY = Define.BLACKJACK_CARDSIZE_SPLITH;
                        }
                    }



                    for (int i = 0; i < _vList.Count; ++i)
                    {
                        if (_vList[i] < 0)
                            this.m_vPlayerHands[_uiHandsId].gs_bDoubleDown = true;
                        if (this.m_vPlayerHands[_uiHandsId].gs_uiCurrentPos > 1)
                        {
                            this.m_vPlayerHands[_uiHandsId].gs_oCards.CardAdd2(_vList[i], iStartX, iStartY, bCardSumFixed, true);
                        }
                        else
                        {
                            this.m_vPlayerHands[_uiHandsId].gs_oCards.CardAdd2(_vList[i], iStartX, iStartY, bCardSumFixed, false);
                        }
                    }

                    if (bCardSumFixed)
                    {
                        m_vPlayerHands[_uiHandsId].UpdateMarkPosition();
                    }

                    // Decides whether this seat's total is frozen by comparing turn places. Seats
                    // are mapped to their place in the round.
                    if (!ChkDoubleDownHandsMode(_uiHandsId))
                    {
                        Dictionary<int, int> dicTurnOrder = null;

                        // In a round tournament, the order starts from the first-turn seat: first
                        // seat 2 gives 2→1, 3→2 and 1→3. Every other case uses 1, 2, 3.
                        if (GlobalInfo.GetInstance().gs_bRoundTournament == true)
                        {
                            switch (this.BLACKJACK_PROXY.gs_nFirstTurnSeatId)
                            {
                                case 1:
                                    dicTurnOrder = new Dictionary<int, int>();
                                    dicTurnOrder.Add(1, 1);
                                    dicTurnOrder.Add(2, 2);
                                    dicTurnOrder.Add(3, 3);
                                    break;
                                case 2:
                                    dicTurnOrder = new Dictionary<int, int>();
                                    dicTurnOrder.Add(2, 1);
                                    dicTurnOrder.Add(3, 2);
                                    dicTurnOrder.Add(1, 3);
                                    break;
                                case 3:
                                    dicTurnOrder = new Dictionary<int, int>();
                                    dicTurnOrder.Add(3, 1);
                                    dicTurnOrder.Add(1, 2);
                                    dicTurnOrder.Add(2, 3);
                                    break;
                                default:
                                    dicTurnOrder = new Dictionary<int, int>();
                                    dicTurnOrder.Add(1, 1);
                                    dicTurnOrder.Add(2, 2);
                                    dicTurnOrder.Add(3, 3);
                                    break;
                            }
                        }
                        else
                        {
                            dicTurnOrder = new Dictionary<int, int>();
                            dicTurnOrder.Add(1, 1);
                            dicTurnOrder.Add(2, 2);
                            dicTurnOrder.Add(3, 3);
                        }

                        // A playing seat outside the order (99, the dealer's turn) comes after
                        // every seat, so the total is frozen. A playing seat of 0 always takes the
                        // unfrozen branch.
                        if (_uiPlayingSeatId > 0 && (!dicTurnOrder.ContainsKey((int)_uiPlayingSeatId) || dicTurnOrder[(int)_uiPlayingSeatId] > dicTurnOrder[m_uiSeatId]))
                        {
                            this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(true, true);
                            this.m_vPlayerHands[_uiHandsId].SetDisPlaySumBackFixed();
                        }
                        else
                        {
                            this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(false, true);
                        }
                    }
                    else
                    {
                        this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySumExceptDoubleDownCard();
                    }
                }
            }
        }

        /// <summary>
        /// Animates one card onto a hand.
        /// </summary>
        public void CardAniStart(int _uiHandsId, int _uiCardNum, List<int> _vHandRanking, bool _bRotationNo, bool _bHandRankDisplay, float _nTime = 0.22f, float _nDelayTime = 0f, NoParamDelegate _fCallBack = null, bool _bSumFixed = false, bool _bHitCard = false)
        {
            // Calculate UI Pos for Special Change
            int _uiSeatId = CheckBlackjackMissionType(this.m_uiSeatId);

            // The seat argument given to StartAniamtion is the mission flag from
            // CheckBlackjackMissionType (0, 7 or 8), not the seat id.
            m_vPlayerHands[_uiHandsId].gs_oCards.StartAniamtion(_uiCardNum, _vHandRanking, _bRotationNo, _bHandRankDisplay , _nTime, _nDelayTime, _fCallBack, _bSumFixed, _bHitCard, false, _uiSeatId);
        }

        /// <summary>
        /// Animates one card onto a hand with the total fixed and a mission flag of 0.
        /// </summary>
        public void CardAniStart2(int _uiHandsId, int _uiCardNum, List<int> _vHandRanking, bool _bRotationNo, bool _bHandRankDisplay, float _nTime = 0.22f, float _nDelayTime = 0f, NoParamDelegate _fCallBack = null, bool _bSumFixed = false, bool _bHitCard = false)
        {
            if (1 <= gs_uiSplitCount && _uiHandsId < 4 && this.m_vPlayerHands[_uiHandsId + 1].gs_oCards.gs_vCards.Count > 0 && this.m_vPlayerHands[_uiHandsId + 1].gs_oCards.gs_vCards[0].gs_uiCardId == 1)
            {
                SCardInfo SWitchCheck = Define.GetCardInfo(_uiCardNum);

                if (this.m_vPlayerHands[_uiHandsId].gs_oCards.gs_vCards[0].gs_uiCardId == 1 && SWitchCheck.gs_uiNumber != 1)
                {
                    this.m_vPlayerHands[_uiHandsId].gs_oCards.StartAniamtion(_uiCardNum, _vHandRanking, _bRotationNo, _bHandRankDisplay, _nTime, _nDelayTime, _fCallBack, true, _bHitCard, false, 0);
                    return;
                }
            }

            this.m_vPlayerHands[_uiHandsId].gs_oCards.StartAniamtion(_uiCardNum, _vHandRanking, _bRotationNo, _bHandRankDisplay, _nTime, _nDelayTime, _fCallBack, true, _bHitCard, false, 0);
        }

        /// <summary>
        /// Uses the first result entry for this seat. An event type from EVENT_BLACKJACK_SUITED up
        /// to 114 gives 7; any other type at or above EVENT_BLACKJACK_SAMECOLORED gives 8; no entry
        /// or a lower type gives 0.
        /// </summary>
        private int CheckBlackjackMissionType(int uiSeatId)
        {
            int uiFlag = 0;

 
            // An empty result list skips the search and leaves the flag at 0.
            if (this.BLACKJACK_MODEL.gs_vBlackJackResult.Count > 0)
            {
                for (int i = 0; i < this.BLACKJACK_MODEL.gs_vBlackJackResult.Count; ++i)
                {
                    if (this.BLACKJACK_MODEL.gs_vBlackJackResult[i].gs_uiBetSeatId == uiSeatId)
                    {
                        if (
                            BlackjackDefine.EVENT_BLACKJACK_SUITED <= this.BLACKJACK_MODEL.gs_vBlackJackResult[i].gs_nTypeMegaTMEvent
                            && 114 >= this.BLACKJACK_MODEL.gs_vBlackJackResult[i].gs_nTypeMegaTMEvent)
                        {
                            uiFlag = 7;
                        }
                        else if (BlackjackDefine.EVENT_BLACKJACK_SAMECOLORED <= this.BLACKJACK_MODEL.gs_vBlackJackResult[i].gs_nTypeMegaTMEvent)
                        {
                            uiFlag = 8;
                        }
                        break;
                    }
                }
            }

            return uiFlag;
        }


        public void OnNormalCardScale(BRATAZA.Data.SBettingInfo oInfo, bool bDealturn = false)
        {
        }

        /// <summary>
        /// True as soon as any hand from index 1 holds a card; null card lists are skipped.
        /// </summary>
        public bool IsGetCardCheck()
        {
            if (null == this.m_vPlayerHands)
                return false;

            List<CCardGroup> vCards = null;

            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                vCards = this.m_vPlayerHands[i].gs_oCards.gs_vCards;
                if (null == vCards)
                    continue;
                if (0 < vCards.Count)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Hides the special icon and clears the cards of every hand from index 1 at once, with no
        /// animation.
        /// </summary>
        public void CardAllCardDirectReturn()
        {
            //갬블 끝나고 카드 다시 가지고 있는 것들..
            if (m_oSpecialImg)
            {
                m_oSpecialImg.gameObject.SetActive(false);
            }

            if (null == this.m_vPlayerHands)
                return;

            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                this.m_vPlayerHands[i].gs_oCards.Clear();
            }
        }

        // 갬블 끝나고 게임 카드 문닫고 다시 시작하자
        public void CardAniReturn(bool _bSoundPlay)
        {
            if (null == this.m_vPlayerHands)
                return;

            SPlayerHands oFirstHand = null;

            // Every hand loses its marks. The hand at position 1 keeps only its first card,
            // resized to normal over 0.19 s; every other hand loses all its cards.
            for (int i = 1; i < this.m_vPlayerHands.Count; i++)
            {
                this.m_vPlayerHands[i].HideAllMark();
                if (this.m_vPlayerHands[i].gs_uiCurrentPos == 1)
                {
                    List<CCardGroup> vCards = this.m_vPlayerHands[i].gs_oCards.gs_vCards;
                    if (null == vCards || vCards.Count == 0)
                        continue;
                    // A hand at position 1 with no cards is skipped and is not chosen for the
                    // turn-back.
                    vCards[0].SetSize(Define.BLACKJACK_CARDSIZE_NORMALW, Define.BLACKJACK_CARDSIZE_NORMALH, 0.19f, 0f);
                    for (int k = 1; k < vCards.Count; k++)
                        vCards[k].Clear();
                    oFirstHand = this.m_vPlayerHands[i];
                }
                else
                {
                    this.m_vPlayerHands[i].gs_oCards.Clear();
                }
            }


            float fDelay = 0;

            if (oFirstHand!= null)
            {
                // 0.1 s later, that hand's card turns back over, with sound when asked. If several
                // hands sit at position 1, the last one in the loop is turned.
                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    oFirstHand.CardBackRotation(_bSoundPlay);
                }, fDelay + (0.1f));
            }
        }

        /// <summary>
        /// Takes a card with the given id out of a hand and animates it back; OnCompletetest clears
        /// it when the animation ends. If no card matches, the index stays 0 and the hand's first
        /// card is used.
        /// </summary>
        public void CardSpecialChanage(int _uiCardId, int _uiHandid)
        {
            //만약.. 없다면? 이거 라운드 토너에서는.. 1이 두번 나오기 때문에... 실패할 수도 있음..
            //그러나.. 통서버에서는 .. 실패해서는 안됨..
            int index = 0;

            for (int i = 0; i < this.m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards.Count; i++)
            {
                CCardGroup oCard = m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards[i];
                if (oCard.gs_uiCardId == _uiCardId)
                {
                    index = i;
                    break;
                }
            }


            // The card is removed from the list before the animation starts, so later lookups on
            // the hand no longer see it.
            CCardGroup card = m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards[index];
            if (null != card)
            {
                //여기는..실패하면 안됨
                m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards.RemoveAt(index);

                // The card is turned face down as it leaves.
                m_vPlayerHands[_uiHandid].gs_oCards.CardSpacialCardBack(card, new OneObjParamDelegate(OnCompletetest));
                card.ShowBack();

                //Calculate position of reseted card
                if (index == 0)
                {
                    // After the first card is removed, the new first card moves left by one card
                    // gap, CARDNORMALCAP.
                    Vector3 vCardPos = this.m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards[0].transform.localPosition;
                    this.m_vPlayerHands[_uiHandid].gs_oCards.gs_vCards[0].transform.localPosition = new Vector3(vCardPos.x - (BlackjackDefine.CARDNORMALCAP), vCardPos.y);
                }
            }
        }

        /// <summary>
        /// Clears the card handed back by the return animation.
        /// </summary>
        private void OnCompletetest(object _oValue)
        {
            CCardGroup card = _oValue as CCardGroup;
            card.Clear();
            card = null;
        }

        public void ShowMark(int _uiHandsId, uint _uiType)
        {
            if (null == this.m_vPlayerHands)
                return;

            this.m_vPlayerHands[_uiHandsId].ShowMark((int)_uiType, false);
        }

        /// <summary>
        /// Pair marks always go on hand 1.
        /// </summary>
        public void ShowPairMark(int iPairtype)
        {
            if (null == this.m_vPlayerHands)
                return;

            this.m_vPlayerHands[1].ShowPairMark(iPairtype);
        }

        public void HideMark(int _uiHandsId, uint _uiType)
        {
            if (null == this.m_vPlayerHands)
                return;

            this.m_vPlayerHands[_uiHandsId].HideMark((int)_uiType);
        }

        /// <summary>
        /// ShowSelectMark ignores the hand id, so the single select marker is hidden once for each
        /// hand.
        /// </summary>
        public void CardMarkAllHide()
        {
            if (null != this.m_vPlayerHands)
            {
                for (int i = 1; i < this.m_vPlayerHands.Count; i++)
                {
                    if (null != this.m_vPlayerHands[i])
                    {
                        this.m_vPlayerHands[i].HideAllMark();
                        ShowSelectMark(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Hides marks from hand _uiHandsNext onward and leaves earlier hands marked.
        /// </summary>
        public void CardMarkHideToNext(uint _uiHandsNext)
        {
            for (int i = (int)_uiHandsNext; i < this.m_vPlayerHands.Count; i++)
            {
                if (null != this.m_vPlayerHands[i])
                {
                    this.m_vPlayerHands[i].HideAllMark();
                    ShowSelectMark(i, false);
                }
            }
        }

        public bool IsSumValueTwoHands(int handsId)
        {
            if (this.m_vPlayerHands == null)
                return false;

            if (this.m_vPlayerHands[handsId] == null)
                return false;

            if (this.m_vPlayerHands[handsId].gs_oCards.IsSumValueTwo() == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fixes the shown total of one hand. The count check only guards against an empty list,
        /// not against the id itself.
        /// </summary>
        public void SetDisPlaySumBackFixed(int _uiHandsId)
        {
            if (this.m_vPlayerHands.Count > 0)
                this.m_vPlayerHands[_uiHandsId].SetDisPlaySumBackFixed();
        }


        /// <summary>
        /// When IsSumValueTwo is true the sound plays whatever _bUseSound says; otherwise
        /// _bUseSound decides.
        /// </summary>
        public void DisplaySumFixed(int _uiHandsId, bool _bUseSound = false)
        {
            if (this.m_vPlayerHands.Count > 0)
            {
                if (this.m_vPlayerHands[_uiHandsId].gs_oCards.IsSumValueTwo() == true)
                {
                    this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(true, true);
                }
                else
                {
                    this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(true, _bUseSound);
                }

            }
        }

        public void DisplaySumFixedNoSound(int _uiHandsId)
        {
            if (this.m_vPlayerHands.Count > 0)
            {
                this.m_vPlayerHands[_uiHandsId].gs_oCards.DisplaySum(true, false);
            }
        }

        /// <summary>
        /// One select marker serves every hand, so the hand id has no effect.
        /// </summary>
        public void ShowSelectMark(int _uiHandId, bool _bShow = true)
        {
            this.m_oSelect.SetActive(_bShow);
        }

        public void ChipIn(Int64 money, bool pAudioPlay = true)
        {
            // pAudioPlay : 금액이 감소되는 경우 , 사운드 재생에서 제외
            if (money == 0)
                return;
        }

        /// <summary>
        /// Main bets go to the given hand; pair and insurance bets follow only for positive
        /// amounts.
        /// </summary>
        public void SetChips(Int64 _llMainMoney, Int64 _llPairMoney, Int64 _llInsuarMoney, int _uiHandId, int _uiBetPlayerSeatId, string playerID, bool _bCurrentPosUsed = false)
        {
            if (0 < _llMainMoney)
            {
                // While a split is active, a zero-amount pass first runs on the hand whose index
                // equals this hand's display position. It claims and places the bettor's pile
                // there without changing its money.
                if (0 < gs_uiSplitCount)
                {
                    this.SetMainChips(0, this.m_vPlayerHands[_uiHandId].gs_uiCurrentPos, _uiBetPlayerSeatId, true, _bCurrentPosUsed);
                }

                this.SetMainChips(_llMainMoney, _uiHandId, _uiBetPlayerSeatId, false, _bCurrentPosUsed);
            }

            if (0 < _llPairMoney)
                this.SetPairChips(_llPairMoney, _uiBetPlayerSeatId);

            if (0 < _llInsuarMoney)
                this.SetInsuarChips(_llInsuarMoney, _uiBetPlayerSeatId, false, playerID);
        }

        /// <summary>
        /// Sends main piles first, then pair piles; insurance piles are not moved here.
        /// </summary>
        public void ChipsAllToDealer()
        {
            this.ChipMoveToDealer("main");
            this.ChipMoveToDealer("pair");
        }

        /// <summary>
        /// Every nonempty main pile on hands 1 and up, or every nonempty pair pile, flies to the
        /// dealer pile over 0.2 s after a 0.025 s delay. ChipMoveToDealerEnd receives the pile and
        /// its type in a hashtable.
        /// </summary>
        public void ChipMoveToDealer(string _strType)
        {
            int i = 0;
            int iHands = 0;
            if (null == this.BLACKJACK_VIEW.gs_oGameUIPos.DealerChips)
                return;

            Transform oChips = this.BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform;

            Hashtable htData = null;

            // Only the first pile moved in a call plays the chip sound.
            bool bSoundMove = true;
            float fMoveTime = 0.025f;
            if (null == this.m_vPlayerHands)
                return;
            if ("main" == _strType)
            {
                for (iHands = 1; iHands < this.m_vPlayerHands.Count; iHands++)
                {
                    for (i = 0; i < this.m_vPlayerHands[iHands].gs_vMainChips.Count; i++)
                    {
                        if (false == this.m_vPlayerHands[iHands].gs_vMainChips[i].IsEmpty)
                        {
                            if (null != oChips)
                            {
                                htData = new Hashtable();
                                htData["chip"] = this.m_vPlayerHands[iHands].gs_vMainChips[i];
                                htData["type"] = "main";
                                this.m_vPlayerHands[iHands].gs_vMainChips[i].PileChipsToMove(oChips, 0.2f, fMoveTime, 1, 1, new OneObjParamDelegate(this.ChipMoveToDealerEnd), htData);
                                if (bSoundMove)
                                {
                                    this.BLACKJACK_VIEW.ChipSoundPlay(this.m_vPlayerHands[iHands].gs_vMainChips[i].GetChipCount(), fMoveTime + 0.2f, bSoundMove);
                                    bSoundMove = false;
                                }
                            }
                        }
                    }
                }
            }
            else if ("pair" == _strType)
            {
                if (null != oChips)
                {
                    for (i = 0; i < this.m_vPairChips.Count; i++)
                    {
                        if (null != m_vPairChips[i] && false == this.m_vPairChips[i].IsEmpty)
                        {
                            htData = new Hashtable();
                            htData["chip"] = this.m_vPairChips[i];
                            htData["type"] = "pair";
                            this.m_vPairChips[i].PileChipsToMove(oChips, 0.2f, fMoveTime, 1, 1, new OneObjParamDelegate(this.ChipMoveToDealerEnd), htData);
                            if (bSoundMove)
                            {
                                this.BLACKJACK_VIEW.ChipSoundPlay(this.m_vPairChips[i].GetChipCount(), fMoveTime + 0.2f, bSoundMove);
                                bSoundMove = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The dealer's take money grows by the pile's money before the pile is cleared, for main
        /// and pair piles alike.
        /// </summary>
        public void ChipMoveToDealerEnd(object _oCallback)
        {
            Hashtable htData = (Hashtable)_oCallback;
            SChips oOneChip = (SChips)htData["chip"];
            string strType = (string)htData["type"];

            if (null != _oCallback && null != oOneChip)
            {
                if (null != this.BLACKJACK_VIEW.gs_oGameDealer)
                    this.BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oOneChip.GetChipMoney());

                if ("main" == strType)
                {
                    oOneChip.Clear();
                }
                else if ("pair" == strType)
                {
                    oOneChip.Clear();
                }
            }
        }

        /// <summary>
        /// Same crediting and clearing as ChipMoveToDealerEnd, without its null check.
        /// </summary>
        public void BezierEnd(object _oCallback)
        {
            Hashtable htData = (Hashtable)_oCallback;
            SChips oOneChip = (SChips)htData["chip"];
            string strType = (string)htData["type"];

            if(null != this.BLACKJACK_VIEW.gs_oGameDealer)
                this.BLACKJACK_VIEW.gs_oGameDealer.UpdateDealerTakeMoney(oOneChip.GetChipMoney());
            if ("main" == strType)
            {
                oOneChip.Clear();
            }
            else if ("pair" == strType)
            {
                oOneChip.Clear();
            }

        }

        public SChips gs_oTakeChips
        {
            get { return this.m_oTakeChips; }
            set { this.m_oTakeChips = value; }
        }

        /// <summary>
        /// Empties the take pile at the start of a round and shows its money text.
        /// </summary>
        public void GameStartTakeChips()
        {
            if (null == this.m_oTakeChips)
                return;
            this.m_oTakeChips.Clear();
            this.m_oTakeChips.ShowMoneyText(true);
        }
        /// <summary>
        /// The take pile flies to this seat's avatar position, and GameEndTakeChipsEnd then clears
        /// it.
        /// </summary>
        public void GameEndTakeChips()
        {
            if (null != this.m_oTakeChips)
            {
                this.m_oTakeChips.PileChipsToMove(this.BLACKJACK_VIEW.gs_oGameUIPos.gs_vAvartarPos[this.m_uiSeatId].transform, 0.2f, 0.025f, 1, 0, new OneObjParamDelegate(this.GameEndTakeChipsEnd));
            }
        }

        public void GameEndTakeChipsEnd(object _oData)
        {
            if (null != this.m_oTakeChips)
                this.m_oTakeChips.Clear();
        }

        /// <summary>
        /// Puts a bettor's main chips on a hand. A non-positive amount is ignored unless
        /// _bMoneyPass asks for a placement-only pass.
        /// </summary>
        public void SetMainChips(Int64 _llMoney, int _uiHandId, int _uiBetPlayerSeatId, bool _bMoneyPass = false, bool _bCurrentPosUsed = false)
        {
            if (_llMoney <= 0 && _bMoneyPass == false)
                return;

            List<SChips> vMainChips = this.m_vPlayerHands[_uiHandId].gs_vMainChips;
            // A bettor who already has a pile on this hand gets it topped up rather than given a
            // second slot.
            SChips oChips = this.GetSubMainChip(vMainChips, _uiBetPlayerSeatId);

            Transform oTarget = null;
            if (null != oChips)
            {
                // With _bCurrentPosUsed, the pile is retargeted to the spot for the hand's current
                // display position.
                if (_bCurrentPosUsed == true)
                {
                    oTarget = this.BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(this.m_uiSeatId, this.m_vPlayerHands[_uiHandId].gs_uiCurrentPos, _uiBetPlayerSeatId).transform;
                    oChips.SetChipTarget(oTarget);
                }
                oChips.SetChipMoney(oChips.GetChipMoney() + _llMoney);
            }
            else
            {
                // A new pile uses slot 0 for this seat's own player and slots 1 then 2 for other
                // bettors. When both are taken, the bet is not drawn.
                if (_uiBetPlayerSeatId == m_uiSeatId)
                {
                    oChips = vMainChips[0];
                }
                else
                {
                    if (vMainChips.Count > 1)
                    {
                        if (vMainChips[1].IsEmpty)
                        {
                            oChips = vMainChips[1];
                        }
                        else if (vMainChips[2].IsEmpty)
                        {
                            oChips = vMainChips[2];
                        }
                    }
                }

                if (null == oChips)
                    return;
                oChips.gs_uiBetPlayerSeatId = _uiBetPlayerSeatId;

                if (_bCurrentPosUsed == true)
                {
                    oTarget = this.BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(this.m_uiSeatId, this.m_vPlayerHands[_uiHandId].gs_uiCurrentPos, _uiBetPlayerSeatId).transform;
                    oChips.SetChipTarget(oTarget);
                }
                // With _bMoneyPass, the pile is claimed and placed, but its money is left as it
                // is.
                if (false == _bMoneyPass)
                    oChips.SetChipMoney(_llMoney);
            }


            // The money text shows only for hands drawn at position 0 or 1; split hands at
            // position 2 or more hide it.
            if (this.m_vPlayerHands[_uiHandId].gs_uiCurrentPos >= 2)
                oChips.ShowMoneyText(false);
            else
                oChips.ShowMoneyText(true, oTarget);
        }

        /// <summary>
        /// Fills an explicit slot order chosen by the caller, anchors it at the position for that
        /// order, and returns the pile.
        /// </summary>
        public SChips SetMainChips2(Int64 _llMoney, int _uiHandId, int _uiBetPlayerSeatId, int _uiOrder)
        {
            SChips oChips = null;
            oChips = this.m_vPlayerHands[_uiHandId].gs_vMainChips[_uiOrder];
            oChips.SetChipAnchor((Vector2)this.BLACKJACK_VIEW.gs_oGameUIPos.GetMainChipPos(this.m_uiSeatId, _uiHandId, _uiBetPlayerSeatId, _uiOrder).transform.position);

            oChips.gs_uiBetPlayerSeatId = _uiBetPlayerSeatId;
            oChips.SetChipMoney(_llMoney);
            if (this.m_vPlayerHands[_uiHandId].gs_uiCurrentPos >= 2)
                oChips.ShowMoneyText(false);
            else
                oChips.ShowMoneyText(true);
            return oChips;
        }


        /// <summary>
        /// Clears only the bettor's slot, found through GetMainPlayerOrder; nothing happens when
        /// there is none.
        /// </summary>
        public void SetMainChipReset(int _uiHandId, int _uiBetPlayerSeatId)
        {
            int iOrder = this.GetMainPlayerOrder(_uiHandId, _uiBetPlayerSeatId);
            if (iOrder >= 0)
            {
                this.m_vPlayerHands[_uiHandId].gs_vMainChips[iOrder].Clear();
            }
        }
        public void SetMainChipAllReset(int _uiHandId)
        {
            for (int i = 0; i < this.m_vPlayerHands[_uiHandId].gs_vMainChips.Count; i++)
            {
                this.m_vPlayerHands[_uiHandId].gs_vMainChips[i].Clear();
            }
        }
        /// <summary>
        /// Returns null both when the bettor has no slot and when that slot is empty.
        /// </summary>
        public SChips GetMainChip(int _uiHands, int _uiBetPlayerSeatId)
        {
            int iOrder = this.GetMainPlayerOrder(_uiHands, _uiBetPlayerSeatId);
            if (iOrder < 0)
                return null;
            if (this.m_vPlayerHands[_uiHands].gs_vMainChips[iOrder].IsEmpty)
                return null;
            return this.m_vPlayerHands[_uiHands].gs_vMainChips[iOrder];
        }
        /// <summary>
        /// Returns the first pile whose recorded bettor seat matches, empty or not.
        /// </summary>
        public SChips GetSubMainChip(List<SChips> _vMainChips, int _uiBetPlayerSeatId)
        {
            for (int i = 0; i < _vMainChips.Count; i++)
            {
                if (_vMainChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                    return _vMainChips[i];
            }
            return null;
        }
        public List<SChips> GetMainAllChip(int _uiHandsId)
        {
            return this.m_vPlayerHands[_uiHandsId].gs_vMainChips;
        }
        /// <summary>
        /// Checks the first three main slots of every hand from index 1.
        /// </summary>
        public bool IsBettingChip()
        {
            for (int k = 1; k < this.m_vPlayerHands.Count; k++)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (false == this.m_vPlayerHands[k].gs_vMainChips[i].IsEmpty)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when the bettor has no pile on the hand.
        /// </summary>
        public Int64 GetMainChipMoney(int _uiHands, int _uiBetPlayerSeatId)
        {
            int iOrder = this.GetMainPlayerOrder(_uiHands, _uiBetPlayerSeatId);
            if (iOrder >= 0)
            {
                return this.m_vPlayerHands[_uiHands].gs_vMainChips[iOrder].GetChipMoney();
            }
            return 0;
        }

        public void SetChipHide(object _oData)
        {
        }

        public void SetPairChipReset(int _uiBetPlayerSeatId)
        {
            SChips oChips = this.GetPairChip(_uiBetPlayerSeatId);
            if (null != oChips)
            {
                oChips.Clear();
            }
        }

        public List<SChips> gs_vPairChips
        {
            get { return this.m_vPairChips; }
        }
        /// <summary>
        /// Same slot rule as SetMainChips, applied to the three pair slots. A new pile is anchored
        /// at the pair position for this seat and the bettor.
        /// </summary>
        public void SetPairChips(Int64 _llMoney, int _uiBetPlayerSeatId, bool _bMoneyCheckPass = false)
        {
            if (_llMoney <= 0 && _bMoneyCheckPass == false)
                return;

            SChips oChips = null;
            oChips = this.GetPairChip(_uiBetPlayerSeatId);
            if (null != oChips)
            {
                oChips.SetChipMoney(oChips.GetChipMoney() + _llMoney);
            }
            else
            {
                // When both other-bettor slots are taken, the bet is dropped without drawing.
                if (_uiBetPlayerSeatId == m_uiSeatId)
                {
                    oChips = this.m_vPairChips[0];
                }
                else
                {
                    if (m_vPairChips[1].IsEmpty)
                    {
                        oChips = this.m_vPairChips[1];
                    }
                    else if (m_vPairChips[2].IsEmpty)
                    {
                        oChips = this.m_vPairChips[2];
                    }
                    else
                    {
                        return;
                    }
                }
                oChips.gs_uiBetPlayerSeatId = _uiBetPlayerSeatId;
                Vector3 oVector = new Vector3(0, 0, 0);

                // A claim through _bMoneyCheckPass anchors the pile without setting its money.
                oVector = this.BLACKJACK_VIEW.gs_oGameUIPos.GetPairChipPos(this.m_uiSeatId, _uiBetPlayerSeatId).transform.position;
                oChips.SetChipAnchor((Vector2)oVector);
                if (false == _bMoneyCheckPass)
                    oChips.SetChipMoney(_llMoney);
            }
        }

        public SChips GetPairChip(int _uiBetPlayerSeatId)
        {
            if (this.m_vPairChips.Count <= 0)
                return null;
            for (int i = 0; i < m_vPairChips.Count; i++)
            {
                if (null != this.m_vPairChips[i] && this.m_vPairChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                {
                    return m_vPairChips[i];
                }
            }
            return null;
        }

        public List<SChips> gs_vInsuarChips
        {
            get { return this.m_vInsuarChips; }
        }

        public void SetInsuarChipReset(int _uiBetPlayerSeatId)
        {
            SChips oChips = this.GetInsuarChip(_uiBetPlayerSeatId);
            if (null != oChips)
                oChips.Clear();
        }
        /// <summary>
        /// Same slot rule as SetPairChips, but the bettor's player id is stamped on the pile, even
        /// when topping up an existing one, and the pile object is made active.
        /// </summary>
        public void SetInsuarChips(Int64 _llMoney, int _uiBetPlayerSeatId, bool _bMoneyCheckPass = false, string playerID="")
        {
            if (_llMoney <= 0 && _bMoneyCheckPass == false)
                return;

            SChips oChips = null;
            oChips = this.GetInsuarChip(_uiBetPlayerSeatId);
            if (null != oChips)
            {
                oChips.gs_strBetPlayerID = playerID;
                oChips.SetChipMoney(oChips.GetChipMoney() + _llMoney);
            }
            else
            {
                if (_uiBetPlayerSeatId == m_uiSeatId)
                {
                    oChips = this.m_vInsuarChips[0];
                }
                else
                {
                    if (m_vInsuarChips[1].IsEmpty)
                    {
                        oChips = this.m_vInsuarChips[1];
                    }
                    else if (m_vInsuarChips[2].IsEmpty)
                    {
                        oChips = this.m_vInsuarChips[2];
                    }
                    else
                    {
                        return;
                    }
                }
                oChips.gs_strBetPlayerID = playerID;
                oChips.gs_uiBetPlayerSeatId = _uiBetPlayerSeatId;
                oChips.SetChipAnchor((Vector2)this.BLACKJACK_VIEW.gs_oGameUIPos.GetInsuarChipPos(this.m_uiSeatId, _uiBetPlayerSeatId).transform.position);
                if (false == _bMoneyCheckPass)
                    oChips.SetChipMoney(_llMoney);
            }
            oChips.gameObject.SetActive(true);
        }

        public SChips GetInsuarChip(int _uiBetPlayerSeatId)
        {
            for (int i = 0; i < this.m_vInsuarChips.Count; i++)
            {
                if (null != this.m_vInsuarChips[i] && this.m_vInsuarChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                {
                    return this.m_vInsuarChips[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when no slot matches, unlike the -1 from GetPairPlayerOrder.
        /// </summary>
        public int GetInsuarOrder(int _uiBetPlayerSeatId)
        {
            for (int i = 0; i < this.m_vInsuarChips.Count; i++)
            {
                if (null != this.m_vInsuarChips[i] && this.m_vInsuarChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Does nothing when the bettor has no insurance pile.
        /// </summary>
        public void SetInsuarChipMoneyUpdate(Int64 _llMoney, int _uiBetPlayerSeatId)
        {
            SChips oChips = this.GetInsuarChip(_uiBetPlayerSeatId);
            if (null == oChips)
                return;
            oChips.SetChipMoney(oChips.GetChipMoney() + _llMoney);
        }

        /// <summary>
        /// A null list counts as empty.
        /// </summary>
        public bool IsEmptyInsuarChips()
        {
            if (null == this.m_vInsuarChips)
                return true;

            for (int i = 0; i < this.m_vInsuarChips.Count; ++i)
            {
                if (false == this.m_vInsuarChips[i].IsEmpty)
                    return false;
            }

            return true;
        }

        public List<SBetInfoPlayer> gs_vTempAccumulateBetManager
        {
            get { return this.m_vTempAccumulateBetManager; }
            set { this.m_vTempAccumulateBetManager = value; }
        }

        public List<SBetInfoPlayer> gs_vAccumulateBetManager
        {
            get { return this.m_vAccumulateBetManager; }
            set { this.m_vAccumulateBetManager = value; }
        }

        //다른 사람이 나에게 베팅할 수 있는 자격이 있는지 판단한다.
        public bool IsMultiBetEnalbleCheck(int _uiZoneType, int _uiBetPlayerSeatId)
        {
            int i = 0;
            int iEmptyCount = 0;
            bool bMineBetting = false;
            // Decides whether another seat may bet here, using hand 1's main slots or the pair
            // slots. A bettor who already has a slot may always bet, and two or more empty slots
            // let anyone bet. With exactly one empty slot, it is kept for the seat's own player:
            // if two other bettors hold slots 1 and 2, a third is refused while the owner is
            // allowed.
            if (BlackjackDefine.ZONETYPE_MAIN == _uiZoneType)
            {
                if (this.m_vPlayerHands.Count > 0)
                {
                    for (i = 0; i < this.m_vPlayerHands[1].gs_vMainChips.Count; i++)
                    {
                        if (true == this.m_vPlayerHands[1].gs_vMainChips[i].IsEmpty)
                        {
                            iEmptyCount++;
                        }

                        if (this.m_vPlayerHands[1].gs_vMainChips[i].gs_uiBetPlayerSeatId == this.m_uiSeatId)
                        {
                            bMineBetting = true;
                        }

                        if (this.m_vPlayerHands[1].gs_vMainChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                            return true;
                    }

                    // Zero empty slots, with no slot held by this bettor, ends in false.
                    if (iEmptyCount >= 1)
                    {
                        if (iEmptyCount == 1)

                        {
                            if (bMineBetting == true)
                            {
                                return true;
                            }
                            else
                            {
                                if (m_uiSeatId == _uiBetPlayerSeatId)
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // The pair zone uses the same rule, with no check on the list's size.
                for (i = 0; i < this.m_vPairChips.Count; i++)
                {
                    if (true == this.m_vPairChips[i].IsEmpty)
                    {
                        iEmptyCount++;
                    }

                    if (this.m_vPairChips[i].gs_uiBetPlayerSeatId == this.m_uiSeatId)
                    {
                        bMineBetting = true;
                    }

                    if (this.m_vPairChips[i].gs_uiBetPlayerSeatId == _uiBetPlayerSeatId)
                        return true;
                }

                if (iEmptyCount >= 1)
                {
                    if (iEmptyCount == 1)
                    {
                        if (bMineBetting == true)
                        {
                            return true;
                        }
                        else
                        {
                            if (m_uiSeatId == _uiBetPlayerSeatId)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //나의 정보에 있는가?
        public bool IsMainBetting(int _uiBetSeatId)
        {
            // Looks only at the working list, for this seat's own player id.
            SBetInfoPlayer oMyInfo = GetMyBetInfo(_uiBetSeatId, this.gs_strPlayerID);
            if (null != oMyInfo)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns true when the bettor's accumulated amount plus the new bet stays within the room
        /// maximum. With a maximum of 1000 and 700 already bet, adding 300 gives true and adding
        /// 400 gives false. Pair bets use the pair maximum.
        /// </summary>
        public bool IsBettingMoneyOver(int _uiBetSeatId, int _uiZoneType, Int64 _llBettingMoney)
        {
            Int64 llSum = 0;
            Int64 llPlayerBetMoney = 0;

            BRATAZA.Data.SRoomInfo oRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as BRATAZA.Data.SRoomInfo;
            SBetInfoPlayer oMyInfo = GetMyBetInfo(_uiBetSeatId, this.gs_strPlayerID);
            if (BlackjackDefine.ZONETYPE_MAIN == _uiZoneType)
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llMainMoney;

                llSum = llPlayerBetMoney + _llBettingMoney;

                if (llSum.CompareTo(oRoomInfo.gs_llMaxBetMoney) <= 0)
                    return true;
            }
            else
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llPairMoney;

                llSum = llPlayerBetMoney + _llBettingMoney;
                if (llSum.CompareTo(oRoomInfo.gs_llMaxPairBetMoney) <= 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the main total when the answer carries a main bet, and otherwise the pair total.
        /// </summary>
        public bool IsBettingMoneyOver2(BRATAZA.Data.SInitBettingAns _oInitBettingAns)
        {
            Int64 llPlayerBetMoney = 0;

            BRATAZA.Data.SRoomInfo oRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as BRATAZA.Data.SRoomInfo;
            SBetInfoPlayer oMyInfo = GetMyBetInfo((int)_oInitBettingAns.gs_uiBetSeatId, this.gs_strPlayerID);

            if (0 < _oInitBettingAns.gs_llBetMoney)
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llMainMoney;

                // True only when the server's total is above the room maximum and equals this
                // player's accumulated amount.
                if (_oInitBettingAns.gs_llTotalBetMoney.CompareTo(oRoomInfo.gs_llMaxBetMoney) > 0)
                {
                    if(_oInitBettingAns.gs_llTotalBetMoney.CompareTo(llPlayerBetMoney) == 0)
                    return true;
                }
            }
            else if(0 < _oInitBettingAns.gs_llPairBetMoney)
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llPairMoney;

                if (_oInitBettingAns.gs_llTotalPairBetMoney.CompareTo(oRoomInfo.gs_llMaxPairBetMoney) > 0)
                {
                    if (_oInitBettingAns.gs_llTotalPairBetMoney.CompareTo(llPlayerBetMoney) == 0)
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns true when the accumulated amount plus the new bet reaches the room minimum. With
        /// a minimum of 100 and 60 already bet, adding 40 gives true. Pair bets use the pair
        /// minimum.
        /// </summary>
        public bool IsBettingMoneyLack(int _uiBetSeatId, int _uiZoneType, Int64 _llBettingMoney)
        {
            Int64 llSum = 0;
            Int64 llPlayerBetMoney = 0;

            BRATAZA.Data.SRoomInfo oRoomInfo = this.BLACKJACK_MODEL.gs_myRoominfo as BRATAZA.Data.SRoomInfo;
            SBetInfoPlayer oMyInfo = GetMyBetInfo(_uiBetSeatId, this.gs_strPlayerID);

            if (BlackjackDefine.ZONETYPE_MAIN == _uiZoneType)
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llMainMoney;

                llSum = llPlayerBetMoney + _llBettingMoney;
                if (llSum >= oRoomInfo.gs_llMinBetMoney)
                    return true;
            }
            else
            {
                if (null == oMyInfo)
                    llPlayerBetMoney = 0;
                else
                    llPlayerBetMoney = oMyInfo.gs_llPairMoney;

                llSum = llPlayerBetMoney + _llBettingMoney;
                if (llSum >= oRoomInfo.gs_llMinPairBetMoney)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True whenever the working list has any entry; the seat argument plays no part.
        /// </summary>
        public bool IsBettingCheck(int _uiBetSeatId)
        {
            if (m_vTempAccumulateBetManager.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the server's main amount with the local total and tops up the target seat's
        /// hand-1 pile by the difference, drawn as a bet from this seat. A server amount of 1500
        /// against a local 1000 adds 500; a negative difference is ignored by SetMainChips. Without
        /// a local record, nothing changes.
        /// </summary>
        public void CheckSameBetMoney(int _uiTargetSeatId, string _strPlayerId, Int64 _llMain, Int64 _llPair)
        {
            this.ReadyShow(false);

            SBetInfoPlayer oMyInfo = GetMyBetInfo(_uiTargetSeatId, _strPlayerId);
            if (null == oMyInfo)
            {
                return;
            }


            int iCompare = _llMain.CompareTo(oMyInfo.gs_llMainMoney);
            int iPairCompare = _llPair.CompareTo(oMyInfo.gs_llPairMoney);
            if (iCompare != 0 || iPairCompare != 0)
            {
                Int64 llMoney = 0;

                if (iCompare != 0)
                {
                    llMoney = _llMain - oMyInfo.gs_llMainMoney;
                    this.BLACKJACK_VIEW.gs_vGamePlayerUI[_uiTargetSeatId - 1].SetMainChips(llMoney, 1, this.m_uiSeatId);
                }
                if (iPairCompare != 0)
                {
                    llMoney = _llPair - oMyInfo.gs_llPairMoney;
                    this.BLACKJACK_VIEW.gs_vGamePlayerUI[_uiTargetSeatId - 1].SetMainChips(llMoney, 1, this.m_uiSeatId);
                }
            }
        }

        /// <summary>
        /// Records a bet under this seat's own player id.
        /// </summary>
        public void SetAccumulationBetInfo(int betSeatId, long mainMoney, long pairMoney)
        {
            SetAccumulationBetInfo(betSeatId, m_strPlayerID, mainMoney, pairMoney);
        }
        /// <summary>
        /// Merges into the existing entry for this bet seat and player, or appends a new one. For
        /// example, main bets of 100 and then 200 give a single entry of 300.
        /// </summary>
        public void SetAccumulationBetInfo(int _uiBetSeatId, string _strBetPlayerId, Int64 _llMainMoney, Int64 _llPairMoney)
        {
            SBetInfoPlayer oMyInfo = null;

            if (this.m_vTempAccumulateBetManager.Count > 0)
            {
                oMyInfo = GetMyBetInfo(_uiBetSeatId, _strBetPlayerId);

                if (null != oMyInfo)
                {
                    oMyInfo.gs_llMainMoney = oMyInfo.gs_llMainMoney + _llMainMoney;
                    oMyInfo.gs_llPairMoney = oMyInfo.gs_llPairMoney + _llPairMoney;
                    return;
                }
            }

            oMyInfo = new SBetInfoPlayer();
            oMyInfo.gs_uiBetSeatId = (uint)_uiBetSeatId;
            oMyInfo.gs_strPlayerId = _strBetPlayerId;
            oMyInfo.gs_llMainMoney += _llMainMoney;
            oMyInfo.gs_llPairMoney += _llPairMoney;
            this.m_vTempAccumulateBetManager.Add(oMyInfo);
        }

        public void ClearMultiBetManager()
        {
            this.m_vTempAccumulateBetManager.Clear();
        }

        /// <summary>
        /// Sums only the positive main and pair amounts of the committed list. Entries of 300 main
        /// and 50 pair, plus 200 main, give 550.
        /// </summary>
        public Int64 GetTotalBetMoneyBefore()
        {
            Int64 llResult = 0;
            for (int i = 0; i < m_vAccumulateBetManager.Count; i++)
            {
                if (0 < this.m_vAccumulateBetManager[i].gs_llMainMoney)
                    llResult += this.m_vAccumulateBetManager[i].gs_llMainMoney;

                if (0 < this.m_vAccumulateBetManager[i].gs_llPairMoney)
                    llResult += this.m_vAccumulateBetManager[i].gs_llPairMoney;
            }

            return llResult;
        }
        /// <summary>
        /// Copies the working list into new committed entries and then empties the working list. An
        /// empty working list leaves the previous committed list in place, so the last round's bets
        /// stay available.
        /// </summary>
        public void ChangeRebutInfo()
        {
            if (this.m_vTempAccumulateBetManager.Count > 0)
            {
                SBetInfoPlayer oMyInfo = null;
                this.m_vAccumulateBetManager.Clear();
                for (int i = 0; i < this.m_vTempAccumulateBetManager.Count; i++)
                {
                    oMyInfo = new SBetInfoPlayer();
                    oMyInfo.gs_llMainMoney = this.m_vTempAccumulateBetManager[i].gs_llMainMoney;
                    oMyInfo.gs_llPairMoney = this.m_vTempAccumulateBetManager[i].gs_llPairMoney;
                    oMyInfo.gs_strPlayerId = this.m_vTempAccumulateBetManager[i].gs_strPlayerId;
                    oMyInfo.gs_uiBetSeatId = this.m_vTempAccumulateBetManager[i].gs_uiBetSeatId;
                    this.m_vAccumulateBetManager.Add(oMyInfo);
                }
            }
            this.m_vTempAccumulateBetManager.Clear();
        }

        /// <summary>
        /// Applies a money change to the bettor's main pile on hand 1 or to their pair pile. A
        /// result of exactly 0 clears the pile: 500 plus -500 empties it, while 500 plus -200
        /// leaves 300.
        /// </summary>
        public void ChipUndo(int _uiBetPlayerSeatId, string _strType, Int64 _llMoney)
        {
            int iOrder = 0;

            SChips oMovO = null;

            int iHandId = 1;

            if ("main" == _strType)
            {
                oMovO = this.GetSubMainChip(this.m_vPlayerHands[iHandId].gs_vMainChips, _uiBetPlayerSeatId);
            }
            else if ("pair" == _strType)
            {
                oMovO = this.GetPairChip(_uiBetPlayerSeatId);
            }

            if (null != oMovO)
            {
                Int64 llChipMoney = oMovO.GetChipMoney() + _llMoney;
                if (0 == llChipMoney)
                {
                    if ("main" == _strType)
                    {
                        iOrder = this.GetMainPlayerOrder(iHandId, _uiBetPlayerSeatId);
                        oMovO.Clear();
                        if (iOrder >= 0)
                        {
                            this.m_vPlayerHands[iHandId].gs_vMainChips[iOrder].Clear();
                        }
                    }
                    else if ("pair" == _strType)
                    {
                        iOrder = this.GetPairPlayerOrder(_uiBetPlayerSeatId);
                        oMovO.Clear();
                        if (iOrder >= 0)
                        {
                            this.m_vPairChips[iOrder].Clear();
                        }
                    }
                }
                else
                {
                    oMovO.SetChipMoney(llChipMoney);
                }
            }
        }

        //언두할 돈을 가지고 있는다.
        public void SetBetInfo(Int64 _llMoney, int _uiBetSeatId, string _strType, int _uiBetPlayerSeatID)
        {
            // Each call pushes one record; GetLastBetInfo takes records back newest first.
            SBetInfoOnce oOneInfo = new SBetInfoOnce();
            oOneInfo.gs_llBetMoney = _llMoney;
            oOneInfo.gs_uiSeatId = _uiBetSeatId;
            oOneInfo.gs_strType = _strType;

            this.m_vOneByOneBetManager.Push(oOneInfo);

        }

        /// <summary>
        /// Pops whatever is on top, whatever the seat argument. Stack.Pop throws
        /// InvalidOperationException on an empty stack, so callers must not undo more bets than
        /// were pushed.
        /// </summary>
        public SBetInfoOnce GetLastBetInfo(int _uiBetSeatId)
        {
            SBetInfoOnce oLastInfo = this.m_vOneByOneBetManager.Pop();
            return oLastInfo;
        }

        //현재 누적된 베팅정보에서 나의 정보를 찾는다.
        public SBetInfoPlayer GetMyBetInfo(int _uiBetSeatId, string _strBetPlayerId)
        {
            // Matches both the bet seat and the player id, so one player's bets on two seats are
            // separate entries. The committed list is never searched.
            for (int i = 0; i < m_vTempAccumulateBetManager.Count; i++)
            {
                if (m_vTempAccumulateBetManager[i].gs_uiBetSeatId == _uiBetSeatId && m_vTempAccumulateBetManager[i].gs_strPlayerId.Equals(_strBetPlayerId))
                {
                    return m_vTempAccumulateBetManager[i];
                }
            }


            return null;
        }

        /// <summary>
        /// Applies the change to the matching entry and removes the entry once both of its amounts
        /// are zero.
        /// </summary>
        public void SetMyBetInfoUndo(int _uiBetSeatId, string _strBetPlayerId, Int64 _llMainMoney, Int64 _llPairMoney)
        {
            SBetInfoPlayer oMyInfo = GetMyBetInfo(_uiBetSeatId, _strBetPlayerId);
            if (null != oMyInfo)
            {
                oMyInfo.Add(_llMainMoney, _llPairMoney);
                if (oMyInfo.IsAllZero())
                {
                    for (int i = 0; i < this.m_vTempAccumulateBetManager.Count; i++)
                    {
                        if (this.m_vTempAccumulateBetManager[i].gs_uiBetSeatId == _uiBetSeatId && this.m_vTempAccumulateBetManager[i].gs_strPlayerId.Equals(_strBetPlayerId))
                        {
                            this.m_vTempAccumulateBetManager.RemoveAt(i);
                            return;
                        }
                    }
                }
            }
        }

        //방가테이블
        public void DoubleDownCard(int uiCardId)
        {
            // The argument is used as a hand index, not a card id.
            m_vPlayerHands[uiCardId].gs_bDoubleDown = true;
        }
        /// <summary>
        /// Checks the current hand's first ranking. Above 21, the hand shows mark type 3, the bust
        /// animation for this seat and hand is queued for 1.5 s later, and the method returns true.
        /// </summary>
        public bool bDoubledownCardBust(NoParamDelegate oDoubledownCompleteFunc)
        {
            bool bCheckDoubleDownCardBust = false;
            if (this.m_vPlayerHands[m_uiCurrentHansId].gs_oCards.gs_uiHandRanking1 > 21)
            {
                bCheckDoubleDownCardBust = true;

                this.m_vPlayerHands[m_uiCurrentHansId].ShowMark(3, false);
                //bust Pic 보여주기
                Hashtable htData = new Hashtable();
                htData.Add("uiSeatId", (uint)this.m_uiSeatId);
                htData.Add("uiHandsId", (uint)this.m_uiCurrentHansId);
                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    this.BLACKJACK_VIEW.gs_oBustAni.StartAll(htData);
                }, 1.50f);


                // The completion callback runs at once, before the queued bust animation.
                if (null != oDoubledownCompleteFunc)
                {
                    oDoubledownCompleteFunc();
                }
            }

            return bCheckDoubleDownCardBust;
        }
        /// <summary>
        /// Reports the double-down flag only in round tournaments; everywhere else it returns
        /// false.
        /// </summary>
        public bool ChkDoubleDownHandsMode(int uiHandsId)
        {
            if (GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                if (null != m_vPlayerHands[uiHandsId])
                {
                    return m_vPlayerHands[uiHandsId].gs_bDoubleDown;
                }
            }

            return false;
        }
        /// <summary>
        /// Reports the double-down flag in any mode. A null list or null hand gives false.
        /// </summary>
        public bool ChkDoubleDownHands(int uiHandsId)
        {
            bool bDoubleDown = false;

            if (null == this.m_vPlayerHands)
                return false;
            if (null != this.m_vPlayerHands[uiHandsId])
            {
                bDoubleDown = this.m_vPlayerHands[uiHandsId].gs_bDoubleDown;
            }

            return bDoubleDown;
        }

        /// <summary>
        /// Reveals at most one doubled-down hand per call. The first hand in list order, index 0
        /// included, that has cards has its third card turned with oFunction as callback, loses its
        /// flag and becomes the current hand. Returns false when no hand qualifies.
        /// </summary>
        public bool CardConfirm(NoParamDelegate oFunction)
        {
            bool bResult = false;
            if (null == this.m_vPlayerHands)
                return false;
            foreach (SPlayerHands oPlayerHandOne in this.m_vPlayerHands)
            {
                if (null == oPlayerHandOne)
                    continue;
                if (oPlayerHandOne.gs_bDoubleDown)
                {
                    if (oPlayerHandOne.gs_oCards.gs_vCards.Count <= 0)
                        continue;
                    oPlayerHandOne.gs_oCards.DoubleDownCardRotation(oPlayerHandOne.gs_oCards.gs_vCards[2], oFunction);
                    oPlayerHandOne.gs_bDoubleDown = false;
                    if (null == this.m_vPlayerHands)
                        continue;
                    int iHandId = oPlayerHandOne.gs_uiHandId;
                    if (0 <= iHandId)
                    {
                        this.m_uiCurrentHansId = iHandId;
                    }
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }


        /// <summary>
        /// Zero means no split. Init, Clear_GameStart and CardAndanOtherClear reset it, and
        /// CardListDirectAdd, SetChips and CardAniStart2 change their layout when it is above zero.
        /// </summary>
        public int gs_uiSplitCount { get; set; }

        public bool gs_bEliminated
        {
            get { return this.m_bEliminated; }
        }

        /// <summary>
        /// Marks the seat eliminated and plays the all-in effect, or the eliminated effect in an
        /// elimination round. The stand-up callback runs after the avatar leaves, about two seconds
        /// later.
        /// </summary>
        public void OnRoundExitProcess(BRATAZA.Data.SEliminationInfo oEliminationInfo, OneObjParamDelegate oStandupCallBack,
                                        bool bMine, bool bElimite)
        {
            m_bEliminated = true;
            m_oEliminationInfo = oEliminationInfo;
            m_oStandupCallBack = oStandupCallBack;

            if (oEliminationInfo.bEliminationRound == false)
            {
                this._aniEffects[EPlayerAnimations.ALLIN.GetHashCode()].gameObject.SetActive(true);
            }
            else
            {
                this._aniEffects[EPlayerAnimations.ELLIMINATED.GetHashCode()].gameObject.SetActive(true);
            }

            // Scheduled by name, so CancelInvoke with no name, as on pause or destroy, drops it,
            // and the stand-up callback then never runs.
            this.Invoke("OnAllinEffectComplete", 1.0f);

        }

        /// <summary>
        /// Builds the player id, name and seat for the callback from the saved elimination info,
        /// then drops and fades the avatar over 1 s.
        /// </summary>
        private void OnAllinEffectComplete()
        {
            Hashtable oCallBackData = new Hashtable();
            oCallBackData.Add("strPlayerID", this.m_oEliminationInfo.strPlayerId);
            oCallBackData.Add("strName", this.m_oEliminationInfo.strName);
            oCallBackData.Add("iSeatID", this.m_oEliminationInfo.uiSeatid);

            // TransformPoint turns 400 units down in the avatar's local space into a world point,
            // so the drop distance scales with the avatar's transform.
            Vector3 moveDownPos = this._btnAvatar.transform.TransformPoint(Vector3.down * 400f);

            this._btnAvatar.transform.DOMove(moveDownPos, 1.0f).OnComplete(() =>
            {
                m_oStandupCallBack.Invoke(oCallBackData);
            });
            this._btnAvatar.GetComponent<Image>().DOFade(0.1f, 1.0f);
        }

        /// <summary>
        /// Moves and fades this seat's avatar, ranks every seat by balance, and then forces this
        /// seat to rank 1.
        /// </summary>
        public void OnFinalWinner(int iMineRank, int iRound)
        {
            m_iRound = iRound;

            _btnAvatar.transform.DOLocalMove(new Vector2(-23, 259), 1.0f).OnComplete(() =>
            {
                onFinalWinnerComplete();
            });
            _btnAvatar.GetComponent<Image>().DOFade(0.1f, 1.0f);


            // A seat's rank is 1 plus the number of seats holding strictly more money, so ties
            // share a rank: balances of 500, 300 and 300 give ranks 1, 2 and 2. The shown rank is
            // refreshed as the count grows and ends on the full count.
            for (int i = 0; i < this.BLACKJACK_VIEW.gs_vGamePlayerUI.Count; i++)
            {
                int uiRank = 0;
                for (int j = 0; j < this.BLACKJACK_VIEW.gs_vGamePlayerUI.Count; j++)
                {
                    if (i != j && this.BLACKJACK_VIEW.gs_vGamePlayerUI[i].gs_llPlayerMoney < this.BLACKJACK_VIEW.gs_vGamePlayerUI[j].gs_llPlayerMoney)
                    {
                        uiRank++;
                    }

                    this.BLACKJACK_VIEW.gs_vGamePlayerUI[i].OnRoundTMCurrentRank(uiRank + 1);
                }
            }

            //1등으로 강제로 call..
            OnRoundTMCurrentRank(1);


        }

        /// <summary>
        /// Plays the final-winner effect. A sound follows only in rounds 1 and 2.
        /// </summary>
        private void onFinalWinnerComplete()
        {
            this._aniEffects[EPlayerAnimations.FINALWINNER.GetHashCode()].gameObject.SetActive(true);

            if (m_iRound == 1)
            {
                DoozyUI.UIManager.PlaySound("In_Round_1r1st");
            }
            else if (m_iRound == 2)
            {
                DoozyUI.UIManager.PlaySound("In_Round_2r1st");
            }
        }

    }
}
