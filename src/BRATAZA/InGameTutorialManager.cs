/*
 * Runs a scripted two-phase blackjack tutorial in which each step is a localized message, and the
 * player can only press the control the script points at. Progress is tracked by messageIndex.
 * ShowMessage pre-increments it and uses it as the translation key, and OnClickNextBG,
 * OnClickStand, DealNextCard and ShowMessage's own tweens branch on its value to enable the next
 * control or play the next result. Cards come from DEAL_CARD_INFO arrays filled in the inspector.
 * DealCard records the dealer's hidden card, and later single deals continue from that index.
 * Leaving the scene or pressing back clears the TUTORIAL_STATE preference.
 */
using System.Collections;
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;
using BRATAZA.Data;

namespace BRATAZA
{
    public class InGameTutorialManager : MonoBehaviour
    {
        private enum PHASE { PHASE_1, PHASE_2 };
        /// <summary>
        /// HAND_POS values index displaySums, resultEffects, gameCardArrows and the chip arrays, so
        /// those arrays must be ordered DEALER, RIGHT, CENTER, LEFT.
        /// </summary>
        private enum HAND_POS { DEALER, RIGHT, CENTER, LEFT };
        /// <summary>
        /// BUTTON_POS values index arrows and betCircle; for example
        /// betCircle[(int)BUTTON_POS.LEFT_BETTING] is element 3.
        /// </summary>
        private enum BUTTON_POS { DEAL_BUTTON, RIGHT_BETTING, CENTER_BETTING, LEFT_BETTING, STAND_BUTTON, HIT_BUTTON };

        /// <summary>
        /// One scripted card: the card object that moves, the slot it lands in, the face sprite
        /// shown when it turns, its tween delay, and the sum text for its hand. The card object's
        /// name also steers DealCard.
        /// </summary>
        [System.Serializable]
        public struct DEAL_CARD_INFO
        {
            public InGameTutorialCard card;
            public Transform targetDealPos;
            public Sprite spr;
            public float delay;
            public string sum;
        }

        /// <summary>
        /// Sprite that cards are turned to before they are cleared to garbagePos.
        /// </summary>
        [SerializeField] private Sprite back;
        [SerializeField] private AudioSource ingameBgm;
        [Header("Player")]
        [SerializeField] private GameObject[] sitButton;
        [SerializeField] private GameObject player;
        [SerializeField] private RawImage avatar;
        [SerializeField] private Text id;
        [SerializeField] private Text playerMoney;
        [SerializeField] private GameObject status_Stand;
        [SerializeField] private GameObject status_Hit;
        [Header("Betting")]
        [SerializeField] private Transform bettingBtn;
        [SerializeField] private GameObject choiceButton;
        [SerializeField] private GameObject bettinButton;
        [SerializeField] private GameObject[] deal;
        [SerializeField] private GameObject[] clear;
        [SerializeField] private Button[] betCircle;
        [Header("Choice")]
        [SerializeField] private GameObject[] stand;
        [SerializeField] private GameObject[] hit;
        [SerializeField] private GameObject[] doubleDown;
        [SerializeField] private GameObject[] surrender;
        [Header("Click Arrow")]
        [SerializeField] private GameObject[] arrows;
        [Header("Game Card Arrow")]
        [SerializeField] private GameObject[] gameCardArrows;
        [Header("Phase1")]
        [SerializeField] private GameObject[] phase1_chips;
        /// <summary>
        /// Order matters: DealCard deals in array order up to the hidden dealer card, and the cards
        /// after it are dealt later, one at a time.
        /// </summary>
        [SerializeField] private DEAL_CARD_INFO[] phase1_cards;
        [SerializeField] private GameObject[] phase1_cardEffects;
        [SerializeField] private GameObject phase1_winEffect;
        [Header("Phase2")]
        [SerializeField] private GameObject[] phase2_chips;
        [SerializeField] private DEAL_CARD_INFO[] phase2_cards;
        [SerializeField] private GameObject phase2_Seat2_BJEffect;
        [SerializeField] private GameObject phase2_Seat3_Bust;
        [Header("CardNumber")]
        [SerializeField] private CSum[] displaySums;
        [SerializeField] private GameObject[] resultEffects;
        [Header("POSITION")]
        [SerializeField] private Transform deckPos;
        [SerializeField] private Transform garbagePos;
        [Header("Tutorial Message")]
        [SerializeField] private Transform message;
        [SerializeField] private Text messageText;
        [SerializeField] private GameObject nextButton;
        [SerializeField] private GameObject clickNextBG;

