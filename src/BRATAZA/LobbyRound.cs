/*
 * Drives the round join buttons of the tournament lobby for the selected city. SetRound runs on
 * city change and on lobby refresh. It chooses a single round 1 layout for Rio or a two-round
 * layout for other cities, and stores the channel code, join cost, level requirement and ticket
 * count that the click handlers later read. Round 1 joins are paid in chips and open the chip shop
 * when the balance is short. Round 2 joins spend a ticket or start a ticket purchase, which ends
 * in the collect popup through CompleteBuyEffect. Button glow effects turn on two seconds later
 * and are hidden whenever the component is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using I2.Loc;
using QuickEngine.Common;
using System.Collections;
using DoozyUI;

namespace BRATAZA
{
    public class LobbyRound : MonoBehaviour
    {
        public CanvasGroup _round1;
        public Button _round1Button;
        /// <summary>
        /// These animators are found under their buttons in Awake, so each button needs one in its
        /// hierarchy before Start toggles them.
        /// </summary>
        private Animator _round1ButtonJoinEffect;
        public GameObject _tutorialJoinEffect;

        public Text        _round1PrizeLabel;
        public Text        _round1ButtonLabel;

        public CanvasGroup _round1ForRound2;
        public CanvasGroup _round2ForRound2;
        public Button _round1ForRound2Button;
        public Button _round2ForRound2Button;

        private Animator _round1ForRound2ButtonJoinEffect;
        private Animator _round2ForRound2ButtonJoinEffect;

        public GameObject _round2ForRound2ButtonDollar;
        public GameObject _round2ForRound2ButtonTicket;

        public Text        _round1ForRound2PrizeLabel;
        public Text        _round2ForRound2PrizeLabel;

        public Text        _round1ForRound2ButtonPriceLabel;
        public Text        _round2ForRound2ButtonPriceLabel;

        /// <summary>
        /// Fixed prize captions, rebuilt by SetText at Start and on every language change.
        /// </summary>
        public Text _1stPrizeFreeEndtryToR2;
        public Text _1stPrizeGetPendant;
        public Text _1stPrizeGetPendantForRound2;

        public GameObject _saleBadge;
        public Text       _saleRate;

        /// <summary>
        /// Written by SetRound for the current city and read by the click handlers.
        /// </summary>
        private int                    openLevel;
        private int                    round1ChannelCode;
        private long                   round1JoinCoin;
        private int                    ticketCount;
        /// <summary>
        /// Remembers the last applied city, so a lobby refresh, which carries no index, can redraw
        /// the same city.
        /// </summary>
        private ETournamentLobbyIndex  lobbyIndex;

        private void Awake()
        {
            // Cached here, before Start, because Start, OnDisable and SetRound all toggle these
            // effects.
            _round1ButtonJoinEffect = _round1Button.GetComponentInChildren<Animator>();
            _round1ForRound2ButtonJoinEffect = _round1ForRound2Button.GetComponentInChildren<Animator>();
            _round2ForRound2ButtonJoinEffect = _round2ForRound2Button.GetComponentInChildren<Animator>();
        }

        private void Start()
        {
            LobbyManager.Instance.ChangedCityIndexEvent += SetRound;
            LobbyManager.Instance.LobbyRefreshEvent     += SetRound;
            LobbyManager.Instance.ChangeLanguageEvent   += SetText;
            ShopManager.Instance.CompleteBuyEvent       += CompleteBuyEffect;
            // The sale badge has to disappear when the sale promotion expires, even if the city
            // does not change.
            PromotionManager.Instance.TimeOver.AddListener(SetSaleBadgeForTimeover);

            // Effects start hidden; SetRound turns on the ones for usable buttons after a delay.
            _round1ButtonJoinEffect.gameObject.SetActive(false);
            _round1ForRound2ButtonJoinEffect.gameObject.SetActive(false);
            _round2ForRound2ButtonJoinEffect.gameObject.SetActive(false);
            SetText();
        }

        private void SetText()
        {
            // Each caption is a translated prefix plus a highlighted reward text; both pendant
            // captions use key 621 and the free-entry caption uses 76.
            _1stPrizeGetPendant.text = LocalizationManager.GetTranslation("312") + " " + LocalizationManager.GetTranslation("41") + ": <color=#48FEFEFF>" + LocalizationManager.GetTranslation("621") + "</color>";
            _1stPrizeFreeEndtryToR2.text = LocalizationManager.GetTranslation("312") + " " + LocalizationManager.GetTranslation("41") + ": <color=#48FEFEFF>" + LocalizationManager.GetTranslation("76") + "</color>";
            _1stPrizeGetPendantForRound2.text = LocalizationManager.GetTranslation("312") + " " + LocalizationManager.GetTranslation("41") + ": <color=#48FEFEFF>" + LocalizationManager.GetTranslation("621") + "</color>";
        }

        private void OnDestroy()
        {
            LobbyManager.Instance.ChangedCityIndexEvent -= SetRound;
            LobbyManager.Instance.LobbyRefreshEvent     -= SetRound;
            LobbyManager.Instance.ChangeLanguageEvent   -= SetText;
            ShopManager.Instance.CompleteBuyEvent       -= CompleteBuyEffect;
            PromotionManager.Instance.TimeOver.RemoveListener(SetSaleBadgeForTimeover);
        }

        /// <summary>
        /// Hiding the effects on disable means a reopened lobby shows them only after SetRound
        /// delays them again.
        /// </summary>
        private void OnDisable()
        {
            _round1ButtonJoinEffect.gameObject.SetActive(false);
            _round1ForRound2ButtonJoinEffect.gameObject.SetActive(false);
            _round2ForRound2ButtonJoinEffect.gameObject.SetActive(false);
        }

        /// <summary>
        /// Handler for the lobby refresh event; it reuses the stored lobbyIndex, which is the
        /// enum's default value until a city change has been applied.
        /// </summary>
        private void SetRound()
        {
            SetRound(lobbyIndex);
        }

        private void SetRound(ETournamentLobbyIndex idx)
        {
            // Dubai, Hawaii and no location have no round layout here, so the method returns
            // before lobbyIndex is overwritten and the previous city stays stored.
            if(LobbyManager.Instance.lobbyLocation == ELobbyLocation.DUBAI || LobbyManager.Instance.lobbyLocation == ELobbyLocation.HAWAII
                || ELobbyLocation.NONE == LobbyManager.Instance.lobbyLocation)
            {
                return;
            }

            lobbyIndex = idx;

            // Rio has only round 1, so the two-round panels are hidden, the single one is shown
            // and the tutorial effect is turned on.
            if (ETournamentLobbyIndex.RIO == idx)
            {
                DoozyUI.UIManager.HideUiElement("Round1ForRound2", "LobbyTournament");
                DoozyUI.UIManager.HideUiElement("Round2ForRound2", "LobbyTournament");
                DoozyUI.UIManager.HideUiElement("PrizeText1", "LobbyTournament");
                DoozyUI.UIManager.HideUiElement("PrizeText2", "LobbyTournament");

                DoozyUI.UIManager.ShowUiElement("Round1", "LobbyTournament");
                DoozyUI.UIManager.ShowUiElement("PrizeText", "LobbyTournament");
                StartCoroutine(DelayButtonEffectOn(_round1ButtonJoinEffect.gameObject));
                _tutorialJoinEffect.SetActive(true);

                // Rio needs no level and no ticket; round1JoinCoin is the value compared with
                // totalMoney on click, and the labels are fixed strings not derived from it.
                openLevel         = 0;
                round1ChannelCode = 1000;
                round1JoinCoin    = 10000000;
                ticketCount       = 0;

                _round1ButtonLabel.text = "100K";
                _round1PrizeLabel.text  = "220K";
            }
            else
            {
                // Every other city uses the two-round layout, so the Rio effects are turned off
                // and the paired panels shown before the city values are filled in.
                _round1ButtonJoinEffect.gameObject.SetActive(false);
                _tutorialJoinEffect.SetActive(false);

                DoozyUI.UIManager.HideUiElement("Round1", "LobbyTournament");
                DoozyUI.UIManager.HideUiElement("PrizeText", "LobbyTournament");

                DoozyUI.UIManager.ShowUiElement("Round1ForRound2", "LobbyTournament");
                DoozyUI.UIManager.ShowUiElement("Round2ForRound2", "LobbyTournament");
                DoozyUI.UIManager.ShowUiElement("PrizeText1", "LobbyTournament");
                DoozyUI.UIManager.ShowUiElement("PrizeText2", "LobbyTournament");

                // Each city sets its required level, its round 1 channel code (a multiple of 1000
                // that round 2 offsets by 2), its round 1 cost and the owned ticket count, plus
                // labels; the round 2 price and sale rate come from ShopManager as text.
                switch (idx)
                {
                    case ETournamentLobbyIndex.LASVEGAS:
                        openLevel         = 3;
                        round1ChannelCode = 2000;
                        round1JoinCoin    = 30000000;
                        ticketCount       = (int)InventoryManager.Instance.lasTicketCnt;

                        _round1ForRound2PrizeLabel.text = "300K";
                        _round2ForRound2PrizeLabel.text = "1.2M";
                        _round1ForRound2ButtonPriceLabel.text = "300K";
                        _round2ForRound2ButtonPriceLabel.text = ShopManager.Instance.GetTicketPrice(ETournamentLobbyIndex.LASVEGAS);

                        _saleRate.text = ShopManager.Instance.GetTicketSaleRate(ETournamentLobbyIndex.LASVEGAS);
                        break;
                    case ETournamentLobbyIndex.SYDNEY:
                        openLevel         = 7;
                        round1ChannelCode = 3000;
                        round1JoinCoin    = 100000000;
                        ticketCount       = (int)InventoryManager.Instance.sydTicketCnt;

                        _round1ForRound2PrizeLabel.text = "1M";
                        _round2ForRound2PrizeLabel.text = "4M";
                        _round1ForRound2ButtonPriceLabel.text = "1M";
                        _round2ForRound2ButtonPriceLabel.text = ShopManager.Instance.GetTicketPrice(ETournamentLobbyIndex.SYDNEY);

                        _saleRate.text = ShopManager.Instance.GetTicketSaleRate(ETournamentLobbyIndex.SYDNEY);
                        break;
                    case ETournamentLobbyIndex.MACAU:
                        openLevel         = 12;
                        round1ChannelCode = 4000;
                        round1JoinCoin    = 1000000000;
                        ticketCount       = (int)InventoryManager.Instance.macTicketCnt;

                        _round1ForRound2PrizeLabel.text = "10M";
                        _round2ForRound2PrizeLabel.text = "40M";
                        _round1ForRound2ButtonPriceLabel.text = "10M";
                        _round2ForRound2ButtonPriceLabel.text = ShopManager.Instance.GetTicketPrice(ETournamentLobbyIndex.MACAU);

                        _saleRate.text = ShopManager.Instance.GetTicketSaleRate(ETournamentLobbyIndex.MACAU);
                        break;
                    case ETournamentLobbyIndex.TOKYO:
                        openLevel         = 18;
                        round1ChannelCode = 5000;
                        round1JoinCoin    = 10000000000;
                        ticketCount       = (int)InventoryManager.Instance.tokTicketCnt;

                        _round1ForRound2PrizeLabel.text = "100M";
                        _round2ForRound2PrizeLabel.text = "400M";
                        _round1ForRound2ButtonPriceLabel.text = "100M";
                        _round2ForRound2ButtonPriceLabel.text = ShopManager.Instance.GetTicketPrice(ETournamentLobbyIndex.TOKYO);

                        _saleRate.text = ShopManager.Instance.GetTicketSaleRate(ETournamentLobbyIndex.TOKYO);
                        break;
                }

                // Round 2 is reset to usable each time, so the level check below is the only thing
                // that can disable it.
                _round2ForRound2Button.interactable = true;
                _round2ForRound2.interactable       = true;

                // The badge is hidden by default and can only be shown again on the no-ticket
                // path.
                _saleBadge.SetActive(false);

                // With a ticket in hand, round 1 is locked and round 2 shows the ticket icon
                // instead of a price; without one, round 1 is open and round 2 shows the dollar
                // price.
                if(0 < ticketCount)
                {
                    _round1ForRound2.interactable       = false;
                    _round1ForRound2Button.interactable = false;
                    _round2ForRound2ButtonDollar.SetActive(false);
                    _round2ForRound2ButtonTicket.SetActive(true);
                }
                else
                {
                    _round1ForRound2.interactable       = true;
                    _round1ForRound2Button.interactable = true;
                    _round2ForRound2ButtonDollar.SetActive(true);
                    _round2ForRound2ButtonTicket.SetActive(false);

                    // The badge needs an active sale promotion and a sale rate that is neither
                    // empty nor "0", e.g. "20" shows it and "0" keeps it hidden.
                    if (PromotionManager.Instance.IsActivated(PromotionInfo.EType.SALE)
                        && !string.IsNullOrEmpty(_saleRate.text) && _saleRate.text != "0")
                    {
                        _saleBadge.SetActive(true);
                    }
                }

                // Level gating runs last and overrides the ticket logic; e.g. in Macau (level 12),
                // a level 10 user gets all four controls disabled even with a ticket.
                if(QuickEngine.Common.Singleton<GameManager>.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.level < openLevel)
                {
                    _round1ForRound2.interactable = false;
                    _round2ForRound2.interactable = false;
                    _round1ForRound2Button.interactable = false;
                    _round2ForRound2Button.interactable = false;
                }

                // The effect follows the final interactable state, so only usable buttons glow,
                // and only after the two-second delay.
                if(null != _round1ForRound2ButtonJoinEffect)
                {
                    if(_round1ForRound2Button.interactable)
                    {
                        StartCoroutine(DelayButtonEffectOn(_round1ForRound2ButtonJoinEffect.gameObject));
                    }
                    else
                    {
                        _round1ForRound2ButtonJoinEffect.gameObject.SetActive(false);
                    }
                }

                if (null != _round2ForRound2ButtonJoinEffect)
                {
                    if (_round2ForRound2Button.interactable)
                    {
                        StartCoroutine(DelayButtonEffectOn(_round2ForRound2ButtonJoinEffect.gameObject));
                    }
                    else
                    {
                        _round2ForRound2ButtonJoinEffect.gameObject.SetActive(false);
                    }
                }
            }
        }

        public void OnClickRound1JoinButton()
        {
            // Without a home scene controller there is nowhere to send the join, so the click is
            // ignored before any logging.
            if (null == QuickEngine.Common.Singleton<GameManager>.Instance._homeSceneController)
                return;

            // The analytics event is chosen from the channel code, so it names the city last
            // applied by SetRound.
            switch (round1ChannelCode)
            {
                case 1000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_rio_1_join");
                    break;
                case 2000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_las_1_join");
                    break;
                case 3000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_syd_1_join");
                    break;
                case 4000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_mac_1_join");
                    break;
                case 5000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_tok_1_join");
                    break;
            }

            // Too few chips opens the chips tab of the shop instead of joining; e.g. Sydney needs
            // a totalMoney of at least 100000000.
            if (QuickEngine.Common.Singleton<GameManager>.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney < round1JoinCoin)
            {
                ShopManager.Instance.ShowPopup_Shop(EShopTabLocation.CHIPS);
            }
            else
            {
                // The join is refused with a network error notification when ping is above the
                // limit, the same threshold LobbyPing uses for its _wifi1 icon.
                if (NetworkManager.Instance._pingLimit < NetworkManager.Instance._ping)
                {
                    UIManager.ShowNotification("PopError_Network", -1, false, string.Empty, LocalizationManager.GetTranslation("478"), null);
                    return;
                }

                QuickEngine.Common.Singleton<GameManager>.Instance._homeSceneController.OnClickJoinRoundTourney(round1ChannelCode.ToString());
            }
        }

        public void OnClickRound2JoinButton()
        {
            // There is no 1000 case because Rio has no round 2.
            switch (round1ChannelCode)
            {
                case 2000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_las_2_join");
                    break;
                case 3000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_syd_2_join");
                    break;
                case 4000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_mac_2_join");
                    break;
                case 5000:
                    AnalyticsManager.Instance.FirebaseLogEvent("tournamentlobby_tok_2_join");
                    break;
            }

            // With a ticket the join goes ahead; without one the button starts a ticket purchase
            // instead.
            if (ticketCount > 0)
            {
                if (NetworkManager.Instance._ping > NetworkManager.Instance._pingLimit)
                {
                    UIManager.ShowNotification("PopError_Network", -1, false, string.Empty, LocalizationManager.GetTranslation("478"), null);
                    return;
                }

                int roundNum;
                // The round 2 channel is round 1's code plus 2, e.g. Las Vegas 2000 becomes
                // "2002".
                roundNum = round1ChannelCode + 2;

                // Unlike round 1, the controller is checked only here, after the logging and the
                // ping check.
                if (null != QuickEngine.Common.Singleton<GameManager>.Instance._homeSceneController)
                    QuickEngine.Common.Singleton<GameManager>.Instance._homeSceneController.OnClickJoinRoundTourney(roundNum.ToString());
            }
            else
            {
                // The collect type and purchase location are set before buying, so
                // CompleteBuyEffect can tell that this purchase came from the tournament lobby.
                LoadingManager.Instance.ShowLoading(QuickEngine.Network.LoadingInfo.EType.COLLECT);
                ShopManager.Instance.collectType = ECollectType.TICKET;
                ShopManager.Instance.purchaseLocation = EPurchaseLocation.TOURNAMENT_LOBBY;

                ShopManager.Instance.BuyProduct(ShopManager.Instance.GetTicketProductId(lobbyIndex), "ticket");

                // The recorded pay value is the shown price with every period removed, e.g.
                // "1.200" becomes "1200".
                ShopManager.Instance.CurrentProductPayValue = _round2ForRound2ButtonPriceLabel.text.Replace(".", string.Empty);
            }
        }

        private void CompleteBuyEffect()
        {
            // Purchases started from other screens are ignored, so only ticket buys from the
            // tournament lobby open the collect popup here.
            if (ShopManager.Instance.purchaseLocation != EPurchaseLocation.TOURNAMENT_LOBBY)
                return;

            ShopManager.Instance.ShowPopup_Collect(false);
        }

        /// <summary>
        /// Waits two seconds of scaled game time before activating the object; the coroutine is
        /// started on this component.
        /// </summary>
        private IEnumerator DelayButtonEffectOn(GameObject obj)
        {
            yield return new WaitForSeconds(2f);
            obj.SetActive(true);
        }
        #region Message Handler

        /// <summary>
        /// Only a time-out of the sale promotion hides the badge; other promotion types leave it as
        /// it is.
        /// </summary>
        private void SetSaleBadgeForTimeover(PromotionInfo.EType type)
        {
            if (PromotionInfo.EqualType(type, PromotionInfo.EType.SALE))
            {
                _saleBadge.SetActive(false);
            }
        }

        #endregion
    }
}
