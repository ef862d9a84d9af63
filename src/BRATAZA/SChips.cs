using UnityEngine;
using System.Collections;

using BRATAZA;

namespace BRATAZA
{
    /// <summary>
    /// HOW TO USE THIS SOCRE :
    /// 1. Node attach
    /// 2. Set initial value + Chips() 함수 호출
    /// 3. until do chips
    /// </summary>
    public class SChips : MonoBehaviour
    {
        /// <summary>
        /// The single pile every method here forwards to; most of them dereference it without a
        /// null check, so it must be assigned in the inspector before Init is called.
        /// </summary>
        [SerializeField]
        private CChipsPile m_oMainChips = null;
        // 코드에서 생성하지 않는 경우는 object pool 을 사용한다
        private bool m_bUseObjectPool = false;

        #region PLAYER INFORMATION

        /// <summary>
        /// Anchor
        /// </summary>
        private Vector2 m_poChipPos = new Vector2();
        /// <summary>
        /// get,set this PlayerID
        /// </summary>
        private string m_strBetPlayerID = string.Empty;
        public string gs_strBetPlayerID
        {
            get { return m_strBetPlayerID; }
            // Writing an ID marks the pile as the local player's chip when it matches the
            // logged-in user, but a non-matching ID never clears the flag; call gs_bMyChip(false)
            // to reset it.
            set
            {
                m_strBetPlayerID = value;
                // CHECK MY
                if (null != NetworkManager.Instance.gs_myUserinfo && m_strBetPlayerID == NetworkManager.Instance.gs_myUserinfo.gs_strPlayerID)
                {
                    if (m_oMainChips)
                    {
                        m_oMainChips.gs_bMyChip = true;
                    }
                }
            }
        }

        private int m_iBetPlayerSeatId = 0;
        public int gs_uiBetPlayerSeatId
        {
            get { return m_iBetPlayerSeatId; }
            // Setting the seat also looks up the player and copies their ID through
            // gs_strBetPlayerID, so the "my chip" check runs too. An unknown seat leaves the
            // previous ID in place.
            set
            {
                m_iBetPlayerSeatId = value;
                var poPlayerInfo = NetworkManager.Instance.GetPlayerInfoWithSeatID(m_iBetPlayerSeatId) as BRATAZA.Data.SPlayerInfo;

                if (null != poPlayerInfo)
                {
                    gs_strBetPlayerID = poPlayerInfo.gs_strPlayerID;
                }
                else
                {

                }
            }
        }

        #endregion

        /// <summary>
        /// m_oMainChips 의 gs_bMyChip 를 활성화 하기 위함
        /// </summary>
        /// <param name="_bValue"></param>
        public void gs_bMyChip(bool _bValue)
        {
            if (m_oMainChips)
                m_oMainChips.gs_bMyChip = _bValue;
        }

