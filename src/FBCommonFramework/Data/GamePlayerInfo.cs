namespace FBCommonFramework.Data
{
    /// <summary>
    /// 룸 정보 알림으로 받은 한 플레이어의 소셜 정보.
    /// </summary>
    public class GamePlayerInfo
    {
        /// <summary>
        /// RoomInfo.GetPlayerInfo matches on this ID. The string fields start as empty rather than
        /// null.
        /// </summary>
        public string gs_strPlayerID { get; set; } = string.Empty;
        public string gs_strName { get; set; } = string.Empty;
        public string gs_strFBId { get; set; } = string.Empty;
        public int gs_iLevelId { get; set; }
        public int gs_iAccountSite { get; set; }
        public long gs_llNetProfitInRoom { get; set; }
        public int gs_iGameCountInRoom { get; set; }
        public int gs_iWinCountInRoom { get; set; }
        public bool gs_bInitBettingCompleted { get; set; }
        public uint gs_uiUserTableCount { get; set; }
        public string gs_strAvatarId { get; set; } = string.Empty;
        public int gs_nRMWinCnt { get; set; }
        public int gs_nLeagueInfo { get; set; }
    }
}
