/*
 * Fills a player profile popup from the profile response held by AvatarManager: stat labels, the
 * experience slider, pendant icons and counts, the league badge and grade, the avatar frame, and a
 * money counter animated with DOTween. Start subscribes to three AvatarManager events, loads the
 * profile picture, decides whether the profile is the signed-in user's own and whether the lobby
 * controller exists, then runs RefreshPopup; OnDestroy removes the same handlers. An avatar
 * purchase goes from ShowBuyAvatarPopup, which stores the id and opens the buy popup, to
 * OnClickBuyButton, which starts the purchase coroutine, to CompleteBuyAvatar, which hides loading
 * and rewrites the money label.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Telsavex.Quatano.Odin.UserManager;

namespace BRATAZA
{
    public class PopProfilePrefab : MonoBehaviour
    {
        public Slider _sliderProfileExp;

        public Text _lblProfileName;
        public Text _lblProfileLevel;
        public Text _lblProfileTotalMoney;
        public Text _lblTotalHandsWon;
        public Text _lblSpinGoWon;
        public Text _lblRTMWon;
        public Text _lblLeagueWon;
        public Text _lblTop100;
        public Text _lblLongestWinningStreak;
        public Text _lblPlayerBlackjack;
        public Text _lblDealerBlackjack;
        public Text _lblDoubleDownWon;
        public Text _lblSplitWon;
        public Text _lblMaxChips;

        public Text _lblPendant1000;
        public Text _lblPendant2000;
        public Text _lblPendant3000;
        public Text _lblPendant4000;
        public Text _lblPendant5000;

        /// <summary>
        /// Avatar id stored by ShowBuyAvatarPopup and passed to BuyAvatar when the buy button is
        /// clicked; null until that event has fired.
        /// </summary>
        private string _buyAvatar;

        public RawImage _buyAvatarPopupProfilePicture;
        public RawImage _profilePicture;

        public GameObject _infinityFrame;
        public GameObject _goldFrame;
        public GameObject _silverFrame;
        public GameObject _plusImage;

        public Button _avatarButton;

        /// <summary>
        /// SetPendantImages uses indices 0 to 5 and turns on only one of them, the highest pendant
        /// for which GameManager reports a count above zero.
        /// </summary>
        public Image[] _imgPendants;
        /// <summary>
        /// Used in pairs by SetPendantImages: for each pendant with a positive count, the even
        /// index is shown and the next odd index hidden, so at least ten entries are needed.
        /// </summary>
        public GameObject[] _bottomPendants;

        /// <summary>
        /// Indexed by ELeagueBadge values, with index 0 as the lock badge; _grades is indexed by
        /// the last digit of coinRank minus one.
        /// </summary>
        public GameObject[] _leagueBadges;
        public GameObject[] _grades;

        /// <summary>
        /// Both flags are set in Start before RefreshPopup and read by SetProfileFrame.
        /// </summary>
        private bool isMe = false;
        private bool isLobby = true;

        /// <summary>
        /// Each value's integer is the badge index that SetLeagueBadge takes from the tens digit of
        /// coinRank, for example 3 for MASTER, so the order of the values matters.
        /// </summary>
        private enum ELeagueBadge
        {
            LOCK = 0,
            ROOKIE,
            GAMBLER,
            MASTER,
            CHAMP,
            STAR,
            LEGEND
        }



        // Use this for initialization
        void Start()
        {
            // The same three handlers are removed in OnDestroy so the manager keeps no references
            // to a destroyed popup.
            AvatarManager.Instance.BuyAvatarEvent += ShowBuyAvatarPopup;
            AvatarManager.Instance.AvatarRefreshEvent += AvatarRefresh;
            AvatarManager.Instance.CompleteBuyAvatarEvent += CompleteBuyAvatar;

            AvatarManager.Instance.GetProfilePicture(
                _profilePicture,
                AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.basicGameInfo.userId.fbid,
                AvatarManager.Instance.GetUserProfileInfo_Res.targetUserKey.uid
            );

            // True when the viewed profile's uid equals the authenticated uid; SetProfileFrame
            // uses it so that only your own profile offers avatar changes.
            isMe = AvatarManager.Instance.GetUserProfileInfo_Res.targetUserKey.uid == GameManager.Instance.Auth_Res.uid;
            // The lobby is detected by GameManager holding a home scene controller; outside it,
            // avatar editing is turned off whatever isMe says.
            isLobby = null != GameManager.Instance._homeSceneController;
            RefreshPopup();
        }

        void OnDestroy()
        {
            AvatarManager.Instance.BuyAvatarEvent -= ShowBuyAvatarPopup;
            AvatarManager.Instance.AvatarRefreshEvent -= AvatarRefresh;
            AvatarManager.Instance.CompleteBuyAvatarEvent -= CompleteBuyAvatar;
        }

        private void RefreshPopup()
        {
            // BindModelData writes the five pendant count labels first, and SetPendantImages may
            // then overwrite them with the raw count, so this order decides which text stays.
            BindModelData();
            SetPendantImages();
            SetLeagueBadge();
            SetProfileFrame();
            TweenMoney(_lblProfileTotalMoney);
        }

        /// <summary>
        /// Animates the label from 0 to the total money over one second with an ease-in curve,
        /// showing the value divided by 100 on each update and the exact final value on completion.
        /// </summary>
        public void TweenMoney(Text text)
        {
            long realMoney = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.totalMoney;
            // During a round tournament, the buy-in of the channel whose tables were entered is
            // subtracted from the shown total.
            if (GlobalInfo.GetInstance().gs_bRoundTournament)
            {
                long buyIn = ChannelListManager.Instance.GetChannelBuyInMoney(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables);
                realMoney -= buyIn;
            }

            // The division by 100 is integer division, so a total of 12,345 is shown as 123.
            long money = 0;
            DOTween.To(() => money, x => money = x, realMoney, 1).SetEase(Ease.InQuad).OnUpdate(() => text.text = Utility.CoinExpress(money / 100)).
                OnComplete(() => text.text = Utility.CoinExpress(realMoney / 100));
        }

        private void BindModelData()
        {
            // Only the first entry of the info list is read, and every counter below comes from
            // it.
            GameUserInfoEx gameUserInfoEx = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.gameUserInfoExList.FirstOrDefault();
            _lblProfileName.text = GameManager.Instance.GetName(AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.basicGameInfo.userId.name);
            _lblProfileLevel.text = "LV." + AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.level;

            // maxValue and minValue are set before value so the slider clamps exp into the current
            // level's range and not into a previous one.
            _sliderProfileExp.maxValue = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.maxLevelExp;
            _sliderProfileExp.minValue = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.minLevelExp;
            _sliderProfileExp.value = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.exp;

            // The "#,##0" format groups thousands with the current culture's separator and always
            // prints at least one digit, so 1234567 becomes 1,234,567 in an English culture.
            _lblTotalHandsWon.text = gameUserInfoEx.winCount.ToString("#,##0");

            _lblRTMWon.text = gameUserInfoEx.roundTMWinCount.ToString("#,##0");
            _lblLeagueWon.text = gameUserInfoEx.LeagueWon.ToString("#,##0");
            _lblTop100.text = gameUserInfoEx.Top100Cnt1000.ToString("#,##0");
            _lblLongestWinningStreak.text = gameUserInfoEx.maxWinStreak.ToString("#,##0");
            _lblPlayerBlackjack.text = gameUserInfoEx.numberOfMade.ToString("#,##0");
            _lblDealerBlackjack.text = gameUserInfoEx.DealerBlackjack.ToString("#,##0");
            _lblDoubleDownWon.text = gameUserInfoEx.doubleDownWinCount.ToString("#,##0");
            _lblSplitWon.text = gameUserInfoEx.splitWinCount.ToString("#,##0");
            _lblMaxChips.text = GameManager.Instance.ConvertResource(AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserAssetInfo.maxTotalMoney);

            // Four tournament win counters are added together and shown as a single total.
            _lblSpinGoWon.text = Utility.ConvertCommaNumber(gameUserInfoEx.RTMWinCnt100000 + gameUserInfoEx.RTMWinCnt200000 + gameUserInfoEx.RTMWinCnt300000 + gameUserInfoEx.RTMWinCnt400000);
            // Each pendant label gets its counter formatted with a limit of 99; SetPendantImages
            // may replace these texts afterwards.
            _lblPendant1000.text = Utility.ConvertOverflowExpress(gameUserInfoEx.RTMWinCnt1000, 99);
            _lblPendant2000.text = Utility.ConvertOverflowExpress(gameUserInfoEx.RTMWinCnt2000, 99);
            _lblPendant3000.text = Utility.ConvertOverflowExpress(gameUserInfoEx.RTMWinCnt3000, 99);
            _lblPendant4000.text = Utility.ConvertOverflowExpress(gameUserInfoEx.RTMWinCnt4000, 99);
            _lblPendant5000.text = Utility.ConvertOverflowExpress(gameUserInfoEx.RTMWinCnt5000, 99);
        }

        private void SetProfileFrame()
        {
            // At most one frame is active, because a single frame type is compared with three
            // different values; other frame types show no frame.
            _infinityFrame.SetActive((EFrameType.INFINITY == AvatarManager.Instance.GetFrameType()));
            _goldFrame.SetActive((EFrameType.LEGEND == AvatarManager.Instance.GetFrameType()));
            _silverFrame.SetActive((EFrameType.STAR == AvatarManager.Instance.GetFrameType()));

            _plusImage.SetActive(isMe);
            _avatarButton.interactable = isMe;

            // Outside the lobby this overrides whatever isMe enabled above.
            if (!isLobby)
            {
                _plusImage.SetActive(false);
                _avatarButton.interactable = false;
            }
        }

        private void SetPendantImages()
        {
            // Checks from TOKYO down to RIO and shows only the first image whose pendant count is
            // above zero, falling back to index 0; with TOKYO at 0 and MACAU at 2, index 4 is
            // shown.
            if (GameManager.Instance.GetPendantCount(EPendantIndex.TOKYO) > 0)
            {
                _imgPendants[5].gameObject.SetActive(true);
            }
            else if (GameManager.Instance.GetPendantCount(EPendantIndex.MACAU) > 0)
            {
                _imgPendants[4].gameObject.SetActive(true);
            }
            else if (GameManager.Instance.GetPendantCount(EPendantIndex.SYDNEY) > 0)
            {
                _imgPendants[3].gameObject.SetActive(true);
            }
            else if (GameManager.Instance.GetPendantCount(EPendantIndex.LASVEGAS) > 0)
            {
                _imgPendants[2].gameObject.SetActive(true);
            }
            else if (GameManager.Instance.GetPendantCount(EPendantIndex.RIO) > 0)
            {
                _imgPendants[1].gameObject.SetActive(true);
            }
            else
            {
                _imgPendants[0].gameObject.SetActive(true);
            }

            // Each block below is independent: for SYDNEY with a count of 3, index 4 is shown,
            // index 5 hidden and _lblPendant3000 set to "3". Objects for pendants with a count of
            // zero are left as they were.
            int cnt = GameManager.Instance.GetPendantCount(EPendantIndex.TOKYO);
            if (cnt > 0)
            {
                _bottomPendants[8].SetActive(true);
                _lblPendant5000.text = cnt.ToString();
                _bottomPendants[9].SetActive(false);
            }

            cnt = GameManager.Instance.GetPendantCount(EPendantIndex.MACAU);
            if (cnt > 0)
            {
                _bottomPendants[6].SetActive(true);
                _lblPendant4000.text = cnt.ToString();
                _bottomPendants[7].SetActive(false);
            }

            cnt = GameManager.Instance.GetPendantCount(EPendantIndex.SYDNEY);
            if (cnt > 0)
            {
                _bottomPendants[4].SetActive(true);
                _lblPendant3000.text = cnt.ToString();
                _bottomPendants[5].SetActive(false);
            }

            cnt = GameManager.Instance.GetPendantCount(EPendantIndex.LASVEGAS);
            if (cnt > 0)
            {
                _bottomPendants[2].SetActive(true);
                _lblPendant2000.text = cnt.ToString();
                _bottomPendants[3].SetActive(false);
            }

            cnt = GameManager.Instance.GetPendantCount(EPendantIndex.RIO);
            if (cnt > 0)
            {
                _bottomPendants[0].SetActive(true);
                _lblPendant1000.text = cnt.ToString();
                _bottomPendants[1].SetActive(false);
            }
        }

        private void SetLeagueBadge()
        {
            // 모두 리셋
            foreach (var badge in _leagueBadges)
            { badge.SetActive(false); }
            // Grades are also reset, so the locked case below shows no grade.
            foreach (var badge in _grades)
            { badge.SetActive(false); }

            //	리그가 설정되지 않았으면 종료
            if (AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.coinRank == 0)
            {
                // A coinRank of 0 shows only the lock badge.
                _leagueBadges[(int)ELeagueBadge.LOCK].SetActive(true);
                return;
            }

            //  리그 뱃지
            int nBadgeIndex = 0;
            // The tens digit picks the badge and the units digit the grade: coinRank 34 gives
            // badge 3 (MASTER) and grade index 3, which is 4 minus 1.
            nBadgeIndex = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.coinRank / 10;
            // Index 0 is skipped here because it is the lock badge; a rank whose tens digit is
            // past the array end shows no badge.
            if (1 <= nBadgeIndex && _leagueBadges.Length > nBadgeIndex)
                _leagueBadges[nBadgeIndex].SetActive(true);
            //  리그 등급
            int nGradeIndex = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.coinRank % 10 - 1;
            // A units digit of 0 gives -1, so no grade is shown.
            if (0 <= nGradeIndex && _grades.Length > nGradeIndex)
                _grades[nGradeIndex].SetActive(true);
        }


        /// <summary>
        /// Handler for BuyAvatarEvent: it previews the avatar texture in the buy popup before
        /// opening it.
        /// </summary>
        public void ShowBuyAvatarPopup(string avatarId)
        {
            _buyAvatar = avatarId;
            _buyAvatarPopupProfilePicture.texture = AvatarManager.Instance.GetAvatarTexture(avatarId);

            //팝업 열기
            DoozyUI.UIManager.ShowUiElement("BuyAvatarPopup", "PopProfile");
        }


        private void AvatarRefresh(string avatarId)
        {
            // An empty id reloads the picture through GetProfilePicture with only the image; any
            // other id shows that avatar's texture directly.
            if (string.IsNullOrEmpty(avatarId))
            {
                AvatarManager.Instance.GetProfilePicture(_profilePicture);
            }
            else
            {
                _profilePicture.texture = AvatarManager.Instance.GetAvatarTexture(avatarId);
            }
        }


        private void CompleteBuyAvatar()
        {
            LoadingManager.Instance.HideLoading();
            // Reads the refreshed asset response from GameManager, not the profile response, and
            // shows it divided by 100 without animation.
            _lblProfileTotalMoney.text = Utility.CoinExpress(GameManager.Instance.GetGameUserAssetInfo_Res.gameUserAssetInfo.totalMoney / 100);
        }

      

        public void OnClickBuyButton()
        {
            // The loading shown here is hidden again in CompleteBuyAvatar.
            LoadingManager.Instance.ShowLoading(0);
            ShopManager.Instance.collectType = ECollectType.NONE;
            // Uses the id stored by the last ShowBuyAvatarPopup call.
            StartCoroutine(AvatarManager.Instance.BuyAvatar(_buyAvatar));
        }

        public void OnClickLeagueBtn()
        {
            LeagueManager.Instance.ShowPopup_LeagueInfo();
        }

        
    }
}