        /// <summary>
        /// 01. Chip Initial
        /// </summary>
        public void Init(Vector2 vecChipAnchor, InGameSceneController BLACKJACK_VIEW, bool _bUseObjectPool = true)
        {
            // Must be stored before anything else, because Destroy decides whether to return the
            // node to the pool from this flag.
            m_bUseObjectPool = _bUseObjectPool;
            m_poChipPos = vecChipAnchor;
            // The limit of 10 chips per pile is applied before the pile's own Init runs, so that
            // Init sees it.
            SetPileMaxCount(10);

            // THIS INIT FUNCTION CALL : new anchor check
            m_oMainChips.Init(m_poChipPos);
            // The temporary target starts at the anchor, so an animation started without a new
            // target stays at the bet position.
            m_oMainChips.gs_ptTmpTarget = m_poChipPos;
            m_oMainChips.gs_bMoneyAnmationUsed = false;

            // Registers this pile with the scene controller; calling Init twice adds it twice.
            BLACKJACK_VIEW.gs_vGameChipManager.Add(this);
        }
        /// <summary>
        /// Information all clear
        /// </summary>
        public void Clear()
        {
            // 칩 초기화
            if (null != m_oMainChips)
            {
                // The pile's Reset may move the anchor, so the saved bet position is written back
                // afterwards.
                m_oMainChips.Reset();
                m_oMainChips.gs_poAnchor = m_poChipPos;
            }

            // 기본 정보 초기화
            m_strBetPlayerID = string.Empty;
            // Seat 0 means "no bettor", which is what IsEmpty tests. The fields are written
            // directly so the property setters skip the player lookup.
            m_iBetPlayerSeatId = 0;
            m_llChipMoney = 0;
        }
        /// <summary>
        /// Information all clear + PILE POOL CLEAR
        /// </summary>
        public void Destroy()
        {
            // 정보 및 자식 노드 초기화
            Clear();

            // 코드에서 생성하지 않는 경우는 object pool 을 사용한다
            if (m_bUseObjectPool)
            {
                // Both pool calls are made, the node going back to the pool before it is removed
                // from it.
                ObjectPool.RemoveTo(e_POOLTYPE.PILE_PLAYER, gameObject);
                ObjectPool.Remove(e_POOLTYPE.PILE_PLAYER, gameObject);
            }
        }
        /// <summary>
        /// 중앙값 가져오기
        /// </summary>
        /// <returns></returns>
        public Vector2 GetChipAnchor()
        {
            return m_oMainChips.gs_poAnchor;
        }
        /// <summary>
        /// 칩들의 중앙값 만들기
        /// </summary>
        /// <param name="_poAnchor"></param>
        public void SetChipAnchor(Vector2 _poAnchor)
        {
            m_poChipPos.x = _poAnchor.x;
            m_poChipPos.y = _poAnchor.y;

            // 코드상의 리소스를 사용한 경우 아래 코드로 진행하도록 한다
            if (null != m_oMainChips)
            {
                // The temporary target below has no null guard, so this method throws if the pile
                // is missing.
                m_oMainChips.gs_poAnchor = m_poChipPos;
            }

            // 칩의 위치를 처음 꽂은 위치로 초기화
            m_oMainChips.gs_ptTmpTarget = m_poChipPos;
        }
        /// <summary>
        /// 칩들이 당첨 후 가는 목표 설정
        /// </summary>
        public void SetChipTarget(Transform target)
        {
            m_oMainChips.TmpTarget = target;
        }
        /// <summary>
        /// 02 SECTION : like a temp target
        /// </summary>
        /// <param name="_poAnchor"></param>
        public void SetTempTargetAnchor(Vector2 _poAnchor)
        {
            m_oMainChips.gs_ptTmpTarget = _poAnchor;
        }
        /// <summary>
        /// 02 SECTION
        /// </summary>
        /// <param name="_iCount"></param>
        public void SetPileMaxCount(int _iCount)
        {
            m_oMainChips.gs_iPileMaxCount = _iCount;
        }
        /// <summary>
        /// 필 칩스를 생성할 때 칩 위치를 랜덤하게 배치할지 여부
        /// </summary>
        /// <param name="_bFlag"></param>
        public void SetRandomUsed(bool _bFlag)
        {
            m_oMainChips.gs_bRandomUsed = _bFlag;
        }
        /// <summary>
        /// 칩들의 위치 좌표 가져오기
        /// </summary>
        /// <returns></returns>
        public float GetPileChipPosY()
        {
            return m_oMainChips.gs_nPileChipEndPosY;
        }
        /// <summary>
        /// 칩 갯수 (애니메이션 연출에 따라 차이가 발생)
        /// </summary>
        /// <returns></returns>
        public int GetChipCount()
        {
            // This is the count of newly added chips, which can differ from the drawn chips while
            // an animation is still running.
            return m_oMainChips.gs_iNewAddChipCnt;
        }
        /// <summary>
        /// SCRIPT 받기용 ( 셔플 진행을 위함 )
        /// </summary>
        /// <returns></returns>
        public CChipsPile GetChip()
        {
            return m_oMainChips;
        }
        /// <summary>
        /// (gs_uiBetPlayerSeatId == 0)true / false
        /// </summary>
        public bool IsEmpty
        {
            // Seat 0 means empty, so a real seat numbered 0 would also read as empty.
            get { return gs_uiBetPlayerSeatId == 0; }
        }
        #region PHASE 2

        /// <summary>
        /// 베팅 금액
        /// </summary>
        private long m_llChipMoney = 0;
        /// <summary>
        /// 베팅 금액 받기
        /// </summary>
        /// <returns></returns>
        public long GetChipMoney()
        {
            return m_llChipMoney;
        }

        /// <summary>
        /// CHIPS (using chip script DONT USE TRANSFORM.POSITION) : INDEX OF PILE( MAIN CHIP MAX 7 / OTHER 10), MONEY(DRAW CHIP WITH MONEY)
        /// </summary>
        /// <param name="_llMoney"></param>
        /// <param name="_fReturn"></param>
        public void SetChipMoney(long _llMoney, ObjParamsDelegate _fReturn = null, float _nPileTime = 0, float _nPileGapTime = 0)
        {
            // The amount is stored even when it is zero or negative. Only a positive amount builds
            // chips, so zero leaves the existing chips on screen.
            m_llChipMoney = _llMoney;
            if (null != m_oMainChips && _llMoney > 0)
                m_oMainChips.ChipsPile(_llMoney, _fReturn, _nPileTime, _nPileGapTime);
        }

