// The title scene's root: the loading bar that each login step advances, the Guest and Facebook buttons, and the title's popups.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;
using I2.Loc;

namespace BRATAZA
{
    /// <summary>
    /// GameManager finds this by GameObject.Find("TitleSceneController") and drives it: the buttons
    /// are enabled after the version check, and the loading bar moves one step per login reply.
    /// </summary>
    public class TitleSceneController : MonoBehaviour
    {
        /// <summary>
        /// Steps of a full login that call UpdateLoadingBar: checkVersion, joinMobile, authMobile,
        /// GLS connect, server list, ESS connect, session, auth, user master, assets, channels, UTC
        /// time and promotions.
        /// </summary>
        private const int LOADING_STEP_COUNT = 13;

        public Slider _loadingBar;
        public Text _loadingText;

        public Button _guestButton;
        public Button _faceBookButton;

        private int _loadingStep = 0;

        void Awake()
        {
            GameManager.Instance.LoadSceneController();
        }

        void Start()
        {
            SetTitle(false);
        }

        void OnDestroy()
        {
            if (null != QuickEngine.Common.Singleton<GameManager>.Instance)
            {
                QuickEngine.Common.Singleton<GameManager>.Instance._titleSceneController = null;
            }
        }

        /// <summary>
        /// Back to the first frame of the title: an empty bar, and the buttons locked until a
        /// version check enables them; a passed version check keeps its step on the bar.
        /// </summary>
        private void SetTitle(bool loginEnabled)
        {
            _loadingStep = loginEnabled ? 1 : 0;
            _loadingBar.value = (float)_loadingStep / LOADING_STEP_COUNT;
            _loadingText.text = (_loadingStep * 100 / LOADING_STEP_COUNT) + "%";

            _guestButton.interactable = loginEnabled;
            _faceBookButton.interactable = loginEnabled;
        }

        public void UpdateLoadingBar()
        {
            _loadingStep = Mathf.Min(_loadingStep + 1, LOADING_STEP_COUNT);
            _loadingBar.value = (float)_loadingStep / LOADING_STEP_COUNT;
            _loadingText.text = (_loadingStep * 100 / LOADING_STEP_COUNT) + "%";
        }

        public void OnClickGuestButton()
        {
            _guestButton.interactable = false;
            _faceBookButton.interactable = false;

            SocialManager.Instance.loginCode = ELoginCode.Guest;
            GameManager.Instance.GuestLogin();
        }

        public void OnClickFaceBookButton()
        {
            _guestButton.interactable = false;
            _faceBookButton.interactable = false;

            // The Facebook sign-in comes first; joinMobile then sends its token and id. A failed
            // sign-in is an error popup, after which the title opens its buttons again.
            GameManager.Instance.InitAuth((signedIn, message) =>
            {
                if (false == signedIn)
                {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, string.Empty, LocalizationManager.GetTranslation("158"), DelaySetTitle);
                    return;
                }

                SocialManager.Instance.loginCode = ELoginCode.Facebook;
                GameManager.Instance.FacebookLogin();
            });
        }

        /// <summary>
        /// Consent popup (PopPrivacyTitlePrefab); its OK button resumes the login with UpdateGDPR.
        /// </summary>
        public void ShowPopup_PrivacyTitle()
        {
            UIManager.ShowNotification("PopPrivacy_Title", -1f, false);
        }

        public void LoadScene_Home()
        {
            UIManager.SendGameEvent("LoadSceneAsync_Name_Home");
        }

        /// <summary>
        /// After a title error popup closes, the title is set back to its first frame once the
        /// popup has gone; the buttons open again when the version check has passed.
        /// </summary>
        public void DelaySetTitle()
        {
            StartCoroutine(SetTitleAfterDelay());
        }

        IEnumerator SetTitleAfterDelay()
        {
            yield return new WaitForSeconds(0.5f);
            SetTitle(GameManager.Instance.CompleteCheckVersion);
        }
    }
}
