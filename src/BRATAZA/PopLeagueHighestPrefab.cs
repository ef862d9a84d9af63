/*
 * A league popup that, on Start, loads the player's avatar, writes last league's ranking as an
 * ordinal and leaves only the close button visible. The info and close buttons play a sound and
 * open league info, or log an event and hide the popup through HomeSceneController. Share builds a
 * translated title from the player name, rank and current league name, picks an image by league
 * name, publishes the post, logs the event, then closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using QuickEngine.Common;
using DoozyUI;

namespace BRATAZA
{
    public class PopLeagueHighestPrefab : MonoBehaviour
    {
        public RawImage _profilePicture;

        #region UnityMethods
        void Start()
        {
            SetProfilePicture();

            // Display rank
            Text rank = transform.Find("Text_Last/Text_Last_League_Rank").GetComponent<Text>();
            if (rank)
            {
                // The ranking shown is the last league's, while the share path pairs it with the
                // current LeagueInfo name.
                rank.text = Utility.ToOrdinal(LeagueManager.Instance.LastLeague_ranking);
            }

            // button active
            transform.Find("Button_Share").gameObject.SetActive(false);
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

            // Fragments are joined with single spaces: name, term 325, rank, term 326, league
            // name, term 327.
            string title = nickname + " " + L_T("325") + " " + rank + " " + L_T("326") + " " + leagueName + " " + L_T("327");
            string content = I2.Loc.LocalizationManager.GetTranslation("220");
            // The image depends on the lowercased league name, e.g. a league named "Star" gives
            // league/Share_League_Result_star.jpg.
            string imageName = "league/Share_League_Result_" + leagueName.ToLower() + ".jpg";
            SharePost.Instance.Publish(EFeedType.FEED_LEAGUE_RESULT, title, content, imageName);
            AnalyticsManager.Instance.FirebaseLogEvent("rankingannounce_share");

            // Close
            Close();
        }
        #endregion

        /// <summary>
        /// Returns the translation of a term; used only for the share title fragments.
        /// </summary>
        string L_T(string Term)
        {
            return I2.Loc.LocalizationManager.GetTranslation(Term);
        }
    }
}
