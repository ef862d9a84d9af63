/*
 * Lets a user report a failed purchase to support. It prefills an email field, shows the current
 * order id, and on submit posts a support form to the game server's support script, switching
 * between the main, success and error panels. Start reads the error details from the parent
 * UINotification, and OnDestroy clears ShopManager's current order id. Retry only returns to the
 * main panel, so the user has to submit again.
 */
namespace BRATAZA
{
    using System;
    using System.Collections;
    using System.Security.Cryptography;
    using DoozyUI;
    using I2.Loc;
    using QuickEngine.Common;
    using UnityEngine;
    using UnityEngine.Networking;
    using UnityEngine.UI;

    public class PopPurchaseErrorPrefab : MonoBehaviour
    {
        public InputField               _email;
        public Text                     _requestId;

        /// <summary>
        /// The panels are toggled so one shows at a time: main for input, success after a good
        /// reply, error after a failed one.
        /// </summary>
        public GameObject               _main;
        public GameObject               _success;
        public GameObject               _error;
        
        private string                  requestId;
        private string                  errorMessage;
        #region Unity
        private void Start()
        {
            _main.SetActive(true);
            _success.SetActive(false);
            _error.SetActive(false);
            
            UINotification noti = GetComponentInParent<UINotification>();
            if (null != noti)
            {
                // The notification's title carries the request id, and its message carries the
                // error text used in the support report.
                requestId = noti.data.title;
                errorMessage = noti.data.message;
            }

            // Uses the user's stored email, or a localized text when none is stored.
            _email.text = string.IsNullOrEmpty(GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.email) == true ?
                LocalizationManager.GetTranslation("629") : GameManager.Instance.GetGameUserMaster_Res.gameUserMaster.email;
            _requestId.text = ShopManager.Instance.currentOrderId;
        }
        private void OnDestroy()
        {
            // Clears the shared order id when the popup goes away.
            ShopManager.Instance.currentOrderId = string.Empty;
        }
        #endregion

        #region Button
        public void OnSubmitClicked()
        {
            LoadingManager.Instance.ShowLoading(0);

            // An invalid address is replaced by a fixed fallback address, so the form always sends
            // an address that passed or replaced this check.
            if (Utility.IsValidEmail(_email.text) == false)
            {
                _email.text = "standard@support.example";
            }

            StartCoroutine(Submit());
        }

        private void ShowError()
        {
            LoadingManager.Instance.HideLoading();
            _main.SetActive(false);
            _error.SetActive(true);
        }
        
        public void OnClickRetryButton()
        {
            _main.SetActive(true);
            _error.SetActive(false);
        }
        
        private IEnumerator Submit()
        {
            // The target host comes from the server IP in GameManager's version check reply.
            string url = string.Format("https://{0}/brataza/zenDesk/sendSupport_hpcn.php", GameManager.Instance.CheckVersionPhp.serverIP);
            
            GameManager gameManager = GameManager.Instance;
            
            WWWForm form = new WWWForm();
            form.AddField("category", "purchase");
            form.AddField("email", _email.text);
            // The context is four labelled lines: UID, order number, error text and email.
            string context = string.Format("{0}\n{1}\n{2}\n{3}",
                "UID : " + gameManager.AuthMobilePhp.uid,
                "Order No(Payment RequestId) : " + ShopManager.Instance.currentOrderId,
                "Error No : " + errorMessage,
                "E-mail : " + _email.text
            );
            form.AddField("context", context);
            form.AddField("clientInfo", string.Empty);
            form.AddField("name", gameManager.GetGameUserMaster_Res.gameUserMaster.userId.name);
            form.AddField("fbid", gameManager.GetGameUserMaster_Res.gameUserMaster.userId.fbid);
            form.AddField("uid", gameManager.AuthMobilePhp.uid);
            // The form also carries the user's name, fbid, uid and access token taken from
            // GameManager.
            form.AddField("odinAccessToken", gameManager.AuthMobilePhp.odinAccessToken);
            
            // The using block disposes the request on every exit, including the yield break paths.
            using (UnityWebRequest sendSupportPhp = UnityWebRequest.Post(url, form))
            {
                // The request gives up after 10 seconds.
                sendSupportPhp.timeout = 10;
                yield return sendSupportPhp.SendWebRequest();

                // On failure, the error panel is shown and the loading screen is hidden.
                if (sendSupportPhp.isNetworkError || sendSupportPhp.isHttpError)
                {
                    ShowError();
                    yield break;
                }

                Response response = JsonUtility.FromJson<Response>(sendSupportPhp.downloadHandler.text);
                
                // A reply that arrives with a nonzero errorCode is handled the same way as a
                // transport failure.
                if (0 != response.errorCode)
                {
                    ShowError();
                    yield break;
                }
                
                _success.SetActive(true);
                _main.SetActive(false);
                LoadingManager.Instance.HideLoading();
            }
        }
        
       
        public void OnPointerClick()
        {
            // Clears the field on click, so a prefilled text can be replaced directly.
            _email.text = string.Empty;
        }
        #endregion

        /// <summary>
        /// JsonUtility fills these public fields by name, so they must match the reply's JSON keys;
        /// if errorCode is absent from the reply it stays 0, which counts as success.
        /// </summary>
        [Serializable]
        public class Response
        {
            public int      errorCode;
            public string   errorMsg;
        }
    }
}
