using System.Collections.Generic;

namespace FBCommonFramework.Data
{
    /// <summary>
    /// 소셜(FBCommon) 게임 결과: 룸 안의 전적, 레벨 경험치와 레벨업 보너스.
    /// </summary>
    public class GameResult : ServiceFramework.Data.GameResult
    {
        public int gs_iWinCountInRoom { get; set; }
        public int gs_iGameCountInRoom { get; set; }
        public long gs_llNetProfitInRoom { get; set; }
        public long gs_llTotalMoneyInRoom { get; set; }
        public long gs_nMinLevelExp { get; set; }
        public long gs_nMaxLevelExp { get; set; }
        public int gs_iLevelExp { get; set; }
        public int gs_iLevelId { get; set; }
        public long gs_llLevelUpBonusMoney { get; set; }

        /// <summary>
        /// The list is created once and only emptied by Clear. A reference taken from
        /// gs_vLevelExpInfo stays the same list across clears.
        /// </summary>
        protected List<LevelExpInfo> m_vLevelExpInfo = new List<LevelExpInfo>();
        public List<LevelExpInfo> gs_vLevelExpInfo
        {
            get { return m_vLevelExpInfo; }
        }

        public override void Clear()
        {
            // The base fields are reset first. A field added to this class needs its own reset
            // line below.
            base.Clear();
            gs_iWinCountInRoom = 0;
            gs_iGameCountInRoom = 0;
            gs_llNetProfitInRoom = 0;
            gs_llTotalMoneyInRoom = 0;
            gs_nMinLevelExp = 0;
            gs_nMaxLevelExp = 0;
            gs_iLevelExp = 0;
            gs_iLevelId = 0;
            gs_llLevelUpBonusMoney = 0;
            m_vLevelExpInfo.Clear();
        }
    }
}
