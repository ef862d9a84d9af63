/*
 * Lets a user review privacy consent from the lobby. The optional toggle starts from the
 * notification message, and turning the required toggle off swaps the OK button for a withdraw
 * button. OK saves both choices through DelayUpdateGDPR. Withdraw opens a confirmation, which then
 * disconnects with a WITHDRAW reason, starts the GDPR withdrawal and logs an analytics event.
 */
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopPrivacyLobbyPrefab : MonoBehaviour
	{
        private const string REQUIRED_DETAILS_LINK = "https://privacy.example/Privacy-Policy.html";
        private const string OPTIONAL_DETAILS_LINK = "https://privacy.example/Privacy-Policy.html#tip9";

        public Toggle 	_required;
        public Toggle 	_optional;

        public Button    _okButton;
        public Button    _withdrawButton;

        public GameObject _withdrawNotice;
        public Button    _withdrawOKButton;
        public Button    _withdrawCancelButton;

        private DoozyUI.UINotification noti;

		// Use this for initialization
		void Start ()
		{   
            noti = GetComponentInParent<DoozyUI.UINotification>();
            if (null != noti)
            {
                // Any message other than "1" leaves the optional toggle off.
                _optional.isOn = "1" == noti.data.message ? true : false;
            }

            // 일단 처음엔..
            _okButton.gameObject.SetActive(true);
            // At start the OK button shows and the withdraw button stays hidden, whatever the
            // required toggle's state.
            _withdrawButton.gameObject.SetActive(false);
		}

		public void OnValueChangedForRequired()
		{
			if(_required.isOn == true)
			{
                // 필수 동의 했다면?
                _okButton.gameObject.SetActive(true);
                _withdrawButton.gameObject.SetActive(false);
            }
            else
            {
                // 필수 동의 안했다면!
                _okButton.gameObject.SetActive(false);
                _withdrawButton.gameObject.SetActive(true);
            }
		}

        public void OnClickOkButton()
		{
            // The last argument is false here, while the title-screen popup passes true.
            GameManager.Instance.DelayUpdateGDPR(_required.isOn, _optional.isOn, false);

            if (null != noti)
            {
                noti.HideNotification(true);
            }
        }

        public void OnClickWithdrawButton()
		{
            _withdrawNotice.SetActive(true);
        }

        public void OnClickWithdrawOkButton()
		{
            // The reason is stored before Disconnect is called, so it is already in place when the
            // connection drops.
            NetworkManager.Instance.ReasonForDisconnect = EReasonForDisconnect.WITHDRAW;
            NetworkManager.Instance.ESSClient.Disconnect("withdraw");
            LoadingManager.Instance.ShowLoading();
            // Disabled so the withdrawal cannot be confirmed twice.
            _withdrawOKButton.interactable = false;

            GameManager.Instance.DelayWithdrawGDPR();

            AnalyticsManager.Instance.SendEvent("YOUR_WITHDRAWAL_EVENT_TOKEN");

            if (null != noti)
            {
                noti.HideNotification(true);
            }
        }

        public void OnClickWithdrawCancelButton()
		{
			// Cancelling only hides the confirmation, and the toggles and buttons keep their
			// state.
			_withdrawNotice.SetActive(false);
		}

		public void OnClickRequiredDetailsButton()
        {
            // Both detail buttons open the same policy page, and the optional one jumps to an
            // anchor inside it.
            GameManager.Instance.OpenUrl(REQUIRED_DETAILS_LINK);
        }

		public void OnClickOptionalDetailsButton()
        {
            GameManager.Instance.OpenUrl(OPTIONAL_DETAILS_LINK);
        }
    }
}
