using UnityEngine;

namespace ServiceFramework.Data
{
    /// <summary>
    /// 현재 방의 정보를 담는 구조체
    /// </summary>
    public class RoomInfo
    {
        //====================================================
        //변수 선언 영역
        //====================================================
        /// <summary>
        /// 룸 아이디
        /// </summary>
		protected int m_iRoomID = 1;
        /// <summary>
        /// The field starts at 1 but Clear sets it to 0, so a fresh instance and a cleared one
        /// differ.
        /// </summary>
        public int gs_iRoomID
        {
            get { return m_iRoomID; }
            set 
            { 
                m_iRoomID = value;
			}
        }

        /// <summary>
        /// 방이름
        /// </summary>
		protected string m_strRoomTitle = string.Empty;
        public string gs_strRoomTitle
        {
            get { return m_strRoomTitle; }
            set { m_strRoomTitle = value; }
        }

        /// <summary>
        /// 해당 방 생성자 닉넴
        /// </summary>
		protected string m_strRoomHost = string.Empty;
        public string gs_strRoomHost
        {
            get { return m_strRoomHost; }
            set { m_strRoomHost = value; }
        }

        /// <summary>
        /// 비공개여부(true : 비공개방, false : 공개방)
        /// </summary>
        protected bool m_bIsLockRoom;
        public bool gs_bIsLockRoom
        {
            get { return m_bIsLockRoom; }
            set { m_bIsLockRoom = value; }
        }

        /// <summary>
        /// 방별 최대 수용인원
        /// </summary>
        protected int m_iMaxPlayerCount;
        public int gs_iMaxPlayerCount
        {
            get { return m_iMaxPlayerCount; }
            set { m_iMaxPlayerCount = value; }
        }

        /// <summary>
        /// 방별 최대 관전 인원
        /// </summary>
        protected int m_iMaxViewerCount;
        public int gs_iMaxViewerCnt
        {
            get { return m_iMaxViewerCount; }
            set { m_iMaxViewerCount = value; }
        }
        
        /// <summary>
        /// 방의 진행 상태(true : 게임 시작, false : 게임 시작 안함)
        /// </summary>
        protected int m_iPlayState;
        /// <summary>
        /// Despite the true/false comment this is an int; Clear sets it to 0.
        /// </summary>
        public int gs_iPlayState
        {
            get { return m_iPlayState; }
            set { m_iPlayState = value; }
        }

        public int gs_iCurPlayerSeatID
        {
            get { return m_iCurPlayerSeatID; }
            set { m_iCurPlayerSeatID = value; }
        }
        protected int m_iCurPlayerSeatID;

		//포커에서 구경꾼들이 종목선택이 되도록 하기 위해..
		protected string m_strGameId = string.Empty;
		/// <summary>
		/// Lets spectators pick a game type in poker; Clear sets it to empty.
		/// </summary>
		public string gs_strGameId
		{
			get { return m_strGameId; }
			set { m_strGameId = value; }
		}

        /// <summary>
        /// 올인프로그레스 되는 순번이 다음 이냐
        /// </summary>
        protected bool m_bAllinNext;
        public bool gs_bAllinNext
        {
            get { return m_bAllinNext; }
            set { m_bAllinNext = value; }
        }

        /// <summary>
        /// GameModel에서 클래스를 초기화할때 내부적으로 호출되는 메서드.
        /// 절대 지우면 안된다!
        /// </summary>
        public RoomInfo()
        { }

        public virtual void Clear() 
        {
            gs_iRoomID = 0;
            m_strRoomTitle = string.Empty;
            m_strRoomHost = string.Empty;
            m_bIsLockRoom = false;
            m_iMaxPlayerCount = 0;
            m_iMaxViewerCount = 0;
            m_iPlayState = 0;
            m_iCurPlayerSeatID = 0;

			m_strGameId = string.Empty;
            m_bAllinNext = false;
        }


        /// <summary>
        /// Does nothing, so room state lasts across a game reset and is only wiped by Clear.
        /// </summary>
        public virtual void Reset()
        {

        }
    }
}