        private PHASE phase;
        /// <summary>
        /// Index of the last card dealt from the current array. It starts at -1, DealCard sets it
        /// to the hidden dealer card, and DealNextCard and Result_Phase1 pre-increment it to reach
        /// the card after that.
        /// </summary>
        private int lastdealCardIdx = -1;
        /// <summary>
        /// Index of the dealer card dealt face down, opened later by OpenDealerHiddenCard in the
        /// same array.
        /// </summary>
        private int hiddenCardIdx;
        /// <summary>
        /// One below the first message key, because ShowMessage pre-increments it: the first
        /// message shown uses key "114".
        /// </summary>
        private int messageIndex = 113;

        /// <summary>
        /// Local Y where the message box is parked while hidden; MessageBoxShowPosY is where it
        /// slides to when shown.
        /// </summary>
        private const float MessageBoxHidePosY = 500.0f;
        private const float MessageBoxShowPosY = 317.0f;

        private UINotification bottomPopup;

        /// <summary>
        /// The player seat, every arrow, every card effect and the click-to-continue background
        /// start hidden, and all bet circles start non-interactable, so the script alone turns on
        /// each step's control.
        /// </summary>
        void Awake()
        {
            player.SetActive(false);
            for (int i = 0; i < arrows.Length; i++)
            {
                arrows[i].SetActive(false);
            }
            for (int i = 0; i < gameCardArrows.Length; i++)
            {
                gameCardArrows[i].SetActive(false);
            }
            for (int i = 0; i < betCircle.Length; i++)
            {
                betCircle[i].interactable = false;
            }
            for (int i = 0; i < phase1_cardEffects.Length; i++)
            {
                phase1_cardEffects[i].SetActive(false);
            }
            clickNextBG.SetActive(false);
            message.localPosition = new Vector3(0.0f, MessageBoxHidePosY);
        }

        void Start()
        {
            phase = PHASE.PHASE_1;
            SoundManager.Instance.PlayBgm(ingameBgm);
            // The handle is kept so that OnClickSitButton can hide this prompt.
            bottomPopup = UIManager.ShowNotification("PopBottom", -1, false, "observer", LocalizationManager.GetTranslation("104"));
        }

        /// <summary>
        /// Clears the saved tutorial state however the scene ends; OnClickBackButton does the same
        /// before leaving.
        /// </summary>
        void OnDestroy()
        {
            PlayerPrefs.SetString("TUTORIAL_STATE", string.Empty);
            PlayerPrefs.Save();
        }

        public void OnClickBackButton()
        {
            PlayerPrefs.SetString("TUTORIAL_STATE", string.Empty);
            PlayerPrefs.Save();
            // Resets the flags and counters the tutorial touched, then asks the server to leave
            // the room and stops all timers.
            InGameManager.Instance.GameEnd = false;
            GlobalInfo.GetInstance().gs_nStandUp = 0;
            InGameManager.Instance.gs_nBettingGauge = 0;
            NetworkManager.Instance.SendExitRoom();
            BRATAZA.SingletonTimerMan.GetInstance().StopAllTimer();
        }

        public void OnClickSitButton()
        {
            if (null != bottomPopup)
                bottomPopup.HideNotification(true);
            for (int i = 0; i < sitButton.Length; i++)
            {
                sitButton[i].SetActive(false);
            }
            DoozyUI.UIManager.PlaySound("In_Free_SitDown");
            AvatarManager.Instance.GetProfilePicture_UseOnlyInGame(avatar, BRATAZA.NetworkManager.Instance.gs_myUserinfo as SPlayerInfo);
            // Only the first space-separated word of the user name is shown.
            id.text = NetworkManager.Instance.gs_myUserinfo.gs_strName.Split(' ')[0];
            // Fixed starting balance; ChangeMoney reads its digits back when it animates to a new
            // value.
            playerMoney.text = "100,000";
            player.SetActive(true);

            // The betting panel slides in over 1s. Only when it arrives are the deal and
            // center-bet arrows shown, the center circle made clickable, and the phase 1 cards
            // parked on the deck ready to deal.
            bettingBtn.DOLocalMoveY(0, 1.0f)
                .OnStart(() =>
                {
                    choiceButton.SetActive(false);
                    bettinButton.SetActive(true);
                })
                .OnComplete(() => {
                    transform.localPosition = Vector3.zero;
                    arrows[(int)BUTTON_POS.DEAL_BUTTON].SetActive(true);
                    arrows[(int)BUTTON_POS.CENTER_BETTING].SetActive(true);
                    betCircle[(int)BUTTON_POS.CENTER_BETTING].interactable = true;
                    SetCardDeckPos(phase1_cards);
                });
        }

