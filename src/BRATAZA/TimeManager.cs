using System;
using UnityEngine;
using QuickEngine.Common;
using Telsavex.Quatano.ESS.Common;
using Time = UnityEngine.Time;

namespace BRATAZA
{
	/// <summary>
	/// Device UTC time and the server's UTC time. The server time comes from GetUTCTime_Res and runs
	/// on from the moment it arrived.
	/// </summary>
	public class TimeManager : Singleton<TimeManager>
	{
		private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private int serverUTCTimeTick = 0;
		private float receivedAt = 0f;
		private bool received = false;

		/// <summary>
		/// Server UTC time in seconds since 1970. Before the first GetUTCTime_Res it is the device's.
		/// </summary>
		public int currentUTCTimeTick
		{
			get
			{
				if (false == received)
				{
					return (int)(DateTime.UtcNow - EPOCH).TotalSeconds;
				}
				return serverUTCTimeTick + (int)(Time.realtimeSinceStartup - receivedAt);
			}
		}

		public void OnGetUTCTime_Res(GetUTCTime_Res res)
		{
			serverUTCTimeTick = res.currentUTCTimeTick;
			receivedAt = Time.realtimeSinceStartup;
			received = true;
		}

		public DateTime GetCurrentUtcTime()
		{
			return DateTime.UtcNow;
		}

		public DateTime GetCurrentUtcTimeAtServer()
		{
			return EPOCH.AddSeconds(currentUTCTimeTick);
		}
	}
}
