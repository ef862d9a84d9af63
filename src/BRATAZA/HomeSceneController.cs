// The home (lobby) scene's root: the money and level display, the league bar, the lobby's popups and the table join.
using System;
using System.Collections;
using DG.Tweening;
using DoozyUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace BRATAZA
{
    /// <summary>
    /// GameManager and the lobby popups find this by GameObject.Find("HomeSceneController"). Popups
    /// are DoozyUI notifications, closed through HidePopup.
    /// </summary>
    public class HomeSceneController : MonoBehaviour
    {
        public Text _moneyLabel;
        public Text _levelLabel;
        public CanvasGroup _moneyBackCanvas;
        public UIE_LeagueBar _leagueBar;

        /// <summary>
        /// true when the privacy popup was shown, false when the policy page can open instead.
        /// </summary>
        public event Action<bool> CheckGDPREvent;

        public event Action InventoryCloseEvent;

        /// <summary>
        /// The money shown in the lobby, which a tween may run ahead of or behind the asset info.
        /// </summary>
        private long _money = 0;

        void Awake()
        {
            GameManager.Instance.LoadSceneController();
            // The lobby's ad panel reads the ad info when it starts.
            NetworkManager.Instance.GetAdInfo();
            if (ELoginCode.Facebook == SocialManager.Instance.loginCode)
            {
                NetworkManager.Instance.GetFanPageLikeInfo();
            }
        }

        /// <summary>
        /// The first visit keeps the current assets as the base for the next game's result; a
        /// return from a game asks for the assets the game left and then runs the result process
        /// (league, unlocks, missions, level-up). Each visit asks for the missions.
        /// </summary>
        void Start()
        {
            SetLevel();
            SetMoney(GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney);
            MissionManager.Instance.GetMission();

            if (null == GameManager.Instance.prevGameUserAssetInfo_Res)
            {
                GameManager.Instance.prevGameUserAssetInfo_Res = GameManager.Instance.GetGameUserAssetInfo_Res;
                StartCoroutine(AfterLeaderBoard(GameManager.Instance.ShowLeagueStatus));
            }
            else
            {
                StartCoroutine(GameResultAfterAssetInfo());
            }
        }

        private IEnumerator GameResultAfterAssetInfo()
        {
            yield return AskAndWait(() => GameManager.Instance.GetGameUserAssetInfo(0), () => GameManager.Instance.GetGameUserAssetInfo_Res);
            yield return AfterLeaderBoard(GameManager.Instance.GameResultProcess);
        }

        /// <summary>
        /// The league shows the player's ranking and prizes from the leaderboard: asked for, and
        /// shown once it answers.
        /// </summary>
        private IEnumerator AfterLeaderBoard(Action showLeague)
        {
            yield return AskAndWait(Top100Manager.Instance.GetLeaderBoardRankingInfo, () => Top100Manager.Instance.GetLeaderBoardRankingInfo_Res);
            showLeague();
        }

        /// <summary>
        /// Asks, and waits until the kept answer is a new one, or 10 seconds.
        /// </summary>
        private IEnumerator AskAndWait(Action ask, Func<object> answer)
        {
            var before = answer();
            ask();
            float start = Time.realtimeSinceStartup;
            yield return new WaitUntil(() => before != answer() || Time.realtimeSinceStartup - start > 10f);
        }

        void OnDestroy()
        {
            if (null != QuickEngine.Common.Singleton<GameManager>.Instance)
            {
                QuickEngine.Common.Singleton<GameManager>.Instance._homeSceneController = null;
            }
        }

        #region Money / Level

        private void SetMoney(long money)
        {
            _money = money;
            _moneyLabel.text = Utility.CoinExpress(_money / 100);
        }

        public void SetLevel()
        {
            _levelLabel.text = "LV." + GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.level;
            SetMoney(GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney);
        }

        public void TweenPlusMoney(long plusMoney, float duration)
        {
            long target = _money + plusMoney;
            DOTween.To(() => _money, x => _money = x, target, duration)
                .OnUpdate(() => _moneyLabel.text = Utility.CoinExpress(_money / 100))
                .OnComplete(() => SetMoney(target));
        }

        public void DoMoneyBackCanvasFadeIn()
        {
            _moneyBackCanvas.alpha = 0f;
            DOTween.To(() => _moneyBackCanvas.alpha, x => _moneyBackCanvas.alpha = x, 1f, 0.5f);
        }

        /// <summary>
        /// The wheel's tween only moved the label; the collected amount is in the asset info now.
        /// </summary>
        public void DailyWheelClose()
        {
            SetMoney(GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney);
        }

        #endregion

        #region League

        public void ExpandLeagueBar(UIE_LeagueBar.EMode mode)
        {
            _leagueBar.Mode = mode;
            _leagueBar.Expand(true);
        }

        public void RefreshLeagueBar(UIE_LeagueBar.EMode mode)
        {
            _leagueBar.Mode = mode;
        }

        #endregion

        #region Table

        public void OnClickJoinRoundTourney(string channelCode)
        {
            GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode = Convert.ToUInt32(channelCode);
            NetworkManager.Instance.StartJoinTable(false);
        }

        #endregion

        #region GDPR

        public void CheckGDPR(bool isPopup)
        {
            if (null != CheckGDPREvent)
            {
                CheckGDPREvent(isPopup);
            }
        }

        #endregion

        #region Popup

        public void ShowPopup_MissionComplete(string missionType)
        {
            UIManager.ShowNotification("PopMissionComplete", -1f, true, missionType, string.Empty, (UnityAction)null);
        }

        public void ShowPopup_LevelUp()
        {
            UIManager.ShowNotification("PopLvUp", -1f, true);
        }

        public void ShowPopup_MegaWheelPrize()
        {
            UIManager.ShowNotification("PopMegaPrize", -1f, true);
        }

        public void ShowPopup_Support()
        {
            UIManager.ShowNotification("PopSupport", -1f, true);
        }

        public void ShowPopup_LeagueFirst()
        {
            UIManager.ShowNotification("PopLeague_First", -1f, true);
        }

        public void ShowPopup_LeagueChanged()
        {
            UIManager.ShowNotification("PopLeague_Changed", -1f, true);
        }

        public void ShowPopup_LeaguePrize()
        {
            UIManager.ShowNotification("PopLeague_Prize", -1f, true);
        }

        public void ShowPopup_LeagueHighest()
        {
            UIManager.ShowNotification("PopLeague_Highest", -1f, true);
        }

        public void ShowPopup_LeagueRemained()
        {
            UIManager.ShowNotification("PopLeague_Remained", -1f, true);
        }

        public void ShowPopup_LeaguePromoted()
        {
            UIManager.ShowNotification("PopLeague_Promoted", -1f, true);
        }

        public void ShowPopup_LeagueDemoted()
        {
            UIManager.ShowNotification("PopLeague_Demoted", -1f, true);
        }

        /// <summary>
        /// Closes the notification that holds obj.
        /// </summary>
        public void HidePopup(GameObject obj)
        {
            UINotification _notificationComponent = obj.GetComponentInParent<UINotification>();

            if (null != _notificationComponent)
            {
                _notificationComponent.HideNotification(true);
            }
        }

        #endregion
    }
}
