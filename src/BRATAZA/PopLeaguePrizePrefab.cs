/*
 * A league prize popup that is set up in Start from LeagueManager state. It turns on a
 * rank-specific title for ranks 1 to 5, writes the ordinal rank and the last prize, and adjusts
 * the arrow strip's end pieces for the edge grades. It marks the player's division slot with their
 * avatar and a grade-dependent frame, then shows the badge for the current grade. Every element is
 * reached by child name through transform.Find, so those names must exist in the prefab. The
 * buttons play a sound and open league info, log and close, or share a result post and close.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using QuickEngine.Common;
using DoozyUI;

namespace BRATAZA
{
    public class PopLeaguePrizePrefab : MonoBehaviour
    {
        /// <summary>
        /// Not serialized; Start fills it from the active division slot before the avatar is
        /// loaded.
        /// </summary>
        RawImage _profilePicture;

        #region UnityMethods
        void Start()
        {
            string last_league_rank = "Text_Last_League_Rank";
            // Ranks 1 to 5 each have their own child; any other rank keeps the default name, so
            // the generic Text_Last_League_Rank child is the one activated.
            switch (LeagueManager.Instance.LastLeague_ranking) {
                case 1:  last_league_rank = "[F]League_Rank_1st"; break;
                case 2:  last_league_rank = "[F]League_Rank_2nd"; break;
                case 3:  last_league_rank = "[F]League_Rank_3rd"; break;
                case 4:  last_league_rank = "[F]League_Rank_4th"; break;
                case 5:  last_league_rank = "[F]League_Rank_5th"; break;
            }
            // Display last rank
            GameObject rank = transform.Find("Text_Last/" + last_league_rank).gameObject;
            if (rank) {
                rank.SetActive(true);
            }
            Text rank2 = transform.Find("Text_Last/Text_Last_League_Rank").GetComponent<Text>();
            if (rank2) {
                rank2.text = Utility.ToOrdinal(LeagueManager.Instance.LastLeague_ranking);
            }

            // Display last reward
            Text last_reward = transform.Find("Pize/Text_Prize").GetComponent<Text>();
            if (last_reward) {
                // Last league's prize is divided by 100 before comma formatting, e.g. 250000 is
                // formatted as 2500.
                last_reward.text = Utility.ConvertCommaNumber(LeagueManager.Instance.LastLeague_prize / 100);
            }

            // home arrow
            if (LeagueManager.Instance.LeagueInfo.Grade.Equals(LeagueInfo.EGrade.ROOKIE)) {
                // Active arrow
                Transform arrow = transform.Find("Arrow/Arrow_L");
                if (arrow) {
                    arrow.gameObject.SetActive(false);
                }
                Transform arrowRookie = transform.Find("Arrow/Arrow_Rookie");
                if (arrowRookie) {
                    arrowRookie.gameObject.SetActive(true);
                }

                // Arrow index color
                var previous = transform.Find("Arrow/Text_Previous").GetComponentsInChildren<Text>();
                for (int i = 0; i < previous.Length; i++) {
                    previous[i].color = new Color(0.0f, 0.2235294f, 0.5254902f);
                }
            }
            else if (LeagueManager.Instance.LeagueInfo.Grade.Equals(LeagueInfo.EGrade.INFINITY)) {
                // Active arrow
                Transform arrow = transform.Find("Arrow/Arrow_R");
                if (arrow) {
                    arrow.gameObject.SetActive(false);
                }
                Transform arrowInfinity = transform.Find("Arrow/Arrow_Infinity");
                if (arrowInfinity) {
                    arrowInfinity.gameObject.SetActive(true);
                }

                // Arrow index color
                var next = transform.Find("Arrow/Text_Next").GetComponentsInChildren<Text>();
                for (int i = 0; i < next.Length; i++) {
                    next[i].color = new Color(0.03243944f, 0.2386101f, 0.2941176f);
                }
            }

            // Display mine
            string select_arrow = "Arrow/" + (int)LeagueManager.Instance.LeagueInfo.Division + "/On";
            GameObject on = transform.Find(select_arrow).gameObject;
            if (on) {
                on.SetActive(true);

                // profile
                _profilePicture = on.transform.Find("imgAvatar").GetComponent<RawImage>();
                if (_profilePicture) {
                    SetProfilePicture();
                }
                
                Transform imgAvatar = on.transform.Find("imgAvatar");
                // Remove unused
                var img = imgAvatar.GetComponentsInChildren<Image>(false);
                foreach (var i in img) {
                    i.gameObject.SetActive(false);
                }
                // Avatar frame
                switch (LeagueManager.Instance.LeagueInfo.Grade) {
                    case LeagueInfo.EGrade.STAR:
                        imgAvatar.Find("imgTopAvatarFrame_Siver").gameObject.SetActive(true);
                        break;
                    case LeagueInfo.EGrade.LEGEND:
                        imgAvatar.Find("imgTopAvatarFrame_Legend").gameObject.SetActive(true);
                        break;
                    case LeagueInfo.EGrade.INFINITY:
                        Transform wing = on.transform.Find("Wing");
                        if (wing) {
                            wing.gameObject.SetActive(true);
                        }
                        imgAvatar.Find("imgTopAvatarFrame_Infinity").gameObject.SetActive(true);
                        break;
                    default:
                        imgAvatar.Find("imgTopAvatarFrame_Yellow").gameObject.SetActive(true);
                        break;
                }
            }

            // Display Grade
            string text_grade = "Text_Rookie";
            switch (LeagueManager.Instance.LeagueInfo.Grade) {
                case LeagueInfo.EGrade.ROOKIE: text_grade = "Text_Rookie"; break;
                case LeagueInfo.EGrade.GAMBLER: text_grade = "Text_Gambler"; break;
                case LeagueInfo.EGrade.MASTER: text_grade = "Text_Master"; break;
                case LeagueInfo.EGrade.CHAMP: text_grade = "Text_Champ"; break;
                case LeagueInfo.EGrade.STAR: text_grade = "Text_Star"; break;
                case LeagueInfo.EGrade.LEGEND: text_grade = "Text_Legend"; break;
                case LeagueInfo.EGrade.INFINITY: text_grade = "Text_Infinity"; break;
            }
            // The badge child name is taken from the switch above, e.g. MASTER gives
            // "Badge/Text_Master".
            GameObject badge = transform.Find("Badge/" + text_grade).gameObject;
            if (badge) {
                badge.SetActive(true);
            }

            // button active
            transform.Find("Button_Share").gameObject.SetActive(false);
            // The share button starts hidden, so close is the only visible button.
            transform.Find("Button_Close").gameObject.SetActive(true);
		}

        void OnDestroy()
        {

        }

        void Close()
        {
            // Hide overlay
            HomeSceneController HS = GameObject.Find("HomeSceneController").GetComponent<HomeSceneController>();
            HS.HidePopup(gameObject);
        }
        #endregion


        #region CustomMethods
        void SetProfilePicture(string fbId = null)
        {
            if (fbId != null) { return; }
            // Uses the RawImage found in Start; this is called only when that lookup returned a
            // component.
            AvatarManager.Instance.GetProfilePicture(_profilePicture);
        }
        #endregion


        #region UIEvent
        public void OnInfoClicked()
        {
            UIManager.PlaySound("Lobby_Button");
            LeagueManager.Instance.ShowPopup_LeagueInfo();
        }

        public void OnCloseClicked()
        {
            AnalyticsManager.Instance.FirebaseLogEvent("rankingannounce_close");
            Close();
        }

        public void OnShareClicked()
        {
            // Share content
            string nickname = GameManager.Instance.GetName(GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name);
            string leagueName = LeagueManager.Instance.LeagueInfo._name;
            string rank = Utility.ToOrdinal(LeagueManager.Instance.LastLeague_ranking);


            // The title reads name, term 325, rank, term 326, league name, term 327, joined with
            // single spaces.
            string title = nickname + " " + L_T("325") + " " + rank + " " + L_T("326") + " " + leagueName + " " + L_T("327");
            string content = I2.Loc.LocalizationManager.GetTranslation("220");
            // The image name follows the lowercased league name, e.g. "Legend" gives
            // league/Share_League_Result_legend.jpg.
            string imageName = "league/Share_League_Result_" + leagueName.ToLower() + ".jpg";
            SharePost.Instance.Publish(EFeedType.FEED_LEAGUE_RESULT, title, content, imageName);
            AnalyticsManager.Instance.FirebaseLogEvent("rankingannounce_share");

            // Close
            Close();
        }
        #endregion

        /// <summary>
        /// Returns the translation of a term for the share title.
        /// </summary>
        string L_T(string Term)
        {
            return I2.Loc.LocalizationManager.GetTranslation(Term);
        }
    }
}
