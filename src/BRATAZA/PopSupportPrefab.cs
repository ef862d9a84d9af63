/*
 * Runs the support request form: Start prefills the email for Facebook logins and shows the
 * current UTC time, and the category toggles set _current. Submitting validates the input, then
 * posts a form to the support endpoint. The JSON reply is read into Response. Any network, HTTP or
 * errorCode failure goes through ShowError, while success shows a confirmation whose close
 * callback hides this popup via HomeSceneController.
 */
using System.Collections;
using I2.Loc;
using DG.Tweening;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopSupportPrefab : MonoBehaviour
    {
        /// <summary>
        /// JsonUtility fills only serializable classes with public fields; an errorCode of 0 is
        /// treated as success.
        /// </summary>
        [System.Serializable]
        public class Response
        {
            public int errorCode;
            public string errorMsg;
        }

        private enum ECategory
        {
            STORE,
            CONNECTIVITY,
            OTHER
        }

        /// <summary>
        /// Starts as STORE, the enum's default value, until OnCategoryChanged runs.
        /// </summary>
        private ECategory _current;

        [SerializeField]
        public Toggle _store;

        [SerializeField]
        public Toggle _connectivity;

        [SerializeField]
        public Toggle _other;

        [SerializeField]
        public InputField _email;

        [SerializeField]
        public Text _now;

        [SerializeField]
        public InputField _context;

        private void Start()
        {
            if (SocialManager.Instance.loginCode == ELoginCode.Facebook)
            {
                _email.text = GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.email;
            }

            System.DateTime utcTime = System.DateTime.UtcNow;
            // Uses full weekday and month names and a 24-hour time under the current culture,
            // followed by " - GMT".
            _now.text = utcTime.ToString("dddd, MMMM dd yyyy HH:mm") + " - GMT";
        }

        public void OnCategoryChanged()
        {
            // The first toggle found on wins, in the order store, connectivity; anything else
            // counts as other.
            if (_store.isOn)
                _current = ECategory.STORE;
            else if (_connectivity.isOn)
                _current = ECategory.CONNECTIVITY;
            else
                _current = ECategory.OTHER;
        }

        public void OnSubmitClicked()
        {
            // Loading is shown before validation, so every early return goes through ShowError,
            // which hides it again.
            LoadingManager.Instance.ShowLoading();
            string context = string.Copy(_context.text).Trim();

            // Only the trimmed context is checked for emptiness; the form later posts
            // _context.text as typed.
            if (string.IsNullOrEmpty(context) || string.IsNullOrEmpty(_email.text))
            {
                ShowError(LocalizationManager.GetTranslation("12"));
                return;
            }

            if (false == Utility.IsValidEmail(_email.text))
            {
                ShowError(LocalizationManager.GetTranslation("468"));
                return;
            }

            StartCoroutine(Submit());
        }

        private void ShowError( string message )
        {
            DoozyUI.UIManager.ShowNotification("PopError_OneBtn", -1, false, "support", message, null);
            LoadingManager.Instance.HideLoading();
        }

        private string GetCategoryName()
        {
            switch (_current)
            {
                case ECategory.CONNECTIVITY:
                    return "connectivity";

                case ECategory.STORE:
                    return "store";

                case ECategory.OTHER:
                default:
                    return "other";
            }
        }

        private IEnumerator Submit()
        {
            string url = "https://" + GameManager.Instance.CheckVersionPhp.serverIP + "/brataza/zenDesk/sendSupport_hpcn.php";
            GameManager gameManager = GameManager.Instance;
            WWWForm form = new WWWForm();
            form.AddField("category", GetCategoryName());
            form.AddField("email", _email.text);
            form.AddField("context", _context.text);			
            form.AddField("clientInfo", string.Empty);
            form.AddField("name", gameManager.GetGameUserMaster_Res.gameUserMaster.userId.name);
            form.AddField("fbid", gameManager.GetGameUserMaster_Res.gameUserMaster.userId.fbid);
            form.AddField("uid", gameManager.AuthMobilePhp.uid);
            form.AddField("odinAccessToken", gameManager.AuthMobilePhp.odinAccessToken);
            form.AddField("language", I2.Loc.LocalizationManager.CurrentLanguageCode);

            using (UnityWebRequest www = UnityWebRequest.Post(url, form))
            {
                www.timeout = 10;
                yield return www.SendWebRequest();

                if (www.isNetworkError || www.isHttpError)
                {
                    ShowError(www.error);
                    yield break;
                }

                Response response = JsonUtility.FromJson<Response>(www.downloadHandler.text);

                if (0 != response.errorCode)
                {
                    // Puts the code before the message, e.g. errorCode 3 with errorMsg "x" gives
                    // "3: x.".
                    ShowError(string.Format("{1}: {0}.", response.errorMsg, response.errorCode));
                    yield break;
                }

                // Joins three translated lines with newlines; the loading overlay is hidden only
                // after this notification is requested.
                string message = string.Format("{0}\n{1}\n{2}", LocalizationManager.GetTranslation("13"), LocalizationManager.GetTranslation("14"), LocalizationManager.GetTranslation("15"));
                DoozyUI.UIManager.ShowNotification("PopError_OneBtn", -1, true, "support", message, OnConfirmClosed);
                LoadingManager.Instance.HideLoading();
            }
        }

        private void OnConfirmClosed()
        {
            // GameObject.Find locates only an active object with exactly this name.
            var homeSceneController = GameObject.Find("HomeSceneController").GetComponent<HomeSceneController>();
            homeSceneController.HidePopup(this.gameObject);
        }
    }
}
