/*
 * Shows the bet-limit popup with an 11-second countdown slider. The limits come from the current
 * room and are divided by 100 for display. When the countdown ends, a seated player sends one
 * ready signal and the popup hides.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopPlaceYourBet : MonoBehaviour
	{
		public Slider _sliderWaiting;
		public Text[] bet;
		public Text[] pair;
		float _startTime;
		float _elapsedTime;
		bool _sendIamReady;

		// Use this for initialization
		void Start ()
		{
			_sliderWaiting.gameObject.SetActive(true);
			// Counts down 11 seconds of real time, so the time scale does not affect it.
			_sliderWaiting.maxValue = 11f;
			_sliderWaiting.minValue = 0f;
			_startTime = Time.realtimeSinceStartup;

			BRATAZA.Data.SRoomInfo roomInfo = ((object)NetworkManager.Instance.gs_myRoominfo) as BRATAZA.Data.SRoomInfo;
			bet[0].text = Utility.ConvertResource(roomInfo.gs_llMinBetMoney / 100);
			bet[1].text = Utility.ConvertResource(roomInfo.gs_llMaxBetMoney / 100);
			pair[0].text = Utility.ConvertResource(roomInfo.gs_llMinPairBetMoney / 100);
			pair[1].text = Utility.ConvertResource(roomInfo.gs_llMaxPairBetMoney / 100);

			DoozyUI.UIManager.PlaySound(Random.Range(0, 2) == 0 ? "In_Free_BetBetPlease" : "In_Free_BetPlaceBetYourPlease");
		}

		void FixedUpdate()
		{
			_elapsedTime = Time.realtimeSinceStartup - _startTime;

			// The slider clamps its value to the minimum, so once 11 seconds have passed the value
			// is exactly 0 and the check below matches.
			_sliderWaiting.value = _sliderWaiting.maxValue - _elapsedTime;
			if (_sliderWaiting.value == _sliderWaiting.minValue)
			{
				// Only players send the ready signal. The flag keeps it to a single send, even
				// though this check runs on every fixed step until the popup is gone.
				if (NetworkManager.Instance.gs_myUserinfo != null && NetworkManager.Instance.gs_myUserinfo.gs_bIsPlayer && !_sendIamReady)
				{
					NetworkManager.Instance.SendIamReady(BlackjackDefine.READY_INITBETTING);
					_sendIamReady = true;
				}
				GetComponentInParent<DoozyUI.UINotification>().HideNotification(true);
			}
		}
	}
}
