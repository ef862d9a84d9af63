namespace FBCommonFramework.Data
{
    /// <summary>
    /// 게임 종료 알림의 소셜(FBCommon) 플레이어 항목.
    /// </summary>
    public class EndGameFBPlayerInfo
    {
        public string gs_strPlayerID { get; set; } = string.Empty;
    }
}