        #region betting
        public void OnClickBetCircle(int pos)
        {
            // In phase 1, pos is ignored and phase1_chips[0] is always used. In phase 2, pos
            // indexes phase2_chips directly.
            GameObject circle = phase.Equals(PHASE.PHASE_1) ? phase1_chips[0] : phase2_chips[pos];
            circle.SetActive(true);
            PlayChipAni(circle, "Betting");
        }
        #endregion

        #region DealCard
        public void OnClickDealBtn()
        {
            // In phase 2 the deal button is reached while message 118 is still on screen, because
            // that step never hides it, so the box is slid away here.
            if (phase == PHASE.PHASE_2)
            {
                CloseMessage();
            }
            DoozyUI.UIManager.PlaySound("Lobby_Button");
            StartCoroutine(DealCard((int)phase == 0 ? phase1_cards : phase2_cards));
        }

        /// <summary>
        /// Issues every deal in the same frame after a 0.5s pause; cards arrive one after another
        /// only because of each entry's own delay. Dealing stops at the first card whose name
        /// contains "Second_D". That card is dealt face down, its index is saved in both index
        /// fields, and any later cards wait for DealNextCard or Result_Phase1.
        /// </summary>
        IEnumerator DealCard(DEAL_CARD_INFO[] card_infos)
        {
            yield return new WaitForSeconds(.5f);

            for (int i = 0; i < card_infos.Length; i++)
            {
                if (card_infos[i].card.name.Contains("Second_D"))
                {
                    // In phase 1, the hidden card's landing brings up the first message. In phase
                    // 2, it replaces the center hand's sum with the blackjack effect and chip.
                    DealCard(card_infos[i].card, card_infos[i].targetDealPos, card_infos[i].spr, 0.22f, card_infos[i].delay, true, () =>
                    {
                        if ((int)phase == 0)
                        {
                            ShowMessage();
                        }
                        else // BlackJack Case
                        {
                            displaySums[(int)HAND_POS.CENTER].gameObject.SetActive(false);
                            resultEffects[(int)HAND_POS.CENTER].SetActive(false);

                            phase2_Seat2_BJEffect.SetActive(true);
                            DoozyUI.UIManager.PlaySound("In_Blackjack_PlayerBlackjack1");

                            StartCoroutine(MoveBJChip());
                        }
                    });
                    lastdealCardIdx = i;
                    hiddenCardIdx = i;
                    break;
                }
                else
                {
                    // For names containing "Second", the last character is taken as the hand
                    // position; a name ending in "2" shows its sum on displaySums[2], the CENTER
                    // hand. Any other card is dealt with no callback.
                    string tempStr = card_infos[i].card.name.Contains("Second") ? card_infos[i].card.name[card_infos[i].card.name.Length - 1].ToString() : string.Empty;
                    if (string.IsNullOrEmpty(tempStr))
                    {
                        DealCard(card_infos[i].card, card_infos[i].targetDealPos, card_infos[i].spr, 0.22f, card_infos[i].delay, false, null);
                        continue;
                    }
                    string sum = card_infos[i].sum;
                    DealCard(card_infos[i].card, card_infos[i].targetDealPos, card_infos[i].spr, 0.22f, card_infos[i].delay, false, () => {

                        int handPos = 0;
                        // A sum of "21" is not shown as a number, and a last character that is not
                        // a digit skips the display.
                        if (!sum.Equals("21") && int.TryParse(tempStr, out handPos))
                            ShowSum(handPos, sum);
                    });
                }
            }
        }

        IEnumerator MoveBJChip()
        {
            // Chip 4 lies past the HAND_POS range. It is activated 0.1s before its "BJ" animation
            // is started.
            phase2_chips[4].SetActive(true);
            yield return new WaitForSeconds(0.1f);
            PlayChipAni(phase2_chips[4], "BJ");
        }

        private void DealCard(InGameTutorialCard card, Transform target, Sprite sprite, float duration = 0.22f, float delay = 0.2f, bool hidden = false, System.Action callback = null)
        {
            card.DealCard(target, sprite, duration, delay, hidden, callback);
        }

