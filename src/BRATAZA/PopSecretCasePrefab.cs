/*
 * Drives the secret case popup. It shows the count of the "i_case_key_1" item, the gauge point, a
 * row of gauge objects and the gauge prize, and lets the player spend keys to open one of three
 * case types. Start subscribes handlers to ShopManager events and OnDestroy removes them. The
 * box-info event refreshes the whole view, the unlock event updates texts, resets case effects and
 * animates the gauge, and the open event plays the unlock effect and then shows the result popup.
 * Buttons stay disabled from the open request until ShowResult ends.
 */
using DoozyUI;
using QuickEngine.Common;
using Telsavex.Quatano.Odin;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopSecretCasePrefab : MonoBehaviour
    {
        public Text _keyCount;
        public Text _secretPoint;
        public Text _gaugePrize;

        public Text _firstButtonKeyType;
        public Text _secondButtonKeyType;
        public Text _thirdButtonKeyType;

        public GameObject[] _gauges;

        public Animator _normalEffectForWoodCase;
        public Animator _unlockEffectForWoodCase;

        public Animator _normalEffectForSilverCase;
        public Animator _unlockEffectForSilverCase;

        public Animator _normalEffectForGoldCase;
        public Animator _unlockEffectForGoldCase;

        public GameObject _woodCaseImage;
        public GameObject _silverCaseImage;
        public GameObject _goldCaseImage;
        public GameObject _moneyUp;

        /// <summary>
        /// Collected once in Awake; GetComponentsInChildren skips inactive children by default, so
        /// only buttons active at that moment are toggled later.
        /// </summary>
        private Button[] _buttons;

        private void Awake()
        {
            _buttons = GetComponentsInChildren<Button>();
        }

        private void Start()
        {
            // Handlers on UnlockTheSecretCaseEvent run in subscription order, so ResetEffect hides
            // _moneyUp before GaugeUp may show it again.
            ShopManager.Instance.CompleteGetSBBoxInifoEvent += UpdatePopup;
            ShopManager.Instance.UnlockTheSecretCaseEvent += SetKeyCount;
            ShopManager.Instance.UnlockTheSecretCaseEvent += SetSecretPoint;
            ShopManager.Instance.UnlockTheSecretCaseEvent += ResetEffect;
            ShopManager.Instance.UnlockTheSecretCaseEvent += GaugeUp;
            ShopManager.Instance.OpenSBBoxEvent += OpenSBBoxResult;

            // Fills the view right away, which needs GetSBSecretBoxInfo_Res to be set before this
            // popup starts.
            UpdatePopup();
        }

        private void OnDestroy()
        {
            // Must mirror the subscriptions in Start, or the ShopManager instance keeps calling
            // handlers of a destroyed popup.
            ShopManager.Instance.CompleteGetSBBoxInifoEvent -= UpdatePopup;
            ShopManager.Instance.UnlockTheSecretCaseEvent -= SetKeyCount;
            ShopManager.Instance.UnlockTheSecretCaseEvent -= SetSecretPoint;
            ShopManager.Instance.UnlockTheSecretCaseEvent -= ResetEffect;
            ShopManager.Instance.UnlockTheSecretCaseEvent -= GaugeUp;
            ShopManager.Instance.OpenSBBoxEvent -= OpenSBBoxResult;
        }

        private void UpdatePopup()
        {
            // These labels are fixed and do not read the needKeyType values that the unlock
            // buttons check.
            _firstButtonKeyType.text = "3";
            _secondButtonKeyType.text = "15";
            _thirdButtonKeyType.text = "85";

            var itemInfo = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == "i_case_key_1");
            if (itemInfo != null)
                _keyCount.text = itemInfo.curCnt >= 10000 ? "9,999+" : Utility.ConvertCommaNumber(itemInfo.curCnt);
            else
                _keyCount.text = "0";
            _secretPoint.text = ShopManager.Instance.GetSBSecretBoxInfo_Res.result.gaugePoint.ToString();

            // Gauge i is lit when i is below gaugePoint, e.g. gaugePoint 7 lights gauges 0 to 6
            // and hides the rest.
            for (int i = 0; i < _gauges.Count(); i++)
            {
                if (i < ShopManager.Instance.GetSBSecretBoxInfo_Res.result.gaugePoint)
                    _gauges[i].SetActive(true);
                else
                    _gauges[i].SetActive(false);
            }

            _gaugePrize.text = Singleton<GameManager>.Instance.ConvertResource(ShopManager.Instance.GetSBSecretBoxInfo_Res.result.gaugePrize);
        }

        /// <summary>
        /// Enough keys sends open request 1; too few keys, or no key item at all, opens the key
        /// shop instead.
        /// </summary>
        public void OnClickUnlockType1Button()
        {
            if (CheckKey(ShopManager.Instance.GetSBSecretBoxInfo_Res.result.needKeyType1))
                OpenSBBox(1);
            else
                GoToKeyShop();
        }

        public void OnClickUnlockType2Button()
        {
            if (CheckKey(ShopManager.Instance.GetSBSecretBoxInfo_Res.result.needKeyType2))
                OpenSBBox(2);
            else
                GoToKeyShop();
        }

        public void OnClickUnlockType3Button()
        {
            if (CheckKey(ShopManager.Instance.GetSBSecretBoxInfo_Res.result.needKeyType3))
                OpenSBBox(3);
            else
                GoToKeyShop();
        }

        void OpenSBBox(int index)
        {
            // Blocks every button so a second open cannot start; ShowResult re-enables them after
            // the result popup is shown.
            AllButtonEnable(false);
            ShopManager.Instance.OpenSBBox(index);
        }

        void AllButtonEnable(bool isOn)
        {
            foreach (Button btn in _buttons)
                btn.interactable = isOn;
        }

        private void OpenSBBoxResult()
        {
            StartCoroutine(ShowResult());

            // Requests a fresh inventory list after the open, so later key counts read updated
            // data.
            InventoryManager.Instance.GetItemInfoList();
        }

        /// <summary>
        /// Box types 1, 2 and 3 swap the wood, silver or gold idle effect for its unlock effect and
        /// hide that case image. Any other type skips the visuals but still waits about two seconds
        /// and shows the result.
        /// </summary>
        IEnumerator ShowResult()
        {
            if (ShopManager.Instance.OpenSBBox_Res.result.boxType == 1)
            {
                _normalEffectForWoodCase.gameObject.SetActive(false);
                _unlockEffectForWoodCase.gameObject.SetActive(true);
                _woodCaseImage.SetActive(false);
            }
            else if (ShopManager.Instance.OpenSBBox_Res.result.boxType == 2)
            {
                _normalEffectForSilverCase.gameObject.SetActive(false);
                _unlockEffectForSilverCase.gameObject.SetActive(true);
                _silverCaseImage.SetActive(false);
            }
            else if (ShopManager.Instance.OpenSBBox_Res.result.boxType == 3)
            {
                _normalEffectForGoldCase.gameObject.SetActive(false);
                _unlockEffectForGoldCase.gameObject.SetActive(true);
                _goldCaseImage.SetActive(false);
            }

            UIManager.PlaySound("Lobby_MoneyParticleMove");

            yield return new WaitForSeconds(1f);

            UIManager.PlaySound("In_Free_X2Hand");

            yield return new WaitForSeconds(1f);

            ShopManager.Instance.ShowPopup_SecretCaseResult();
            AllButtonEnable(true);
        }

        private bool CheckKey(int keyCount)
        {
            var itemInfo = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == "i_case_key_1");
            // No key entry counts as zero keys; a required count of 0 passes once the entry
            // exists.
            if (itemInfo == null) return false;

            if (itemInfo.curCnt < keyCount)
                return false;

            return true;
        }

        private void SetKeyCount()
        {
            var itemInfo = InventoryManager.Instance.itemInfoList.Find(e => e.itemId == "i_case_key_1");
            if (itemInfo != null)
                _keyCount.text = itemInfo.curCnt >= 10000 ? "9,999+" : Utility.ConvertCommaNumber(itemInfo.curCnt);
            else
                _keyCount.text = "0";
        }

        private void SetSecretPoint()
        {
            // Reads the point from the open result, while UpdatePopup reads it from the box-info
            // response.
            _secretPoint.text = ShopManager.Instance.OpenSBBox_Res.result.gaugePoint.ToString();
        }

        /// <summary>
        /// Returns all three cases to their idle effect and image and hides _moneyUp, undoing what
        /// ShowResult changed.
        /// </summary>
        private void ResetEffect()
        {
            _normalEffectForGoldCase.gameObject.SetActive(true);
            _unlockEffectForGoldCase.gameObject.SetActive(false);
            _woodCaseImage.SetActive(true);
            _normalEffectForSilverCase.gameObject.SetActive(true);
            _unlockEffectForSilverCase.gameObject.SetActive(false);
            _silverCaseImage.SetActive(true);
            _normalEffectForWoodCase.gameObject.SetActive(true);
            _unlockEffectForWoodCase.gameObject.SetActive(false);
            _goldCaseImage.SetActive(true);
            _moneyUp.SetActive(false);
        }

        private void GaugeUp()
        {
            StartCoroutine(GaugeEffect());
        }

        IEnumerator GaugeEffect()
        {
            // An unknown box type leaves fillCount at 0, so no gauges animate.
            int fillCount = 0;

            switch (ShopManager.Instance.OpenSBBox_Res.result.boxType)
            {
                case 1:
                    fillCount = ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType1;
                    break;
                case 2:
                    fillCount = ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType2;
                    break;
                case 3:
                    fillCount = ShopManager.Instance.GetSBSecretBoxInfo_Res.result.accuirePointType3;
                    break;
            }

            var gaugePoint = ShopManager.Instance.OpenSBBox_Res.result.gaugePoint;
            // Negative startPoint means the gain passed the end of the 50-slot gauge and the point
            // wrapped around.
            var startPoint = gaugePoint - fillCount;

            if (startPoint < 0)
            {
                // Fills the remaining top slots first, e.g. gaugePoint 3 and fillCount 5 give
                // start 48, lighting 48 and 49. The loops index up to 49, so _gauges must hold at
                // least 50 entries.
                for (int i = gaugePoint + 50 - fillCount; i < 50; i++)
                {
                    _gauges[i].SetActive(true);
                    yield return new WaitForSeconds(0.03f);
                }

                _moneyUp.SetActive(true);
                UIManager.PlaySound("Lobby_GoldMove");

                // The money fade-in is skipped when no home scene controller is set.
                if (null != Singleton<GameManager>.Instance._homeSceneController)
                {
                    Singleton<GameManager>.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
                }

                yield return new WaitForSeconds(1f);

                CoinManager.Instance.PopCoinNoti();

                yield return new WaitForSeconds(2f);

                _moneyUp.SetActive(false);
                fillCount = gaugePoint;
                // Restarting at slot 0 makes the final loop refill from empty up to the new
                // gaugePoint, 0 to 2 in the example above.
                startPoint = 0;

                for (int i = 0; i < 50; i++)
                {
                    _gauges[i].SetActive(false);
                }

                yield return new WaitForSeconds(0.3f);
            }
            
            // Lights one slot every 0.03 s, e.g. gaugePoint 12 and fillCount 5 light slots 7 to
            // 11.
            for (int i = startPoint; i < gaugePoint; i++)
            {
                _gauges[i].SetActive(true);
                yield return new WaitForSeconds(0.03f);
            }
        }
        /// <summary>
        /// Info buttons pass the case type 1, 2 or 3 to the same info popup.
        /// </summary>
        public void OnClickSecretCaseWoodCaseInfoButton()
        {
            ShopManager.Instance.ShowPopup_SecretCaseInfo(1);
        }

        public void OnClickSecretCaseSilverCaseInfoButton ()
        {
            ShopManager.Instance.ShowPopup_SecretCaseInfo(2);
        }

        public void OnClickSecretCaseGoldCaseInfoButton()
        {
            ShopManager.Instance.ShowPopup_SecretCaseInfo(3);
        }

        public void OnClickKeyBuyButton()
        {
            // Logs an analytics event, then takes the same path as an unlock with too few keys.
            AnalyticsManager.Instance.FirebaseLogEvent("secretcase_buy");
            GoToKeyShop();
        }

        void GoToKeyShop()
        {
            // Opens the shop on its key tab before hiding the enclosing notification.
            ShopManager.Instance.ShowPopup_Shop(EShopTabLocation.KEY);
            // 팝업 전환 시 SecretCasePopup 닫아주기
            var notification = GetComponentInParent<UINotification>();
            if (null != notification)
                notification.HideNotification(true);
        }
    }
}
