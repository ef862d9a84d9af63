/*
 * Drives the friends popup. Start subscribes to FriendManager events and lays out the panels,
 * showing a sign-in prompt instead of the gift and invite sections when the login is not Facebook.
 * Gift actions first ask FriendManager whether any friend can receive a gift and whether the
 * selection is non-empty; otherwise they briefly flash the no-friend message. The invite button
 * shows loading and hands off to SocialManager. The tab is tracked from the send-gift toggle, and
 * only the send-gift tab acts on select-all. OnDestroy removes the same two handlers Start added.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopFriendPrefab : MonoBehaviour
    {
        enum EFriendTab
        {
            SENDGIFTTAB,
            INVITETAB
        }

        EFriendTab currentTab;

        public Toggle _tglSendGift;
        public Toggle _tglInvite;
        public GameObject _noFriend;
        public GameObject _facebookSignIn;
        public InputField _search;
        public Toggle _tglSendGiftSelectAll;

        public GameObject _sendGiftTopAndBg;
        public GameObject _invite;

        void Start()
        {
            // Every gift tab refresh resets the select-all toggle, and CheckTopButtonStatus
            // ignores its count argument.
            FriendManager.Instance.FriendGiftTabRefreshEvent += CheckTopButtonStatus;
            // ContinueSendGiftEvent runs the same path as a send-gift click, with the same checks.
            FriendManager.Instance.ContinueSendGiftEvent += OnClickSendGiftButton;
            _tglSendGiftSelectAll.isOn = false;

            SetPopup();
        }

        void OnDestroy()
        {
            FriendManager.Instance.FriendGiftTabRefreshEvent -= CheckTopButtonStatus;
            FriendManager.Instance.ContinueSendGiftEvent -= OnClickSendGiftButton;
        }

        public void SetPopup()
        {
            CheckTopButtonStatus(0);
            // The sign-in prompt appears 0.4 seconds later through DelayShow, while the gift area,
            // invite panel and invite tab hide at once.
            if (SocialManager.Instance.loginCode != ELoginCode.Facebook)
            {
                StartCoroutine(DelayShow());
                _sendGiftTopAndBg.SetActive(false);
                _invite.SetActive(false);
                _tglInvite.gameObject.SetActive(false);
            }
            else
            {
                // With a Facebook login and no friends, the no-friend message stays on and the
                // gift area is hidden, and in either case the invite tab and panel are hidden.
                if (FriendManager.Instance.facebookFriendList.Count == 0)
                {
                    _noFriend.SetActive(true);
                    _sendGiftTopAndBg.SetActive(false);
                }
                else
                {
                    _noFriend.SetActive(false);
                }

                _tglInvite.gameObject.SetActive(false);
                _invite.SetActive(false);
            }
        }

        IEnumerator DelayShow()
        {
            yield return new WaitForSeconds(0.4f);
            _facebookSignIn.SetActive(true);
        }

        public void OnValueChanged()
        {
            // Any state other than send-gift being on maps to the invite tab.
            currentTab = (_tglSendGift.isOn) ? EFriendTab.SENDGIFTTAB : EFriendTab.INVITETAB;
        }

        public void OnSearch(string input)
        {
            switch (currentTab)
            {
                case EFriendTab.SENDGIFTTAB:
                    break;
                case EFriendTab.INVITETAB:
                    break;
                default:
                    break;
            }
        }

        public void OnClickSelectAllButton()
        {
            if (FriendManager.Instance.IsFriendPossibleReceiveGift())
            {
                switch (currentTab)
                {
                    case EFriendTab.SENDGIFTTAB:
                        {
                            // The manager receives the negated toggle value and then the toggle is
                            // flipped to match, e.g. from off, all friends are selected and the
                            // toggle turns on.
                            FriendManager.Instance.FriendSendGiftSelectAll(!_tglSendGiftSelectAll.isOn);
                            _tglSendGiftSelectAll.isOn = !_tglSendGiftSelectAll.isOn;
                        }
                        break;
                    case EFriendTab.INVITETAB:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                StartCoroutine(ShowNoFriendMessage());
            }
        }

        public void OnClickSendGiftButton()
        {
            if (FriendManager.Instance.IsFriendPossibleReceiveGift())
            {
                // An empty selection flashes the no-friend message instead of sending.
                if (0 >= FriendManager.Instance.selectedListinSendGift.Count)
                {
                    StartCoroutine(ShowNoFriendMessage());
                    return;
                }

                SocialManager.Instance.SendGift(FriendManager.Instance.selectedListinSendGift);
            }
            else
            {
                StartCoroutine(ShowNoFriendMessage());
            }
        }

        public void OnClickInviteButton()
        {
            LoadingManager.Instance.ShowLoading();
            SocialManager.Instance.Invite();
        }

        IEnumerator ShowNoFriendMessage()
        {
            // Shows the message for one second and then hides it, which also hides it if SetPopup
            // had left it on for an empty friend list.
            _noFriend.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            _noFriend.SetActive(false);
        }

        public void OnClickConnectNowButton()
        {
            GameManager.Instance.LogOut();
        }

        void CheckTopButtonStatus(int count)
        {
            _tglSendGiftSelectAll.isOn = false;
        }
    }
}
