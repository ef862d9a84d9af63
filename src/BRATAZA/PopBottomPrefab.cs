/*
 * Shows today's mission progress in a bottom notification and switches between a complete and an
 * in-progress effect. Start looks up the home scene controller and the parent notification. The
 * popup is filled only when such a notification exists and its title is not "observer".
 */
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopBottomPrefab : MonoBehaviour
    {
        public Animator _aniMissionComplete;
        public Animator _aniMissionInprogress;

        public Text _notificationMesssage;
        private HomeSceneController _homeSceneController;

        private bool isObserver;

        // Start is called before the first frame update
        void Start()
        {
            // Looked up by object name; if it is missing, the popup still works but cannot raise
            // the mission complete popup.
            GameObject _objHomeSceneController = GameObject.Find("HomeSceneController");
            if (null != _objHomeSceneController)
            {
                _homeSceneController = _objHomeSceneController.GetComponent<HomeSceneController>();
            }

            var ntoficiation = GetComponentInParent<DoozyUI.UINotification>();
            if (null != ntoficiation)
            {
                if (ntoficiation.data.title == "observer")
                {
                    isObserver = true;
                }
                
                SetPopup();
            }
        }

        /// <summary>
        /// Both effect methods toggle the pair as opposites, so passing false to one shows the
        /// other.
        /// </summary>
        public void ShowMissionCompleteEffect(bool bShow = true)
        {
            _aniMissionComplete.gameObject.SetActive(bShow);
            _aniMissionInprogress.gameObject.SetActive(!bShow);
        }

        public void ShowMissionInprogressEffect(bool bShow = true)
        {
            _aniMissionInprogress.gameObject.SetActive(bShow);
            _aniMissionComplete.gameObject.SetActive(!bShow);
        }

        public void HideAllEffect()
        {
            _aniMissionComplete.gameObject.SetActive(false);
            _aniMissionInprogress.gameObject.SetActive(false);
        }

        private void SetPopup()
        {
            if (isObserver)
            {
                return;
            }
            
            var missionInfo = MissionManager.Instance.todayMissionInfo;
            var missionString = MissionManager.Instance.GetMissionTypeString(missionInfo.missionUserInfo.missionKey);

            // Reads like "<mission> (3 / 5)", rounds done over rounds required.
            _notificationMesssage.text = missionString + " (" + missionInfo.missionUserInfo.roundCount + " / " + missionInfo.missionUserInfo.missionCount + ")";

            // Reaching or passing the required count, e.g. 5 of 5, counts as complete and also
            // asks the home scene to show its TodayMission complete popup.
            if (missionInfo.missionUserInfo.roundCount >= missionInfo.missionUserInfo.missionCount)
            {
                ShowMissionCompleteEffect(true);

                if (_homeSceneController != null)
                {
                    _homeSceneController.ShowPopup_MissionComplete("TodayMission");
                }
            }
            else
            {
                ShowMissionInprogressEffect(true);
            }
        }
    }
}
