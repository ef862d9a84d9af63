namespace FBCommonFramework.Data
{
    /// <summary>
    /// 소셜(FBCommon) 게임 종료 정보.
    /// </summary>
    public class EndGameNoti : PokerFramework.Data.EndGameNoti
    {
    }
}
