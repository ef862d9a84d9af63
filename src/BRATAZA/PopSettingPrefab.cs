/*
 * Drives the settings popup. Start finds the home scene controller, subscribes to its GDPR event,
 * and copies the current sound, music, chat and language state into the paired toggles. Each
 * toggle callback writes the new value back to its owning singleton and to PlayerPrefs. The
 * isStart flag stays true until Start has finished, so push changes raised during set-up are
 * ignored. The policy button asks GameManager for a GDPR check, and the answer comes back through
 * CheckGDPREvent into ActionClickPolicy. The popup also copies the user id to the clipboard behind
 * a timed notice, and it starts logout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DoozyUI;
using I2.Loc;
using QuickEngine.Common;

namespace BRATAZA
{
    public class PopSettingPrefab : MonoBehaviour
    {

        public GameObject _copyId;
        public Toggle _soundOn;
        public Toggle _soundOff;
        public Toggle _chatOn;
        public Toggle _chatOff;
        public Toggle _musicOn;
        public Toggle _musicOff;
        public Toggle _pushOn;
        public Toggle _pushOff;
        public Toggle[] _language;
        public Text _lblIdText;
        private const string POLICY_URL = "https://policy.example/Blackjack21-Privacy-Policy.html";
        private const string FANPAGE_URL = "https://www.facebook.com/examplefanpage/";
        public Button _idButton;
        public GameObject _fanpage;
        public Text _lblChatEmoticon;
        public Text _en;
        public Text _ar;
        public Text _tr;

        public GameObject _option5;

        public Button _logout;

        public GameObject _tabLangButton;

        public HomeSceneController _homeSceneController;

        /// <summary>
        /// Stays true only while Start runs. OnPushValueChanged returns early while it is set, so
        /// set-up does not show loading or resend the push token.
        /// </summary>
        private bool isStart = true;
        private bool isFirstPushOn = false;
        private bool isChangedPushFlag = false;

        private void Start()
        {
            // The controller is looked up by object name. If it is missing, nothing subscribes to
            // the GDPR event and the support button does nothing.
            GameObject _go = GameObject.Find("HomeSceneController");
            if (_go != null)
            {
                _homeSceneController = _go.GetComponent<HomeSceneController>();
                // The matching unsubscribe is in OnDestroy. Without it, the controller would keep
                // a handler that points at this destroyed popup.
                _homeSceneController.CheckGDPREvent += ActionClickPolicy;
            }
            // This needs Auth_Res to be filled in before the popup opens. The uid shown here is
            // the same text OnClickIdButton copies.
            _lblIdText.text = ((GameManager)GameManager.Instance).Auth_Res.uid.ToString();
            SetSoundToggle(SoundManager.Instance.SoundOn);
            SetMusicToggle(SoundManager.Instance.MusicOn);
            SetChatToggle(GlobalInfo.GetInstance().gs_bOptionEmoticonAndChat);
            SetLanguageToggle(LocalizationManager.CurrentLanguageCode);

            _option5.SetActive(false);

            // The label joins two translation keys with a slash and a line break.
            // OnLanguageValueChanged rebuilds it the same way after the language changes.
            _lblChatEmoticon.text =
                LocalizationManager.GetTranslation("28", true, 0, true) + "/\n" + LocalizationManager.GetTranslation("29", true, 0, true);

            // Cleared only after every initial toggle has been set, so later user changes to push
            // are handled.
            isStart = false;

            ////////////////////////////////////////
            // _fanpage 가 툴에서 실수로 Active(true) 된 것을 체크
            ////////////////////////////////////////
            _fanpage.SetActive(false);

            _tabLangButton.SetActive(true);
        }

        private void OnDestroy()
        {
            if (null != _homeSceneController)
            {
                _homeSceneController.CheckGDPREvent -= ActionClickPolicy;
            }
        }

        #region toggle_action
        public void OnSoundValueChanged()
        {
            // Only the "on" toggle is read, so the "off" toggle must stay its complement.
            // PlayerPrefs stores 1 for on and 0 for off, and the music and chat handlers do the
            // same.
            SoundManager.Instance.SoundOn = _soundOn.isOn;
            PlayerPrefs.SetInt("Setting_Sound_On_Off", _soundOn.isOn ? 1 : 0);
        }

        public void OnMusicValueChanged()
        {
            SoundManager.Instance.MusicOn = _musicOn.isOn;
            PlayerPrefs.SetInt("Setting_Music_On_Off", _musicOn.isOn ? 1 : 0);
        }

        public void OnChatValueChanged()
        {
            GlobalInfo.GetInstance().gs_bOptionEmoticonAndChat = _chatOn.isOn;
            PlayerPrefs.SetInt("Setting_Chat_On_Off", _chatOn.isOn ? 1 : 0);
        }

        public void OnPushValueChanged()
        {
            // Ignore values raised while Start is still running.
            if(isStart)
                return;
            
            LoadingManager.Instance.ShowLoading(1f, false);
            

            PlayerPrefs.SetInt("Setting_Push_On_Off", _pushOn.isOn ? 1 : 0);

            // Push state goes to local notifications and also to the server through the token
            // call, so both stay in step.
            UniLocalNotification.EnableNotification(_pushOn.isOn);

            GameManager.Instance.SendToken(_pushOn.isOn);
        }

        public void OnLanguageValueChanged()
        {
            // All three labels reset to light blue (166, 233, 255) before the selected one turns
            // white. Only en, ar and tr have labels, so for French, German, Italian, Korean or
            // Japanese all three stay blue.
            _en.color = new Color(166f / 255f, 233f / 255f, 255f / 255f, 255f / 255f);
            _ar.color = new Color(166f / 255f, 233f / 255f, 255f / 255f, 255f / 255f);
            _tr.color = new Color(166f / 255f, 233f / 255f, 255f / 255f, 255f / 255f);
           
            // The first toggle found on, in this order, wins. On an enum, GetHashCode returns its
            // underlying integer, so _language must be ordered to match ELanguage, with START as
            // English. If no toggle is on, the code falls back to "en".
            if (_language[ELanguage.START.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "en";
                _en.color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            }
            else if (_language[ELanguage.AR.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "ar";
                _ar.color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            }
            else if (_language[ELanguage.TR.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "tr";
                _tr.color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            }
            else if(_language[ELanguage.FR.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "fr-FR";
            }
            else if(_language[ELanguage.DE.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "de";
            }
            else if(_language[ELanguage.IT.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "it";
            }
            else if(_language[ELanguage.KR.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "ko";
            }
            else if(_language[ELanguage.JP.GetHashCode()].isOn)
            {
                LocalizationManager.CurrentLanguageCode = "ja";
            }
            else
            {
                LocalizationManager.CurrentLanguageCode = "en";
            }

            // The chosen code is saved and the label is re-translated before the lobby is told to
            // change language.
            PlayerPrefs.SetString("Setting_Language", LocalizationManager.CurrentLanguageCode);
            _lblChatEmoticon.text =
                LocalizationManager.GetTranslation("28", true, 0, true) + "/\n" + LocalizationManager.GetTranslation("29", true, 0, true);

            LobbyManager.Instance.ChangeLanguage();
        }
        #endregion

        public void SetSoundToggle(bool bIsOn)
        {
            _soundOn.isOn = bIsOn;
            _soundOff.isOn = !bIsOn;
        }

        public void SetMusicToggle(bool bIsOn)
        {
            _musicOn.isOn = bIsOn;
            _musicOff.isOn = !bIsOn;
        }

        public void SetChatToggle(bool bIsOn)
        {
            _chatOn.isOn = bIsOn;
            _chatOff.isOn = !bIsOn;
        }

        public void SetLanguageToggle(string strCurrentLanguageCode)
        {
            // This mirrors the mapping in OnLanguageValueChanged, so change both together. An
            // unknown code leaves every language toggle as it is.
            if (strCurrentLanguageCode == "en")
            {
                _language[ELanguage.START.GetHashCode()].isOn = true;
            }
            else if (strCurrentLanguageCode == "ar")
            {
                _language[ELanguage.AR.GetHashCode()].isOn = true;
            }
            else if (strCurrentLanguageCode == "tr")
            {
                _language[ELanguage.TR.GetHashCode()].isOn = true;
            }
            else if(strCurrentLanguageCode == "fr-FR")
            {
                _language[ELanguage.FR.GetHashCode()].isOn = true;         
            }
            else if(strCurrentLanguageCode == "de")
            {
                _language[ELanguage.DE.GetHashCode()].isOn = true;         
            }
            else if(strCurrentLanguageCode == "it")
            {
                _language[ELanguage.IT.GetHashCode()].isOn = true;         
            }
            else if(strCurrentLanguageCode == "ko")
            {
                _language[ELanguage.KR.GetHashCode()].isOn = true;         
            }
            else if(strCurrentLanguageCode == "ja")
            {
                _language[ELanguage.JP.GetHashCode()].isOn = true;         
            }
        }

        public void SetPushToggle(bool bIsOn)
        {
            // Unlike the other setters, this one sets only the "on" toggle.
            _pushOn.isOn = bIsOn;
        }

        public void OnClickBtnPolicy()
        {
            // The loading indicator shown here is hidden in the non-popup branch of
            // ActionClickPolicy, once the GDPR check answers through CheckGDPREvent.
            LoadingManager.Instance.ShowLoading(0);
            GameManager.Instance.DelayCheckGDPR(true);
        }

        private void ActionClickPolicy(bool isPopup)
        {
            // When isPopup is true, this settings popup is hidden. Otherwise the policy page is
            // opened and the loading indicator from OnClickBtnPolicy is removed.
            if (isPopup)
            {
                _homeSceneController.HidePopup(this.gameObject);
            }
            else
            {
                GameManager.Instance.OpenUrl(POLICY_URL);
                LoadingManager.Instance.HideLoading();
            }
        }

        public void OnClickBtnFanpage()
        {
            GameManager.Instance.OpenUrl(FANPAGE_URL);
        }

        public void OnClickBtnCertification()
        {
            GameManager.Instance.OpenRNGCertification();
        }

        public void OnClickBtnSupport()
        {
            if (_homeSceneController != null)
            {
                _homeSceneController.ShowPopup_Support();
            }
        }

        public void OnClickIdButton()
        {
            // The button stays disabled until ShowCopyId finishes. That stops repeated taps from
            // starting overlapping notices.
            GUIUtility.systemCopyBuffer = _lblIdText.text;
            _idButton.interactable = false;
            StartCoroutine(ShowCopyId());
        }

        /// <summary>
        /// The notice is shown for 1 second, then given 0.5 seconds to hide before it is
        /// deactivated. The button comes back after about 1.5 seconds in total.
        /// </summary>
        IEnumerator ShowCopyId()
        {
            _copyId.SetActive(true);
            UIManager.ShowUiElement("CopyId", "PopSetting");
            yield return new WaitForSeconds(1f);
            UIManager.HideUiElement("CopyId", "PopSetting");

            yield return new WaitForSeconds(0.5f);
            _copyId.SetActive(false);
            _idButton.interactable = true;
        }

        public void OnClickLogOutButton()
        {
            // logout 처리의 시작을 방어
            // 모든 logout 처리는 disconnect에서 처리됨
            NetworkManager.Instance.ReasonForDisconnect = EReasonForDisconnect.LOGOUT;
            // The reason must be set before LogOut, so the disconnect handler can see it.
            GameManager.Instance.LogOut();
        }

        public void OnClickPushOnOff()
        {
            // This only records that the push toggle was clicked. It does not change any setting
            // itself.
            isChangedPushFlag = true;
        }
    }

}
