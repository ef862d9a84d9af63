using System.Collections.Generic;

namespace FBCommonFramework.Data
{
    /// <summary>
    /// 소셜(FBCommon) 룸 정보. 좌석 플레이어의 소셜 정보 목록을 더한다.
    /// </summary>
    public class RoomInfo : PokerFramework.Data.RoomInfo
    {
        protected List<GamePlayerInfo> m_vFBCommonPlayerInfo = new List<GamePlayerInfo>();

        public List<GamePlayerInfo> gs_vFBCommonPlayerInfo
        {
            get { return m_vFBCommonPlayerInfo; }
        }

        public override void Clear()
        {
            base.Clear();
            m_vFBCommonPlayerInfo.Clear();
        }

        /// <summary>
        /// 플레이어 아이디로 소셜 정보를 찾는다. 없으면 null.
        /// </summary>
        public GamePlayerInfo GetPlayerInfo(string strPlayerID)
        {
            for (int i = 0; i < m_vFBCommonPlayerInfo.Count; ++i)
            {
                if (m_vFBCommonPlayerInfo[i].gs_strPlayerID == strPlayerID)
                    return m_vFBCommonPlayerInfo[i];
            }
            return null;
        }
    }
}
