/*
 * A league popup that, on Start, loads the player's avatar, puts the player's display name in
 * front of the greeting text, shows the prize pool and leaves only the close button visible. The
 * info button plays a sound and opens the league info popup. The close and share buttons log an
 * analytics event and hide the popup through the scene's HomeSceneController; share also publishes
 * a feed post first. A second component fills its own Text template with six translated terms.
 */
using UnityEngine;
using UnityEngine.UI;
using QuickEngine.Common;
using DoozyUI;
using I2.Loc;

namespace BRATAZA
{
	/// <summary>
	/// The joyful popup after passing league match for the first time
	/// </summary>
	public class PopLeagueFirstPrefab : MonoBehaviour
	{
		public RawImage  _profilePicture;
				
		#region UnityMethods
		void Start()
		{
            SetProfilePicture();

			// Display name
			var nickname = GameManager.Instance.GetName(GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name);
			Text txt_name = transform.Find("Text_Name").GetComponent<Text>();
			if (txt_name) {
				// The label's existing text is kept as the tail, so a label reading "welcome"
				// becomes "<name>, welcome".
				txt_name.text = nickname + ", " + txt_name.text;
			}

			// Display prize
			Text txt_prize = transform.Find("Pize/Text_Prize").GetComponent<Text>();
            if (txt_prize) {
                // The value passed for formatting is a hundredth of the pool, e.g. a pool of
                // 150000 is formatted as 1500.
                txt_prize.text = Utility.ConvertCommaNumber(LeagueManager.Instance.LeagueInfo._prizePool / 100);
            }

            // button active
            transform.Find("Button_Share").gameObject.SetActive(false);
            // The share button starts hidden, so close is the only visible button; OnShareClicked
            // can still be called if something else turns the button on.
            transform.Find("Button_Close").gameObject.SetActive(true);
		}

		void OnDestroy()
		{

		}

        void Close() {
			// Hide overlay
			HomeSceneController HS = GameObject.Find("HomeSceneController").GetComponent<HomeSceneController>();
			// A GameObject named "HomeSceneController" must exist in the scene; otherwise the
			// GetComponent call on the null result throws before the popup is hidden.
			HS.HidePopup(gameObject);
		}
		#endregion


		#region CustomMethods
        void SetProfilePicture(string fbId = null)
        {
            // A non-null id returns without loading anything; Start passes none, so the avatar is
            // always requested.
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
            string nickname = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.userId.name;
            // The title uses the raw user name, while Start passes the same name through GetName
            // first.
            string title = nickname + " " + LocalizationManager.GetTranslation("324");
            string content = LocalizationManager.GetTranslation("202");
            string imageName = "league/Share_League_participated.jpg";
            SharePost.Instance.Publish(EFeedType.FEED_LEAGUE_NEW_JOIN, title, content, imageName);
            AnalyticsManager.Instance.FirebaseLogEvent("rankingannounce_share");

			// Close
			Close();
		}
		#endregion
	}
}

#region Etc
/// <summary>
/// Its Text is expected to hold a format template with placeholders {0} to {5}.
/// </summary>
public class PopLeagueInfoPrizeText : MonoBehaviour
{
	Text prizeText;

	void Awake()
    {
		// Cached in Awake so it is ready when Start runs.
		prizeText = GetComponent<Text>();

	}

	void Start()
    {
        // The six terms fill {0}..{5} in order; a template using an index above {5} makes
        // string.Format throw a FormatException.
        prizeText.text = string.Format(prizeText.text, LocalizationManager.GetTranslation("312"), LocalizationManager.GetTranslation("332"),
			LocalizationManager.GetTranslation("333"), LocalizationManager.GetTranslation("754"),
			LocalizationManager.GetTranslation("820"), LocalizationManager.GetTranslation("821"));
	}
}
#endregion
