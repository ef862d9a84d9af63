using UnityEngine;

namespace ServiceFramework.Data
{
    /// <summary>
    /// 현재 플레이어의 정보를 가지는 클래스
    /// </summary>
    public class PlayerInfo
    {
        //====================================================
        //변수 선언 영역
        //====================================================
        /// <summary>
        /// 유저의 좌석번호
        /// </summary>
        protected uint m_uiSeatID;
        /// <summary>
        /// Seat 0 is the cleared value; GameModel treats only seats 1 to 9 as real table seats when
        /// it looks for the player in the game.
        /// </summary>
        public uint gs_uiSeatID
        {
            get { return m_uiSeatID; }
            set { m_uiSeatID = value; }
        }

        /// <summary>
        /// 플레이어의 총 게임 횟수
        /// </summary>
        protected int m_iGameCnt;
        public int gs_iGameCount
        {
            get { return m_iGameCnt; }
            set { m_iGameCnt = value; }
        }

        /// <summary>
        /// Not touched by Clear or Reset, so it keeps its value across rounds until set again.
        /// </summary>
        public int gs_nBettingGauge { get; set; }

        public int gs_iAvatarId { get; set; }

        /// <summary>
        /// Cleared to 0 by Clear but left alone by Reset.
        /// </summary>
        public int gs_nRoundWinCnt { get; set; }
        /// <summary>
        /// 플레이어 ID
        /// </summary>
		protected string m_strPlayerID = string.Empty;
        public string gs_strPlayerID
        {
            get { return m_strPlayerID; }
            set { m_strPlayerID = value; }
        }

        /// <summary>
        /// 플레이어의 닉네임
        /// </summary>
		protected string m_strNick = string.Empty;
        public string gs_strNick
        {
            get { return m_strNick; }
            set { m_strNick = value; }
        }

        /// <summary>
        /// 해당 플레이어의 게임 참여 여부(true : 게임 참여중, false : 게임 비참여)
        /// </summary>
        protected bool m_bIsAlive;
        public bool gs_bIsAlive
        {
            get { return m_bIsAlive; }
            set { m_bIsAlive = value; }
        }
        /// <summary>
        /// 해당 플레이어가 플레이어인지 구경꾼인지 여부(true : 플레이어, false : 구경꾼) 
        /// </summary>
        protected bool m_bIsPlayer;
        public bool gs_bIsPlayer
        {
            get { return m_bIsPlayer; }
            set { m_bIsPlayer = value; }
        }
        //GameModel.gs_MyuserInfo.m_llTotalMoney 와 같이 사용 금지 무.조.건
        //항상 GameModel.gs_MyuserInfo.gs_llTotalMoney 로 사용할 것
        /// <summary>
        /// 해당 플레이어가 보유하고 있는 머니양 
        /// </summary>
		protected long m_llTotalMoney;
        /// <summary>
        /// Use this property rather than the field so that any derived class sees every write.
        /// </summary>
        public long gs_llTotalMoney
        {
            get { return m_llTotalMoney; }
            set { m_llTotalMoney = value; }
        }

        /// <summary>
        /// 해당 플레이어의 게임 총배팅 금액
        /// </summary>
        protected long m_llPlayingMoney;
        /// <summary>
        /// In hold'em, GameModel subtracts total bet plus previous bet from this value when room
        /// info arrives. For example, 10000 minus (300 + 200) leaves 9800.
        /// </summary>
        public long gs_llPlayingMoney
        {
            get { return m_llPlayingMoney; }
            set { m_llPlayingMoney = value; }
        }
        /// <summary>
        /// 해당 플레이어의 게임 결과 머니양(+, -값이 다 포함되어있음)
        /// </summary>
        /// 
        private long m_llGameResultToTotalMoney;

        /// <summary>
        /// Signed: a loss is stored as a negative amount and a win as a positive one.
        /// </summary>
        public long gs_llGameResultToTotalMoney
        {
            get { return m_llGameResultToTotalMoney; }
            set { m_llGameResultToTotalMoney = value; }
        }

        /// <summary>
        /// 해당 플레이어의 사진
        /// </summary>
        protected string m_strPhoto = string.Empty;
        public string gs_strPhoto
        {
            get { return m_strPhoto; }
            set { m_strPhoto = value; }
        }