        /// <summary>
        /// Blocks the click-to-continue background, advances messageIndex and slides the box in.
        /// After the slide, clicking is re-enabled 1s later. The exception is 118, which hands
        /// control to betting and leaves the background hidden.
        /// </summary>
        public void ShowMessage()
        {
            clickNextBG.GetComponent<Button>().interactable = false;
            clickNextBG.SetActive(true);
            messageText.text = LocalizationManager.GetTranslation((++messageIndex).ToString());
            message.DOLocalMoveY(MessageBoxShowPosY, 0.2f)
                 .OnStart(() => {
                     nextButton.SetActive(false);
                     if (messageIndex == 120 || messageIndex == 122)
                     {
                         // Maps 120 to gameCardArrows[1] (RIGHT) and 122 to gameCardArrows[3]
                         // (LEFT), pointing at the hand about to act.
                         gameCardArrows[messageIndex - 119].SetActive(true);
                     }
                 })
                 .OnComplete(() => {
                     if (messageIndex == 115)
                     {
                         for (int i = 0; i < phase1_cardEffects.Length; i++)
                         {
                             phase1_cardEffects[i].SetActive(true);
                         }

                     }
                     else if (messageIndex == 118)
                     {
                         clickNextBG.SetActive(false);
                         choiceButton.SetActive(false);
                         bettinButton.SetActive(true);
                         SetActiveDealNClearBtn(false);
                         SetChoiceButton(false);
                         betCircle[(int)BUTTON_POS.LEFT_BETTING].interactable = true;
                         arrows[(int)BUTTON_POS.LEFT_BETTING].SetActive(true);
                         return;
                     }
                     Invoke("EnableClickNext", 1.0f);
                 });
        }

        /// <summary>
        /// Called by name through Invoke, so renaming it silently breaks the delayed call.
        /// </summary>
        void EnableClickNext()
        {
            nextButton.SetActive(true);
            clickNextBG.GetComponent<Button>().interactable = true;
        }

        public void CloseMessage()
        {
            message.DOLocalMoveY(MessageBoxHidePosY, 0.2f);
        }

