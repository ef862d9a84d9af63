/*
 * Collects privacy consent on the title screen. Every toggle starts off, and OK stays locked until
 * the required toggle is on. The "all" toggle sets both others, and each of those keeps "all" on
 * only while both are on. OK saves the choices through DelayUpdateGDPR with its last argument true
 * and hides the notification.
 */
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopPrivacyTitlePrefab : MonoBehaviour
	{
        private const string REQUIRED_DETAILS_LINK = "https://privacy.example/Privacy-Policy.html";
        private const string OPTIONAL_DETAILS_LINK = "https://privacy.example/Privacy-Policy.html#tip9";

        public Toggle 	_all;
        public Toggle 	_required;
        public Toggle 	_optional; 

        public Button    _okButton; 

		// Use this for initialization
		void Start ()
		{
            _all.isOn = false;
            _required.isOn = false;
            _optional.isOn = false;
            
            _okButton.interactable = false;
		}

		public void OnValueChangedForRequired()
		{
			if(_required.isOn == true)
			{
                // 필수 동의 했다면?
                _okButton.interactable = true;
            }
            else 
            {
                // 필수 동의 안했다면!
                _okButton.interactable = false;
            }
		} 

		public void OnClickAllToggleButton()
		{
            // Turning "all" on sets both toggles on, and turning it off clears both.
            if (_all.isOn == false)
            {
                _required.isOn = false;
                _optional.isOn = false;
            }
            else{
                _required.isOn = true;
                _optional.isOn = true;
            }
		}

		public void OnClickRequiredToggleButton()
		{
            // With optional on, turning required on also turns "all" on. With optional off, "all"
            // stays off.
            if (_required.isOn == false)
            {
                _all.isOn = false;
            }
            else
            {
                _all.isOn = _optional.isOn;
            }
		}

		public void OnClickOptionalToggleButton()
		{
            // Mirrors the required toggle's rule with the roles swapped.
            if (_optional.isOn == false)
            {
                _all.isOn = false;
            }
            else
            {
                _all.isOn = _required.isOn;
            }
		}

        public void OnClickOkButton()
		{ 
            // Optional consent may stay off, since only the required toggle gates this button.
            GameManager.Instance.DelayUpdateGDPR(_required.isOn, _optional.isOn, true);

            DoozyUI.UINotification noti = GetComponentInParent<DoozyUI.UINotification>();
            if (null != noti)
            {
                noti.HideNotification(true);
            }
        }

		public void OnClickRequiredDetailsButton()
        {
            GameManager.Instance.OpenUrl(REQUIRED_DETAILS_LINK);
        }

		public void OnClickOptionalDetailsButton()
        {
            GameManager.Instance.OpenUrl(OPTIONAL_DETAILS_LINK);
        }
    }
}
