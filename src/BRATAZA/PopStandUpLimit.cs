/*
 * Shows the time left until standing up is allowed, refreshed once a second. Start computes the
 * first value, starts a one-second shared timer with OnUpdate as its callback, and calls OnUpdate
 * at once so the label is filled before the first tick. OnDestroy stops that timer.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using FBCommonFramework;
using FBCommonFramework.Data;
using System;

namespace BRATAZA
{
    public class PopStandUpLimit : MonoBehaviour
    {
        int _nRemainTime;       // 남은시간
        DateTime _tRemainTime;
        public Text _lblRemainTime;     // 남은시간 (텍스트)

        void Start()
        {
            _nRemainTime = GlobalInfo.GetInstance().gs_nEnableStandUpTime - Utility.ToUtcTime(System.DateTime.UtcNow);
            _tRemainTime = Utility.ToDateTime(_nRemainTime);

            SingletonTimerMan.GetInstance().StartTimer(SingletonTimerMan.STNDUP_TIMER, 1.0f, new FunctionPointer(OnUpdate));
            OnUpdate();
        }

        public void OnUpdate()
        {
            _nRemainTime = GlobalInfo.GetInstance().gs_nEnableStandUpTime - Utility.ToUtcTime(System.DateTime.UtcNow);
            _tRemainTime = Utility.ToDateTime(_nRemainTime);
            if (_nRemainTime > 0)
            {
                // Hours are always printed as 00. Minutes and seconds come from the converted time
                // with two digits, so 5 becomes "05". Zero or negative remaining time shows
                // 00:00:00.
                _lblRemainTime.text = "00" + ":" + _tRemainTime.Minute.ToString("0#") + ":" + _tRemainTime.Second.ToString("0#");
            }
            else
            {
                _lblRemainTime.text = "00:00:00";
            }
        }

        private void OnDestroy()
        {
            SingletonTimerMan.GetInstance().StopTimer(SingletonTimerMan.STNDUP_TIMER);
        }

        #region Button CallBack
        public void OnClickOK()
        {
            // do nothing
        }
        #endregion
    }
}
