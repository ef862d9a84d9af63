/*
 * Shows the inventory popup with gift and item tabs. Start hooks into the home scene controller's
 * close event and InventoryManager's update event, fills the count badges and picks the starting
 * tab from the parent notification's message. Tab clicks and accept-all show a short loading
 * overlay and ask InventoryManager to sync or to receive gifts, and each resulting update event
 * reruns UpdateTab. OnDestroy removes the same handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DoozyUI;

namespace BRATAZA
{
    public class PopInventoryPrefab : MonoBehaviour
    {
        public Text _lblIndicatorGiftCnt;
        public GameObject _noGiftMessage;
        public GameObject _giftCountNoti;
        public Button _acceptAllButton;

        public Text _lblIndicatorItemCnt;
        public GameObject _itemCountNoti;

        public Toggle _tabGift;
        public Toggle _tabItem;
        public GameObject _gift;
        public GameObject _item;

        HomeSceneController _homeSceneController;


        // Use this for initialization
        void Start()
        {
            GameObject go = GameObject.Find("HomeSceneController");
            if (go != null)
            {
                _homeSceneController = go.GetComponent<HomeSceneController>();

                _homeSceneController.InventoryCloseEvent += CloseThisPopup;
            }

            InventoryManager.Instance.InventoryUpdatedEvent += UpdateTab;

            UpdateTab();
            SetTab();
            LoadingManager.Instance.HideLoading();
        }

        void SetTab()
        {
            UINotification noti = GetComponentInParent<UINotification>();
            // A notification message of "item" opens the item tab, and anything else, including no
            // notification, opens the gift tab.
            if (null != noti && noti.data.message == "item")
            {
                _tabItem.isOn = true;
                ChangeTab();
            }
            else
            {
                _tabGift.isOn = true;
                ChangeTab();
            }
        }

        void OnDestroy()
        {
            if (_homeSceneController != null)
            {
                _homeSceneController.InventoryCloseEvent -= CloseThisPopup;
            }

            InventoryManager.Instance.InventoryUpdatedEvent -= UpdateTab;
        }

        void UpdateTab()
        {
            long nGiftCount = InventoryManager.Instance.giftCnt;
            // Counts show as plain integers, and above 99 as "99+", e.g. 42 shows "42" and 150
            // shows "99+".
            _lblIndicatorGiftCnt.text = nGiftCount.ToString("#0");

            // A gift count of zero or below shows the empty message and hides the badge.
            if (0 >= nGiftCount)
            {
                _noGiftMessage.SetActive(true);
                _giftCountNoti.SetActive(false);
            }
            else
            {
                _noGiftMessage.SetActive(false);
                _giftCountNoti.SetActive(true);
                if (nGiftCount > 99)
                {
                    _lblIndicatorGiftCnt.text = "99+";
                }
            }

            // Accept-all is enabled by the friend gift list being non-empty, not by giftCnt.
            if (0 >= InventoryManager.Instance.friendGifts.Count)
            {
                _acceptAllButton.interactable = false;
            }
            else
            {
                _acceptAllButton.interactable = true;
            }

            long nItemCount = InventoryManager.Instance.itemCnt;
            _lblIndicatorItemCnt.text = nItemCount.ToString("#0");

            if (0 >= nItemCount)
            {
                _itemCountNoti.SetActive(false);
            }
            else
            {
                _itemCountNoti.SetActive(true);
                if (nItemCount > 99)
                {
                    _lblIndicatorItemCnt.text = "99+";
                }
            }
        }

        void ChangeTab()
        {
            // Both panels are set each time so that exactly one is active.
            if (_tabGift.isOn)
            {
                _gift.SetActive(true);
                _item.SetActive(false);
            }
            else
            {
                _item.SetActive(true);
                _gift.SetActive(false);
            }
        }

        public void OnClickTab()
        {
            ChangeTab();

            InventoryManager.Instance.SyncInventoryInfo(ESyncInventoryActionStats.NONE);
            LoadingManager.Instance.ShowLoading(0.5f, false);
        }

        public void OnClickAcceptAll()
        {
            LoadingManager.Instance.ShowLoading(0.5f, false);
            // The collect type is set before ReceiveAllGifts is called.
            InventoryManager.Instance.collectType = ECollectType.COIN;
            InventoryManager.Instance.ReceiveAllGifts();
        }

        public void CloseThisPopup()
        {
            // Uses the controller found in Start, and this handler is subscribed only when that
            // lookup succeeded.
            _homeSceneController.HidePopup(gameObject);
        }
    }
}