        /// <summary>
        /// Hides the current message. The OnStart clean-up runs as the box starts moving; the
        /// OnComplete step runs once it is hidden and chooses what comes next from the message just
        /// read. Any index without a branch simply shows the next message.
        /// </summary>
        public void OnClickNextBG()
        {
            DoozyUI.UIManager.PlaySound("Lobby_Button");
            clickNextBG.GetComponent<Button>().interactable = false;
            message.DOLocalMoveY(MessageBoxHidePosY, 0.2f).OnStart(() => {

                if (messageIndex == 115)
                {
                    for (int i = 0; i < phase1_cardEffects.Length; i++)
                    {
                        phase1_cardEffects[i].SetActive(false);
                    }

                }
                else if (messageIndex == 117)
                {
                    // Message 117 ends phase 1: results are cleared, chips are taken, and every
                    // phase 1 card is turned to its back and sent to garbagePos.
                    phase1_winEffect.SetActive(false);
                    for (int i = 0; i < displaySums.Length; i++)
                    {
                        displaySums[i].gameObject.SetActive(false);
                        resultEffects[i].SetActive(false);
                    }
                    for (int i = 0; i < phase1_chips.Length; i++)
                    {
                        PlayChipAni(phase1_chips[i], "ChipsTake");
                    }
                    SingletonTimerMan.GetInstance().DelayedCall(() => {
                        DoozyUI.UIManager.PlaySound("In_Play_CardDeal");
                    }, 0.4f);

                    for (int i = 0; i < phase1_cards.Length; i++)
                    {
                        phase1_cards[i].card.CloseCard(garbagePos, back, 0.22f, null);
                    }
                }
                else if (messageIndex == 119)
                {
                    // At 119, the center hand's chip and the blackjack chip 4 are taken while the
                    // box hides.
                    PlayChipAni(phase2_chips[(int)HAND_POS.CENTER], "ChipsTake");
                    PlayChipAni(phase2_chips[4], "ChipsTake");
                }

            }).OnComplete(() => {

                // 116 hands control to Stand, and OnClickStand continues from there.
                if (messageIndex == 116)
                {
                    SetChoiceButton(true);
                    gameCardArrows[(int)HAND_POS.CENTER].SetActive(true);
                    arrows[(int)BUTTON_POS.STAND_BUTTON].SetActive(true);
                    clickNextBG.SetActive(false);
                }
                else if (messageIndex == 117)
                {
                    // The phase is switched before 118 is shown, so OnClickBetCircle,
                    // OnClickDealBtn and OnClickHit already use the phase 2 data.
                    phase = PHASE.PHASE_2;
                    SetCardDeckPos(phase2_cards);
                    Invoke("ShowMessage", 1.0f);
                }
                else if (messageIndex == 120 || messageIndex == 122)
                {
                    clickNextBG.SetActive(false);

                    if (status_Stand.activeInHierarchy)
                    {
                        status_Stand.SetActive(false);
                    }

                    SetChoiceButton(true);

                    // SetChoiceButton shows all four choices; Hit is then made interactable and
                    // given the arrow. Step 121 does the same for Stand.
                    hit[0].GetComponent<Button>().interactable = true;
                    arrows[(int)BUTTON_POS.HIT_BUTTON].SetActive(true);
                }
                else if (messageIndex == 121)
                {
                    clickNextBG.SetActive(false);

                    if (status_Hit.activeInHierarchy)
                    {
                        status_Hit.SetActive(false);
                    }

                    SetChoiceButton(true);

                    stand[0].GetComponent<Button>().interactable = true;
                    arrows[(int)BUTTON_POS.STAND_BUTTON].SetActive(true);
                }
                else if (messageIndex == 123)
                {
                    if (status_Hit.activeInHierarchy)
                    {
                        status_Hit.SetActive(false);
                    }
                    // At 123 the dealer's hidden phase 2 card is opened, which leads to the push
                    // shown by Result_Phase2.
                    StartCoroutine(OpenDealerHiddenCard(0.2f, (int)HAND_POS.LEFT, phase2_cards));
                }
                else if (messageIndex == 124)
                {
                    // 124 is the last step. Every phase 2 card is sent to garbagePos, and only the
                    // last card's completion shows the closing popup, whose callback leaves the
                    // same way as the back button.
                    clickNextBG.SetActive(false);

                    PlayChipAni(phase2_chips[(int)HAND_POS.RIGHT], "End");
                    PlayChipAni(phase2_chips[(int)HAND_POS.LEFT], "End");
                    PlayChipAni(phase2_chips[4], "End");

                    phase2_Seat2_BJEffect.SetActive(false);
                    phase2_Seat3_Bust.SetActive(false);

                    //Clear num, effect
                    for (int i = 0; i < displaySums.Length; i++)
                    {
                        displaySums[i].gameObject.SetActive(false);
                        resultEffects[i].SetActive(false);
                    }

                    SingletonTimerMan.GetInstance().DelayedCall(() => {
                        DoozyUI.UIManager.PlaySound("In_Play_CardDeal");
                    }, 0.4f);

                    for (int i = 0; i < phase2_cards.Length - 1; i++)
                    {
                        phase2_cards[i].card.CloseCard(garbagePos, back, 0.22f, null);
                    }

                    phase2_cards[phase2_cards.Length - 1].card.CloseCard(garbagePos, back, 0.22f, () =>
                    {
                        DoozyUI.UIManager.ShowNotification("PopTutorial_PlayBJ", -1, false, string.Empty, string.Empty, () =>
                        {
                            OnClickBackButton();
                        });
                    });
                }
                else
                {
                    ShowMessage();
                }
            });
        }
        #endregion

        #region Choice
        /// <summary>
        /// Only 116 (the phase 1 center hand) and 121 (the phase 2 right hand) react; at any other
        /// index the choice buttons are just hidden.
        /// </summary>
        public void OnClickStand()
        {
            SetChoiceButton(false);

            if (messageIndex == 116)
            {
                displaySums[(int)HAND_POS.CENTER].ChangeColor(2);
                // Turning the effect off and then on sends it through activation again, even if it
                // was already active.
                resultEffects[(int)HAND_POS.CENTER].SetActive(false);
                resultEffects[(int)HAND_POS.CENTER].SetActive(true);
                StartCoroutine(OpenDealerHiddenCard(1.4f, (int)HAND_POS.CENTER, phase1_cards));

            }
            else if (messageIndex == 121)
            {
                displaySums[(int)HAND_POS.RIGHT].ChangeColor(2);
                resultEffects[(int)HAND_POS.RIGHT].SetActive(false);
                resultEffects[(int)HAND_POS.RIGHT].SetActive(true);
                gameCardArrows[(int)HAND_POS.RIGHT].SetActive(false);

                Invoke("ShowMessage", 1.5f);
            }
        }