        /// <summary>
        /// 베팅 칩 금액 표시
        /// </summary>
        /// <param name="_bFlag"></param>
        public void ShowMoneyText(bool _bFlag, Transform target = null)
        {
            if (null != m_oMainChips)
                m_oMainChips.ShowMoneyText(_bFlag, target);
        }

        /// <summary>
        /// 베팅 금액 표시에서 ' | ' 문자 끄기
        /// </summary>
        /// <param name="_bFlag"></param>
        public void SetMoneyTextEllipsis(bool _bFlag)
        {
            m_oMainChips.gs_bMoneyTextEllipsis = _bFlag;
        }

        public void SetNewMoneyText(Vector3 pos, string _strMoney, bool bWinMoney = false)
        {
            m_oMainChips.SetNewMoneyText(pos, _strMoney, bWinMoney);
        }

        #region CHIPS MOVE

        /// <summary>
        /// pos move , con: CHIPS SET X = 0, Y = 0 AlpahValue 0 ~ 1 
        /// </summary>
        /// <param name="_poTarget">move target</param>
        /// <param name="_fMoveTime">move time</param>
        /// <param name="_fDelayTime">chip effect postion next chip goto</param>
        /// <param name="_nStartAlpha">alpha value start ex:(0, 1)</param>
        /// <param name="_nEndAlpha">alpha value end ex:(0, 1)</param>
        public void PileChipsToMove(Transform _poTarget, float _fMoveTime = 0.2f, float _fDelayTime = 0f, float _nStartAlpha = 1f, float _nEndAlpha = 1f, OneObjParamDelegate _fCallback = null, object _oCallbackData = null, OneObjParamDelegate _fUpdateCallback = null, object _fUpdateCallbackData = null)
        {
            if (null != m_oMainChips)
            {
                // Both money labels are hidden before the chips start moving, so no label is left
                // floating at the old position.
                m_oMainChips.ShowMoneyText(false, null);
                m_oMainChips.ShowNewMoneyText(false);
                m_oMainChips.PileChipsToMove(_poTarget, _fMoveTime, _fDelayTime, _nStartAlpha, _nEndAlpha, _fCallback, _oCallbackData, _fUpdateCallback, _fUpdateCallbackData);
            }
        }

        /// <summary>
        /// move parameters are read from the callback data table
        /// </summary>
        /// <param name="_fCallback"></param>
        /// <param name="_oCallbackData">_poTarget, _fMoveTime, _fDelayTime, _nStartAlpha, _nEndAlpha</param>
        public void PileChipsToMove(OneObjParamDelegate _fCallback, object _oCallbackData)
        {
            // The table must hold _poTarget as a Transform and the other four keys as boxed
            // floats. A missing key or a double value throws on unboxing. The whole table is
            // passed on to the callback as its data.
            Hashtable buffer = (Hashtable)_oCallbackData;
            if (null != m_oMainChips)
            {
                m_oMainChips.ShowMoneyText(false, null);
                m_oMainChips.ShowNewMoneyText(false);

                m_oMainChips.PileChipsToMove(
                    (Transform)buffer["_poTarget"],
                    (float)buffer["_fMoveTime"],
                    (float)buffer["_fDelayTime"],
                    (float)buffer["_nStartAlpha"],
                    (float)buffer["_nEndAlpha"],
                    _fCallback, _oCallbackData);
            }
        }

        /// <summary>
        /// pos move , con: CHIPS SET X = 0, Y = 0 AlpahValue 0 ~ 1 
        /// </summary>
        /// <param name="_poTarget">move target</param>
        /// <param name="targetPos">move target position</param>
        /// <param name="_fMoveTime">move time</param>
        /// <param name="_fDelayTime">chip effect postion next chip goto</param>
        /// <param name="_nStartAlpha">alpha value start ex:(0, 1)</param>
        /// <param name="_nEndAlpha">alpha value end ex:(0, 1)</param>
        public void PileChipsToMove(Transform _poTarget, Vector3 targetPos, float _fMoveTime, float _fDelayTime = 0f, float _nStartAlpha = 1f, float _nEndAlpha = 1f, OneObjParamDelegate _fCallback = null, object _oCallbackData = null, OneObjParamDelegate _fUpdateCallback = null, object _fUpdateCallbackData = null)
        {
            if (null != m_oMainChips)
            {
                m_oMainChips.ShowMoneyText(false, null);
                m_oMainChips.ShowNewMoneyText(false);
                m_oMainChips.PileChipsToMove(_poTarget, targetPos, _fMoveTime, _fDelayTime, _nStartAlpha, _nEndAlpha, _fCallback, _oCallbackData, _fUpdateCallback, _fUpdateCallbackData);
            }
        }

