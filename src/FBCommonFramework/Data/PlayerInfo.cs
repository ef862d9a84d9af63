namespace FBCommonFramework.Data
{
    /// <summary>
    /// 소셜(FBCommon) 플레이어 정보.
    /// </summary>
    public class PlayerInfo : PokerFramework.Data.PlayerInfo
    {
        public int gs_iAccountSite { get; set; }
        public string gs_strFBId { get; set; } = string.Empty;
        public uint gs_uiUserTableCount { get; set; }

        public override void Clear()
        {
            // The base fields are reset first. gs_strFBId goes back to empty rather than null.
            base.Clear();
            gs_iAccountSite = 0;
            gs_strFBId = string.Empty;
            gs_uiUserTableCount = 0;
        }
    }
}
