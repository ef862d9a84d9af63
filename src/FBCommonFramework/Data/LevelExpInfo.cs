namespace FBCommonFramework.Data
{
    /// <summary>
    /// 족보별 경험치 추가 비율.
    /// </summary>
    public class LevelExpInfo
    {
        public float gs_nExpAdditionalRate { get; set; }
        public int gs_iHandRanking { get; set; }
    }
}