        /// <summary>
        /// 해당 플레이어의 레벨
        /// </summary>
        protected int m_iLevel;
        /// <summary>
        /// A level of 0 is stored as 1, so the getter never returns 0. Clear relies on this, since
        /// it writes 0 and then reads back 1.
        /// </summary>
        public int gs_iLevel
        {
            get { return m_iLevel; }
            set
            {
                // Only exactly 0 is mapped to 1; negative values are stored as given.
                if (value == 0)
                {
                    m_iLevel = 1;
                }
                else
                {
                    m_iLevel = value;
                }
            }
        }

        public string gs_strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// Clear does not reset this field, so a name can outlive Clear.
        /// </summary>
        protected string m_strName = string.Empty;

        /// <summary>
        /// 레벨 Exp
        /// </summary>
        protected int m_iLevelExp;
        public int gs_iLevelExp
        {
            get { return m_iLevelExp; }
            set { m_iLevelExp = value; }
        }

        /// <summary>
        /// 해당 플레이어의 블라인드배팅금액
        /// </summary>
        protected long m_llBlindBetMoney;
        public long gs_llBlindBetMoney
        {
            get { return m_llBlindBetMoney; }
            set
            {
                m_llBlindBetMoney = value;
            }
        }

        /// <summary>
        /// 해당 플레이어의 라운드당 배팅금액
        /// </summary>
        protected long m_llRoundMoneyOnly;
        public long gs_llRoundMoneyOnly
        {
            get { return m_llRoundMoneyOnly; }
            set { m_llRoundMoneyOnly = value; }
        }

        /// <summary>
        /// 게임 결과 전체 패킷(EndGame_Noti)을 수신했는지 여부
        /// </summary>
        protected bool m_bIsEndGameNotiReceive;
        /// <summary>
        /// StartGameInfo sets this to false for every listed player, and Reset sets it to false as
        /// well.
        /// </summary>
        public bool gs_bIsEndGameNotiReceive
        {
            get { return m_bIsEndGameNotiReceive; }
            set { m_bIsEndGameNotiReceive = value; }
        }

        /// <summary>
        /// This is separate from gs_iLevel and skips the 0 to 1 rule that gs_iLevel applies.
        /// </summary>
        public int gs_uiLevel { get; set; }

        public int gs_uiLeagueGroup { get; set; }

        public int gs_iNetworkPing { get; set; }

        /// <summary>
        /// GameModel에서 클래스를 초기화할때 내부적으로 호출되는 메서드.
        /// 절대 지우면 안된다!
        /// </summary>
        public PlayerInfo()
        {
			// The constructor runs Clear, so a new instance already holds the cleared defaults,
			// including level 1. A derived class that overrides Clear will have its override run
			// here before its own constructor body runs.
			Clear ();
        }

        /// <summary>
        /// 라운드가 끝날때 PlayerInfo 클래스 변수들을 초기화 시켜주는 메서드.
        /// 만약 다른 메서드에서 특정 변수를 초기화 한다면 Clear()메서드로 이동시킬것.
        /// 이때 확인이 필요함.
        /// </summary>
        public virtual void Clear()
        {
            gs_uiSeatID = 0;
            gs_iGameCount = 0;
            gs_strPlayerID = string.Empty;
            gs_strNick = string.Empty;
            gs_bIsAlive = false;
            gs_bIsPlayer = false;
            
            // Writes the fields directly, so the property setters are bypassed.
            m_llTotalMoney = 0;
            m_llPlayingMoney = 0;
            gs_strPhoto = string.Empty;
            gs_iLevel = 0;
			m_iLevelExp = 0;
            m_llBlindBetMoney = 0;
            m_llRoundMoneyOnly = 0;
            gs_llGameResultToTotalMoney = 0;
            gs_nRoundWinCnt = 0;
            m_bIsEndGameNotiReceive = false;
        }

        /// <summary>
        /// Reset is lighter than Clear: seat, identity, money and game count all survive, so the
        /// player stays at the table for the next game.
        /// </summary>
        public virtual void Reset()
        {
            //게임이 다 끝난 후 (공개정산 표시 시기가 끝난 후에 실행된다)
            gs_bIsAlive = false;
            //아직 최종 패킷을 수신하지 않은 상태로 설정한다
            m_bIsEndGameNotiReceive = false;
            m_llBlindBetMoney = 0;
            m_llRoundMoneyOnly = 0;
        }
    }
}
