namespace BRATAZA
{
	/// <summary>
	/// 앱 전역 상태(로컬 플레이어, 토너먼트, 착석 제한, 옵션).
	/// </summary>
	public class GlobalInfo
	{
		/// <summary>
		/// 토너먼트 대기 중 시간 초과로 나갔을 때 다시 참가할 채널 정보.
		/// </summary>
		public class ReserveRejoin
		{
			public int errorCode;
			public string message = string.Empty;
			public int channelCode;
			public long tuid;
			public string gameId = string.Empty;
		}

		private static GlobalInfo s_oInstance = null;

		public static GlobalInfo GetInstance()
		{
			if (s_oInstance == null)
				s_oInstance = new GlobalInfo();
			return s_oInstance;
		}

		public MyInfo gs_oMyInfo = new MyInfo();

		public long gs_llUID;
		public string gs_strOdinAuthToken = string.Empty;

		public bool gs_bRoundTournament;
		public long gs_llRoundTournamentContinueChannel;
		public uint gs_uiCurrentMaxPlayer;

		/// <summary>
		/// 연속 일어서기 횟수와 다시 앉을 수 있는 UTC 시각(초), 제한 시간(초).
		/// </summary>
		public int gs_nStandUp;
		public int gs_nEnableStandUpTime;
		public int gs_nEnableStandUpSeconds = 60;

		public bool gs_bOptionEmoticonAndChat = true;
		public int gs_oSendExitGameTime;
		public ReserveRejoin gs_oReserveRejoin = null;

		public void Clear()
		{
			gs_oMyInfo.Clear();
			gs_llUID = 0;
			gs_strOdinAuthToken = string.Empty;
			gs_bRoundTournament = false;
			gs_llRoundTournamentContinueChannel = 0;
			gs_uiCurrentMaxPlayer = 0;
			gs_nStandUp = 0;
			gs_nEnableStandUpTime = 0;
			gs_oSendExitGameTime = 0;
			gs_oReserveRejoin = null;
		}
	}
}