        public void OnClickHit()
        {
            // Hit has no scripted step in phase 1, so the click is ignored there.
            if ((int)phase == 0) return;

            SetChoiceButton(false);
            CloseMessage();
            DealNextCard();
        }

        /// <summary>
        /// Uses hiddenCardIdx from the most recent DealCard run, so cards must be the array dealt
        /// in the current phase. Phase 1 shows a dealer total of 15 and continues to Result_Phase1;
        /// phase 2 shows 19 and calls Result_Phase2 1.5s later.
        /// </summary>
        IEnumerator OpenDealerHiddenCard(float delay, int hideArrowPos, DEAL_CARD_INFO[] cards)
        {
            yield return new WaitForSeconds(delay);
            gameCardArrows[hideArrowPos].SetActive(false);

            if (status_Stand.activeInHierarchy)
            {
                status_Stand.SetActive(false);
            }
            gameCardArrows[(int)HAND_POS.DEALER].SetActive(true);
            cards[hiddenCardIdx].card.OpenCard(cards[hiddenCardIdx].spr, () =>
            {
                displaySums[(int)HAND_POS.DEALER].gameObject.SetActive(true);
                if ((int)phase == 0)
                {
                    DoozyUI.UIManager.PlaySound("In_Count_15");
                    displaySums[(int)HAND_POS.DEALER].ChangeText("15");
                    StartCoroutine(Result_Phase1());
                }
                else
                {
                    DoozyUI.UIManager.PlaySound("In_Count_19");
                    displaySums[(int)HAND_POS.DEALER].ChangeText("19");
                    Invoke("Result_Phase2", 1.5f);
                }
            });
        }

        /// <summary>
        /// Deals the card after the last one dealt from phase2_cards. Its callback reacts only at
        /// 120, where the right hand shows its sum and the next message, and at 122, where the left
        /// hand busts.
        /// </summary>
        void DealNextCard()
        {
            string sum = phase2_cards[++lastdealCardIdx].sum;

            DealCard(phase2_cards[lastdealCardIdx].card, phase2_cards[lastdealCardIdx].targetDealPos, phase2_cards[lastdealCardIdx].spr, 0.22f, phase2_cards[lastdealCardIdx].delay, false, () => {

                if (messageIndex == 120)
                {
                    DoozyUI.UIManager.PlaySound("In_Count_19");
                    ShowSum((int)HAND_POS.RIGHT, sum);
                    ShowMessage();
                }
                else if (messageIndex == 122)
                {
                    displaySums[(int)HAND_POS.LEFT].gameObject.SetActive(false);
                    resultEffects[(int)HAND_POS.LEFT].SetActive(false);

                    DoozyUI.UIManager.PlaySound("In_Choice_PlayerBust");
                    phase2_Seat3_Bust.SetActive(true);
                    PlayChipAni(phase2_chips[(int)HAND_POS.LEFT], "Bust");

                }
            });
        }

        /// <summary>
        /// After 1.2s, deals the dealer's next phase 1 card and marks the dealer total as 17. After
        /// another 1.5s it plays the win, takes chip index RIGHT and shows message 117.
        /// </summary>
        IEnumerator Result_Phase1()
        {
            yield return new WaitForSeconds(1.2f);

            DealCard(phase1_cards[++lastdealCardIdx].card, phase1_cards[lastdealCardIdx].targetDealPos, phase1_cards[lastdealCardIdx].spr, 0.22f, phase1_cards[lastdealCardIdx].delay, false, () => {

                DoozyUI.UIManager.PlaySound("In_Count_17");
                displaySums[(int)HAND_POS.DEALER].ChangeText("17");
                displaySums[(int)HAND_POS.DEALER].ChangeColor(2);
                resultEffects[(int)HAND_POS.DEALER].SetActive(false);
                resultEffects[(int)HAND_POS.DEALER].SetActive(true);

                gameCardArrows[(int)HAND_POS.DEALER].SetActive(false);
            });

            yield return new WaitForSeconds(1.5f);

            DoozyUI.UIManager.PlaySound("In_Play_WWinAll");
            phase1_winEffect.SetActive(true);

            phase1_chips[(int)HAND_POS.RIGHT].SetActive(true);

            displaySums[(int)HAND_POS.CENTER].gameObject.SetActive(false);
            resultEffects[(int)HAND_POS.CENTER].SetActive(false);

            yield return new WaitForSeconds(0.5f);
            PlayChipAni(phase1_chips[(int)HAND_POS.RIGHT], "Take");
            ShowMessage();
        }

