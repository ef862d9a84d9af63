/*
 * Shows the outcome of a secret case open. It reads ShopManager's open result and shows either a
 * ticket panel or a key panel, with the bonus money divided by 100, the item count and the points
 * gained for the box type. Start moves the canvas and child sprites to their sorting layers and
 * fills the texts one frame later. Collect opens the collect popup and hides the enclosing
 * notification.
 */
using DoozyUI;
using Telsavex.Quatano.Odin;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopSecretCaseResultPrefab : MonoBehaviour
    {
        public GameObject caseTicket;
        public GameObject caseKey;
        public Text coinCountForTicket;
        public Text coinCountForKey;
        public Text ticketName;
        public Text ticketCount;
        public Text keyCount;
        public Text secretPoint;

        private void Start()
        {
            // Layer 변경이 안먹히는 현상이 있으니 Start에서 해보시길
            var canvas = GetComponent<Canvas>();
            canvas.sortingLayerName = "SecondPop";
            canvas.sortingOrder = 200;
            var srs = GetComponentsInChildren<SpriteRenderer>();
            foreach (var sr in srs)
            {
                sr.sortingLayerName = "ThirdPop";
            }

            StartCoroutine(DelayedInit());
        }

        private IEnumerator DelayedInit()
        {
            // Waits one frame before reading the result and filling the texts.
            yield return null;
            UpdatePopup();
        }


        private void UpdatePopup()
        {
            Telsavex.Quatano.CALVOBEX.CasinoStar.OpenSBBoxResult itemInfo = ShopManager.Instance.OpenSBBox_Res.result;
            // Any itemCode containing "ticket" uses the ticket panel; every other code is shown as
            // keys.
            if (itemInfo.itemCode.Contains("ticket"))
            {
                caseTicket.SetActive(true);
                caseKey.SetActive(false);
                // Long integer division drops the remainder, e.g. 123456 becomes 1234 before
                // formatting.
                coinCountForTicket.text = Utility.ConvertCommaNumber(itemInfo.bonusMoney / 100L);
                ticketName.text = GetCity(itemInfo.itemCode);
                ticketCount.text = "X " + itemInfo.itemCnt;
            }
            else
            {
                caseTicket.SetActive(false);
                caseKey.SetActive(true);
                coinCountForKey.text = Utility.ConvertCommaNumber(itemInfo.bonusMoney / 100L);
                keyCount.text = itemInfo.itemCnt.ToString();
            }

            secretPoint.text = "+" + GetSecretPoint(itemInfo.boxType);
        }

        public void OnClickCollectButton()
        {
            ShopManager.Instance.collectType = ECollectType.PACKAGE;
            ShopManager.Instance.ShowPopup_Collect(false);

            var notification = GetComponentInParent<UINotification>();
            if (null != notification)
                notification.HideNotification(true);
        }

        /// <summary>
        /// Checks substrings in the order las, syd, mac, tok and returns the first match; a code
        /// with none of them gets an empty name.
        /// </summary>
        string GetCity ( string itemId )
        {
            if (itemId.Contains ("las"))
                return ("LASVEGAS");
            else if (itemId.Contains("syd"))
                return ("SYDNEY");
            else if (itemId.Contains("mac"))
                return ("MACAU");
            else if (itemId.Contains("tok"))
                return ("TOKYO");

            return ( string.Empty );
        }

        /// <summary>
        /// Takes the gained points from the box-info response, not the open result; an unknown type
        /// returns 0 and is shown as "+0".
        /// </summary>
        int GetSecretPoint(int boxType)
        {
            switch (boxType)
            {
                case 1:
                    return ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType1;
                case 2:
                    return ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType2;
                case 3:
                    return ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType3;
            }

            return 0;
        }
    }
}