        #endregion

        #region BEZIER CURVE

        /// <summary>
        /// auto alpha value change 0 -> 1
        /// </summary>
        /// <param name="_poTarget">move target</param>
        /// <param name="_fMoveTime">move time</param>
        /// <param name="_fDelayTime">chip effect postion next chip goto</param>
        /// <param name="_nEndAlpha">alpha value end ex:(0, 1)</param>
        public void PileChipsToBezierMove(Transform _poTarget, float _fMoveTime, float _fDelayTime, float _nEndAlpha, OneObjParamDelegate _fCallback, object _fCallbackData = null)
        {
            if (null != m_oMainChips)
            {
                m_oMainChips.PileChipsToBezierMove(_poTarget, _fMoveTime, _fDelayTime, _nEndAlpha, _fCallback, _fCallbackData);
            }
        }

        public void PileChipsToBezierMove(OneObjParamDelegate _fCallback, object _oCallbackData = null)
        {

            // Same contract as the Hashtable overload of PileChipsToMove, without _nStartAlpha.
            // Unlike the straight moves, the money labels are not hidden here.
            Hashtable oData = (Hashtable)_oCallbackData;
            if (null != m_oMainChips)
            {
                m_oMainChips.PileChipsToBezierMove(
                    (Transform)oData["_poTarget"],
                    (float)oData["_fMoveTime"],
                    (float)oData["_fDelayTime"],
                    (float)oData["_nEndAlpha"],
                    _fCallback, _oCallbackData);
            }
        }

        #endregion

        /// <summary>
        /// 승리 시 칩이 날라가서 파묻히는 연출
        /// </summary>
        /// <param name="_llMoney">머니</param>
        /// <param name="_ptTargetVector2">목표 지점</param>
        /// <param name="_iAlphaS">시작 알파값</param>
        /// <param name="_iAlphaE">끝알파</param>
        /// <param name="_fMoveTime">이동시간</param>
        /// <param name="_fDelayTime">다음 이동까지의 텀</param>
        /// <returns></returns>
        public void ChipsMoveParade(long _llMoney, Point _ptTargetVector2, int _iAlphaS, int _iAlphaE, float _fMoveTime, float _fDelayTime, long _llDealerMoney, ObjParamsDelegate _fnCallback = null, int _iSeatNo = 0)
        {
            if (null != m_oMainChips)
            {
                m_oMainChips.ShowMoneyText(false, null);
                m_oMainChips.ShowNewMoneyText(false);
                m_oMainChips.ChipsMoveParade(_llMoney, _ptTargetVector2, _iAlphaS, _iAlphaE, _fMoveTime, _fDelayTime, _llDealerMoney, _fnCallback, _iSeatNo);
            }
        }

        /// <summary>
        /// 승리 시 칩이 날라가서 파묻히는 연출
        /// </summary>
        /// <param name="_ptTargetVector2">목표 지점</param>
        /// <param name="_iAlphaS">알파</param>
        /// <param name="_iAlphaE">알파</param>
        /// <param name="_fMoveTime">이동시간</param>
        /// <param name="_fDelayTime">다음 이동까지의 텀</param>
        public void PileChipsParade(Point _ptTargetVector2, float _fMoveTime, float _fDelayTime, int _iAlphaS, int _iAlphaE, ObjParamsDelegate _fnCallback = null)
        {
            if (null != m_oMainChips)
            {
                m_oMainChips.ShowMoneyText(false, null);
                m_oMainChips.ShowNewMoneyText(false);
                m_oMainChips.PileChipsParade(_ptTargetVector2, _fMoveTime, _fDelayTime, _iAlphaS, _iAlphaE, _fnCallback);
            }
        }

        /// <summary>
        /// 칩이 날라가서 파묻히는 연출 + 튕기기
        /// </summary>
        /// <param name="_ptTargetVector2">목표지점 벡터</param>
        /// <param name="_fMoveTime">연출 스피드</param>
        /// <param name="_iAlphaE">투명도</param>
        /// <param name="_fnCallback">끝나고 실행할 함수</param>
        public void ChipsMoveActiniformAni(Point _ptTargetVector2, float _fMoveTime = 0.3f, float _fDelayTime = 0.01f, int _iAlphaE = 1, NoParamDelegate _fnCallback = null)
        {
            if (null != m_oMainChips)
            {
                // Money labels are not hidden before this animation.
                m_oMainChips.ChipsMoveActiniformAni(_ptTargetVector2, _fMoveTime, _fDelayTime, _iAlphaE, _fnCallback);
            }
        }
        #endregion
    }
}