        /// <summary>
        /// Called by name through Invoke from OpenDealerHiddenCard; shows PUSH for the right hand.
        /// </summary>
        void Result_Phase2()
        {
            DoozyUI.UIManager.PlaySound("In_Play_WWinPart");

            gameCardArrows[(int)HAND_POS.DEALER].SetActive(false);

            displaySums[(int)HAND_POS.RIGHT].ChangeText("PUSH");
            resultEffects[(int)HAND_POS.RIGHT].SetActive(false);
            resultEffects[(int)HAND_POS.RIGHT].SetActive(true);

            PlayChipAni(phase2_chips[(int)HAND_POS.RIGHT], "Push");
        }

        /// <summary>
        /// The sum and its effect are turned on only if they are off, so an effect that is already
        /// running is not restarted before the text updates.
        /// </summary>
        void ShowSum(int pos, string num)
        {
            if (!displaySums[pos].gameObject.activeInHierarchy)
            {
                displaySums[pos].gameObject.SetActive(true);
            }

            if (!resultEffects[pos].activeInHierarchy)
            {
                resultEffects[pos].SetActive(true);
            }

            displaySums[pos].ChangeText(num);
        }
        #endregion

        /// <summary>
        /// Copies the deck's position, local rotation and local scale onto each card, so DealCard's
        /// tweens toward the slot, identity rotation and unit scale start from the deck.
        /// </summary>
        void SetCardDeckPos(DEAL_CARD_INFO[] dealCardInfos)
        {
            for (int i = 0; i < dealCardInfos.Length; i++)
            {
                dealCardInfos[i].card.transform.position = deckPos.position;
                dealCardInfos[i].card.transform.localRotation = deckPos.localRotation;
                dealCardInfos[i].card.transform.localScale = deckPos.localScale;
            }
        }

        /// <summary>
        /// Each array holds a pair: element 0 is shown when enable is true, element 1 when it is
        /// false.
        /// </summary>
        public void SetActiveDealNClearBtn(bool enable)
        {
            deal[0].SetActive(enable);
            deal[1].SetActive(!enable);
            clear[0].SetActive(enable);
            clear[1].SetActive(!enable);
        }

        /// <summary>
        /// Same pairing as SetActiveDealNClearBtn, applied to the four choice buttons.
        /// </summary>
        public void SetChoiceButton(bool enable)
        {
            stand[0].SetActive(enable);
            stand[1].SetActive(!enable);
            hit[0].SetActive(enable);
            hit[1].SetActive(!enable);
            doubleDown[0].SetActive(enable);
            doubleDown[1].SetActive(!enable);
            surrender[0].SetActive(enable);
            surrender[1].SetActive(!enable);
        }

        /// <summary>
        /// Enables the DOTweenAnimation on chip whose id matches. Each call expects such a
        /// component to exist, since Array.Find returns null when none matches.
        /// </summary>
        private void PlayChipAni(GameObject chip, string id)
        {
            var anis = chip.GetComponents<DOTweenAnimation>();
            System.Array.Find(anis, (DOTweenAnimation a) => { return a.id.Equals(id); }).enabled = true;
        }

        /// <summary>
        /// Strips every non-digit from the shown text, so "100,000" becomes 100000, then tweens
        /// over 0.1s to targetMoney and writes it back with thousands separators. If the shown text
        /// has no digits, the parse fails and nothing changes. targetMoney must be a whole number
        /// for Convert.ToInt64.
        /// </summary>
        public void ChangeMoney(string targetMoney)
        {
            long money = 0;
            long changeValue = System.Convert.ToInt64(targetMoney);

            if (long.TryParse(System.Text.RegularExpressions.Regex.Replace(playerMoney.text, @"\D", string.Empty), out money))
            {
                DOTween.To(() => money, x => money = x, changeValue, 0.1f)
                    .SetEase(Ease.InOutExpo)
                    .OnUpdate(() => playerMoney.text = money.ToString("#,##0"))
                    .OnComplete(() => playerMoney.text = money.ToString("#,##0"));
            }
        }
    }
}
