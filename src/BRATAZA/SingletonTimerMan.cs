using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// Delayed calls and repeating timers for objects that are not MonoBehaviours. It lives on its
	/// own object, kept across scene loads, and runs due calls from Update on the frame clock.
	/// A timer started with StartTimer repeats every interval until StopTimer stops its id.
	/// </summary>
	public class SingletonTimerMan : MonoBehaviour
	{
		public const int PAIRBET_RESULT_ANI		= 1;
		public const int STNDUP_ENABLE_TIMER	= 2;
		public const int DEAL_CARD_ANI			= 3;
		public const int ENDGAME_INSURANCE_ANI	= 4;
		public const int ENDGAME_LOSE_ANI		= 5;
		public const int CChipsPile_RAISE		= 6;
		public const int STNDUP_TIMER			= 7;
		public const int MISSION_TIMER			= 8;

		class TimerInfo
		{
			public int			iTimerId;
			public float		fInterval;
			public float		fNextTime;
			public FunctionPointer		fCall;
			public OneObjParamDelegate	fCallParam;
			public object		oParam;
			public bool			bRepeat;
			public bool			bStopped;
		}

		private static SingletonTimerMan m_oInstance = null;
		private List<TimerInfo> m_vTimers = new List<TimerInfo>();

		public static SingletonTimerMan GetInstance()
		{
			if (null == m_oInstance)
			{
				GameObject oTimerObject = new GameObject("SingletonTimerMan");
				DontDestroyOnLoad(oTimerObject);
				m_oInstance = oTimerObject.AddComponent<SingletonTimerMan>();
			}
			return m_oInstance;
		}

		public void DelayedCall(FunctionPointer _fCall, float _fDelay)
		{
			Add(-1, _fDelay, _fCall, null, null, false);
		}

		public void DelayedCall(OneObjParamDelegate _fCall, float _fDelay, object _oParam = null)
		{
			Add(-1, _fDelay, null, _fCall, _oParam, false);
		}

		public void StartTimer(int _iTimerId, float _fInterval, FunctionPointer _fCall)
		{
			Add(_iTimerId, _fInterval, _fCall, null, null, true);
		}

		/// <summary>
		/// Stops the repeating timers with this id, or all repeating timers when no id is given.
		/// Delayed calls are kept.
		/// </summary>
		public void StopTimer(int _iTimerId = -1)
		{
			foreach (TimerInfo oTimer in m_vTimers)
			{
				if (oTimer.bRepeat && (_iTimerId < 0 || oTimer.iTimerId == _iTimerId))
				{
					oTimer.bStopped = true;
				}
			}
			m_vTimers.RemoveAll(o => o.bStopped);
		}

		/// <summary>
		/// Drops every timer and every pending delayed call.
		/// </summary>
		public void StopAllTimer()
		{
			foreach (TimerInfo oTimer in m_vTimers)
			{
				oTimer.bStopped = true;
			}
			m_vTimers.Clear();
		}

		private void Add(int _iTimerId, float _fTime, FunctionPointer _fCall, OneObjParamDelegate _fCallParam, object _oParam, bool _bRepeat)
		{
			TimerInfo oTimer = new TimerInfo();
			oTimer.iTimerId = _iTimerId;
			oTimer.fInterval = _fTime;
			oTimer.fNextTime = Time.time + _fTime;
			oTimer.fCall = _fCall;
			oTimer.fCallParam = _fCallParam;
			oTimer.oParam = _oParam;
			oTimer.bRepeat = _bRepeat;
			m_vTimers.Add(oTimer);
		}

		void Update()
		{
			float fNow = Time.time;

			// A call may start or stop timers, so the due ones are taken from a copy.
			foreach (TimerInfo oTimer in m_vTimers.ToArray())
			{
				if (oTimer.bStopped || oTimer.fNextTime > fNow)
				{
					continue;
				}

				if (oTimer.bRepeat)
				{
					oTimer.fNextTime = fNow + oTimer.fInterval;
				}
				else
				{
					oTimer.bStopped = true;
					m_vTimers.Remove(oTimer);
				}

				if (null != oTimer.fCall)
				{
					oTimer.fCall();
				}
				else if (null != oTimer.fCallParam)
				{
					oTimer.fCallParam(oTimer.oParam);
				}
			}
		}
	}
}
