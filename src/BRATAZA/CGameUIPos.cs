/*
 * Holds the blackjack table's scene anchors: dealer image and dialog, card spawn and discard
 * points, chip piles, and per-seat positions for cards and chips. Init registers the card and chip
 * object pools and assembles the per-seat inspector lists into lookup tables. The Get methods turn
 * a 1-based seat ID, a hands ID and a betting order into an anchor. To do so they ask that seat's
 * UIE_Player for its split count and the bettor's order. Init must run once before any lookup,
 * because the tables start empty and are appended to without being cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class CGameUIPos : MonoBehaviour
    {
        private InGameSceneController BLACKJACK_VIEW;

        // 딜러 이미지
        [SerializeField] private GameObject m_poDealerImg;
        // 딜러 대화 곳
        [SerializeField] private GameObject m_poDialog;
        // 카드 오브젝트
        [SerializeField] private GameObject cardPrefab;
        // 칩 오브젝트
        [SerializeField] private GameObject chipPrefab;
        // 칩 이동 오브젝트
        [SerializeField] private GameObject chipsMovePrefab;
        // 칩 파일 오브젝트
        [SerializeField] private GameObject chipsPilePrefab;
        // 카드 생성 오브젝트
        [SerializeField] private GameObject m_poCardStart;
        // 카드 쓰레기장 오브젝트
        [SerializeField] private GameObject m_poCardGarbage;
        // 딜러 카드 포지션 오브젝트 A가 선택되어 있으면 자동으로 꾸겨지는 오브젝트
        [SerializeField] private GameObject m_poDealerCard;
        // 칩 풀 오브젝트
        [SerializeField] private GameObject m_poChipPool;
        // 딜러 칩 오브젝트 
        [SerializeField] private GameObject dealerChips;
        // 가져온 딜러 칩 
        [SerializeField] private GameObject m_poDealerTakeChipPile;
        // 가져온 딜러 칩 
        [SerializeField] private GameObject m_poDealerTakeChipPileEnd;
        // StartDealCard 시작 포지션 List
        [SerializeField] private List<Transform> m_vFirstDealCardPos = new List<Transform>();
        // SplitCard 시작 포지션 List
        [SerializeField] private List<GameObject> m_vSplitCardPos_Seat1 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vSplitCardPos_Seat2 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vSplitCardPos_Seat3 = new List<GameObject>();
        /// <summary>
        /// Per-seat split card anchors, filled in Init and indexed by seat ID minus one, then by
        /// split hand index.
        /// </summary>
        private List<List<GameObject>> m_vSplitCardPos = new List<List<GameObject>>();
        [SerializeField] private List<GameObject> m_vPlayerTakeChip = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vPlayerTakeChip2 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vPlayerTakeChipsPile = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vPlayerTakeChipsPileEnd = new List<GameObject>();
        /// <summary>
        /// Unlike its neighbours this list has no initializer, so it is null unless assigned in the
        /// inspector.
        /// </summary>
        [SerializeField] private List<GameObject> m_vBossChipPos;

        [SerializeField] private List<GameObject> m_vAvartarPos = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vTurnEffectPos = new List<GameObject>();

        #region 메인 칩 포지션
        [SerializeField] private List<GameObject> m_vMainChipPos_Seat1 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vMainChipPos_Seat2 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vMainChipPos_Seat3 = new List<GameObject>();

        /// <summary>
        /// X축 - 좌석 번호
        /// Y축 - Split 슬롯
        /// 베팅 포지션 오브젝트 (강제 베팅 가능성)
        /// </summary>
        private List<List<GameObject>> m_vMainChipPos = new List<List<GameObject>>();


        /// <summary>
        /// The two serializable wrappers let the inspector edit the seat, hand and position layout,
        /// which Unity cannot serialize as nested lists; Init copies that layout into
        /// m_vSplitChipPos.
        /// </summary>
        [System.Serializable]
        public struct SplitChipHand
        {
            public GameObject[] splitChipPos;
        }

        [System.Serializable]
        public struct SplitChipSeat
        {
            public List<SplitChipHand> splitChipHands;
        }

        [SerializeField]
        public List<SplitChipSeat> splitChipSeat;

        /// <summary>
        /// Split 배팅 포지션 오브젝트
        /// 첫번째 축은 좌석 번호
        /// 두번째 축은 Split 되는 개수(4개)
        /// 세번째 축은 Split 칩을 놓아야 할 위치 정보(갯수)
        /// </summary>
        private List<List<List<GameObject>>> m_vSplitChipPos = new List<List<List<GameObject>>>();
        #endregion

        #region 사이드 칩 포지션
        /// <summary>
        /// The pair and insurance lists below follow the same per-seat layout as the main chip
        /// lists.
        /// </summary>
        [SerializeField] private List<GameObject> m_vPairChipPos_Seat1 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vPairChipPos_Seat2 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vPairChipPos_Seat3 = new List<GameObject>();

        /// <summary>
        /// X축 - 좌석 번호
        /// Y축 - Pair 슬롯
        /// Pair 베팅 포지션 오브젝트
        /// </summary>
        private List<List<GameObject>> m_vPairChipPos = new List<List<GameObject>>();

        [SerializeField] private List<GameObject> m_vInsuarChipPos_Seat1 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vInsuarChipPos_Seat2 = new List<GameObject>();
        [SerializeField] private List<GameObject> m_vInsuarChipPos_Seat3 = new List<GameObject>();

        /// <summary>
        /// X축 - 좌석 번호
        /// Y축 - Insurance 슬롯
        /// Insurance 베팅 포지션 오브젝트
        /// </summary>
        private List<List<GameObject>> m_vInsuarChipPos = new List<List<GameObject>>();
        #endregion

        public void LoadSceneController()
        {
            // Found by scene object name; the field keeps its old value if no such object exists.
            var _BLACKJACKViewObj = GameObject.Find("InGameSceneController");
            if (_BLACKJACKViewObj != null)
            {
                BLACKJACK_VIEW = _BLACKJACKViewObj.GetComponent<InGameSceneController>();
            }
        }

        public GameObject gs_poDealerImg
        {
            get
            {
                return m_poDealerImg;
            }
        }
        public GameObject gs_poDialog
        {
            get
            {
                return m_poDialog;
            }
        }
        public List<GameObject> gs_vAvartarPos { get { return m_vAvartarPos; } }
        public List<GameObject> gs_vTurnEffectPos { get { return m_vTurnEffectPos; } }
        public GameObject gs_poCardStart
        {
            get
            {
                return m_poCardStart;
            }
        }
        public GameObject gs_poCardGarbage
        {
            get
            {
                return m_poCardGarbage;
            }
        }
        public GameObject gs_poDealerCard
        {
            get
            {
                return m_poDealerCard;
            }
        }
        public List<Transform> gs_vFirstDealCardPos
        {
            get
            {
                return m_vFirstDealCardPos;
            }
        }

        public GameObject DealerChips { get { return dealerChips; } }
        public GameObject gs_poDealerTakeChipPile
        {
            get
            {
                return m_poDealerTakeChipPile;
            }
        }
        public GameObject gs_poDealerTakeChipPileEnd
        {
            get
            {
                return m_poDealerTakeChipPileEnd;
            }
        }

        public List<GameObject> gs_vPlayerTakeChip
        {
            get
            {
                return m_vPlayerTakeChip;
            }
        }
        public List<GameObject> gs_vPlayerTakeChip2
        {
            get
            {
                return m_vPlayerTakeChip2;
            }
        }
        public List<GameObject> gs_vPlayerTakeChipsPile
        {
            get
            {
                return m_vPlayerTakeChipsPile;
            }
        }
        public List<GameObject> gs_vPlayerTakeChipsPileEnd
        {
            get
            {
                return m_vPlayerTakeChipsPileEnd;
            }
        }
        public List<GameObject> gs_vBossChipPos { get { return m_vBossChipPos; } }

        private void Awake()
        {
        }

        private void Start()
        {
        }

        // 게임에 진입할 때 UI 위치 등을 가지고 있습니다.
        public void Init(InGameSceneController blackjackView)
        {
            BLACKJACK_VIEW = blackjackView;
            // Pool sizes and cache types go to ObjectPool as given. Cards spawn under the card
            // start anchor, and chips under the chip pool anchor.
            ObjectPool.Register(e_POOLTYPE.CARD, m_poCardStart, cardPrefab, 52, e_CACHETYPE.LIMIT);
            ObjectPool.Register(e_POOLTYPE.MOVE, m_poChipPool, chipsMovePrefab, 1, e_CACHETYPE.UNLIMIT);
            ObjectPool.Register(e_POOLTYPE.POOLCHIP_SMALL, m_poChipPool, chipPrefab, 75, e_CACHETYPE.UNLIMIT);
            ObjectPool.Register(e_POOLTYPE.PILE_DEALER, m_poChipPool, chipsPilePrefab, 3, e_CACHETYPE.UNLIMIT);
            ObjectPool.Register(e_POOLTYPE.PILE_PLAYER, m_poChipPool, chipsPilePrefab, 1, e_CACHETYPE.UNLIMIT);

            {
                // Split card lists go in at index 0, so callers subtract one from the seat ID.
                m_vSplitCardPos.Add(m_vSplitCardPos_Seat1);
                m_vSplitCardPos.Add(m_vSplitCardPos_Seat2);
                m_vSplitCardPos.Add(m_vSplitCardPos_Seat3);

                // Seat 1's list is added twice, so index 0 is filler and a 1-based seat ID indexes
                // the table directly. The pair and insurance tables below do the same.
                m_vMainChipPos.Add(m_vMainChipPos_Seat1);
                m_vMainChipPos.Add(m_vMainChipPos_Seat1);
                m_vMainChipPos.Add(m_vMainChipPos_Seat2);
                m_vMainChipPos.Add(m_vMainChipPos_Seat3);

                // Copies each seat's hands, and each hand's position array, into new lists in
                // inspector order; the split table is indexed by seat ID minus one.
                for (int i = 0; i < splitChipSeat.Count; ++ i)
                {
                    var _vSplitChipPos = new List<List<GameObject>>();
                    for (int j = 0; j < splitChipSeat[i].splitChipHands.Count; ++ j)
                    {
                        var _vSplitChipPosHands = splitChipSeat[i].splitChipHands[j];
                        var _vSplitChipPosHandsList = new List<GameObject>();
                        for (int k = 0; k < _vSplitChipPosHands.splitChipPos.Length; ++k)
                        {
                            _vSplitChipPosHandsList.Add(_vSplitChipPosHands.splitChipPos[k]);
                        }
                        _vSplitChipPos.Add(_vSplitChipPosHandsList);
                    }
                    m_vSplitChipPos.Add(_vSplitChipPos);
                }

                m_vPairChipPos.Add(m_vPairChipPos_Seat1);
                m_vPairChipPos.Add(m_vPairChipPos_Seat1);
                m_vPairChipPos.Add(m_vPairChipPos_Seat2);
                m_vPairChipPos.Add(m_vPairChipPos_Seat3);

                m_vInsuarChipPos.Add(m_vInsuarChipPos_Seat1);
                m_vInsuarChipPos.Add(m_vInsuarChipPos_Seat1);
                m_vInsuarChipPos.Add(m_vInsuarChipPos_Seat2);
                m_vInsuarChipPos.Add(m_vInsuarChipPos_Seat3);
            }
        }

        private void OnDestroy()
        {
            BLACKJACK_VIEW = null;
            m_vFirstDealCardPos = null;
            m_vSplitCardPos = null;
            m_vSplitChipPos = null;
            m_vMainChipPos = null;
            m_vPairChipPos = null;
            m_vInsuarChipPos = null;
            m_vPlayerTakeChip = null;
            m_vPlayerTakeChip2 = null;
            m_vPlayerTakeChipsPile = null;
            m_vPlayerTakeChipsPileEnd = null;
            m_vTurnEffectPos = null;

        }

        /// <summary>
        /// Finds the chip anchor where a bettor's main bet sits on a given seat and hand; an
        /// _iOrder of -1 lets the seat supply the bettor's order.
        /// </summary>
        public GameObject GetMainChipPos(int _uiBetSeatID, int _uiHandsId, int _uiBetPlayerSeatId, int _iOrder = -1)
        {
            GameObject _oChipPos = null;

            int _iOrderIndex = 0;

            // Reloads the controller by name if Init has not supplied one.
            if (BLACKJACK_VIEW == null)
            {
                LoadSceneController();
            }

            // gs_vGamePlayerUI is 0-based, so seat ID 1 maps to entry 0.
            UIE_Player _oMainPlayer = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatID - 1];

            int _uiSplitCount = _oMainPlayer.gs_uiSplitCount;
            // An order of -1 asks the seat for the bettor's order on this hand; any other value is
            // used as given.
            if (-1 == _iOrder)
            {
                _iOrderIndex = _oMainPlayer.GetMainPlayerOrder(_uiHandsId, _uiBetPlayerSeatId);
            }
            else
            {
                _iOrderIndex = _iOrder;
            }
            // If the bettor has no order on the requested hand but the seat has split, hands 1 to
            // 4 are tried in turn, and the first order found is used.
            if (_iOrderIndex == -1 && 0 < _uiSplitCount)
            {
                for (int i = 1; i < 5; ++i)
                {
                    _iOrderIndex = _oMainPlayer.GetMainPlayerOrder(i, _uiBetPlayerSeatId);
                    if (_iOrderIndex != -1)
                    {
                        break;
                    }
                }
            }

            // A negative order returns null.
            if (_iOrderIndex < 0)
            {
                return _oChipPos;
            }

            int _iBetSeatIDIndex = _uiBetSeatID;
            int _iHandsIdIndex = _uiHandsId;

            // Hands ID 0 or 1 uses the main chip table, indexed by seat ID directly; an
            // out-of-range seat or order also yields null.
            if (_uiHandsId <= 1)
            {
                if (m_vMainChipPos.Count > _iBetSeatIDIndex &&
                    m_vMainChipPos[_iBetSeatIDIndex].Count > _iOrderIndex)
                {
                    _oChipPos = m_vMainChipPos[_iBetSeatIDIndex][_iOrderIndex];
                }
            }
            else
            {
                // 유저가 고른 좌석에 Split 한 Hands이 1장이면 _uiSplitCount = 4
                // 유저가 고른 좌석에 Split 한 Hands이 2장이면 _uiSplitCount = 3
                // 유저가 고른 좌석에 Split 한 Hands이 3장이면 _uiSplitCount = 2
                // 유저가 고른 좌석에 Split 한 Hands이 4장이면 _uiSplitCount = 1
                int _iSplitHandsRealIndex = (_uiSplitCount == 1) ? _iHandsIdIndex - 1 : _iHandsIdIndex - 2;
                // Split hands map to a table index of hands ID minus 1 when the split count is 1,
                // and minus 2 otherwise. Hands ID 3 with split count 2 gives index 1, and with
                // split count 1 gives index 2. The nested checks return null when the seat, hand
                // or order is out of range.
                if (m_vSplitChipPos.Count >= _iBetSeatIDIndex &&
                    m_vSplitChipPos[_iBetSeatIDIndex - 1].Count > _iSplitHandsRealIndex &&
                    m_vSplitChipPos[_iBetSeatIDIndex - 1][_iSplitHandsRealIndex].Count > _iOrderIndex
                    )
                {
                    // _iBetSeatIDIndex는 유저 seatID
                    if(_iOrderIndex >= 0)
                        _oChipPos = m_vSplitChipPos[_iBetSeatIDIndex - 1][_iSplitHandsRealIndex][_iOrderIndex];
                }
            }

            return _oChipPos;
        }

        public GameObject GetPairChipPos(int _uiBetSeatID, int _uiBetPlayerSeatId, int _iOrder = -1)
        {
            GameObject _oChipPos = null;
            // The order comes from the seat's pair order for this bettor, and a negative order
            // returns null. Otherwise the pair table is indexed by seat ID directly.
            UIE_Player _oMainPlayer = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatID - 1];

            int _iOrderIndex = _oMainPlayer.GetPairPlayerOrder(_uiBetPlayerSeatId);
            if (_iOrderIndex < 0)
            {
                return _oChipPos;
            }

            _oChipPos = m_vPairChipPos[_uiBetSeatID][_iOrderIndex];

            return _oChipPos;
        }

        public GameObject GetInsuarChipPos(int _uiBetSeatID, int _uiBetPlayerSeatId, int _iOrder = -1)
        {
            int _iOrderIndex = 0;

            // The caller must pass a seat and bettor that have an insurance order, since the
            // result indexes the 1-based insurance table directly.
            _iOrderIndex = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatID - 1].GetInsuarOrder(_uiBetPlayerSeatId);

            return m_vInsuarChipPos[_uiBetSeatID][_iOrderIndex];
        }

        public GameObject GetOrderToMainChipPos(int _uiBetSeatID, int _uiHandsId, int _iOrder)
        {
            GameObject _oChipPos = null;

            // Seat IDs of 0 or less return null. Here the caller supplies the order, and the
            // seat's own order is not consulted.
            if (0 < _uiBetSeatID)
            {
                UIE_Player _oMainPlayer = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatID - 1];

                int _uiSplitCount = _oMainPlayer.gs_uiSplitCount;

                int _iBetSeatIDIndex = _uiBetSeatID;
                int _iHandsIdIndex = _uiHandsId;

                if (_uiHandsId <= 1)
                {
                    // Main positions are returned only for seat IDs 1 to 5 and orders 0 to 3.
                    if (0 < _iBetSeatIDIndex && 5 >= _iBetSeatIDIndex &&
                        0 <= _iOrder && 3 >= _iOrder)
                    {
                        _oChipPos = m_vMainChipPos[_iBetSeatIDIndex][_iOrder];
                    }
                }
                else
                {
                    // Same split index rule as GetMainChipPos but without range checks, so the
                    // seat, hand and order must exist in the split table.
                    int _iSplitHandsRealIndex = (_uiSplitCount == 1) ? _iHandsIdIndex - 1 : _iHandsIdIndex - 2;

                    // 유저가 고른 좌석에 Split 한 Hands이 1장이면 _uiSplitCount = 4
                    // 유저가 고른 좌석에 Split 한 Hands이 2장이면 _uiSplitCount = 3
                    // 유저가 고른 좌석에 Split 한 Hands이 3장이면 _uiSplitCount = 2
                    // 유저가 고른 좌석에 Split 한 Hands이 4장이면 _uiSplitCount = 1
                    _oChipPos = m_vSplitChipPos[_iBetSeatIDIndex - 1][_iSplitHandsRealIndex][_iOrder];
                }
            }

            return _oChipPos;
        }

        public Transform GetMainCardPos(int _uiBetSeatId, int _uiHandsId)
        {
            Transform _oChipPos = null;

            // Hands ID 0 or 1 uses the first-deal anchor, indexed by seat ID directly. Split hands
            // read the split card table at seat ID minus one, with the same hand index rule as the
            // chip lookups.
            if (_uiHandsId <= 1)
            {
                _oChipPos = m_vFirstDealCardPos[_uiBetSeatId];
            }
            else
            {
                // 유저가 고른 좌석에 Split 한 Hands이 1장이면 _uiSplitCount = 4
                // 유저가 고른 좌석에 Split 한 Hands이 2장이면 _uiSplitCount = 3
                // 유저가 고른 좌석에 Split 한 Hands이 3장이면 _uiSplitCount = 2
                // 유저가 고른 좌석에 Split 한 Hands이 4장이면 _uiSplitCount = 1

                int _uiSplitCount = BLACKJACK_VIEW.gs_vGamePlayerUI[_uiBetSeatId - 1].gs_uiSplitCount;
                _oChipPos = m_vSplitCardPos[_uiBetSeatId - 1][(_uiSplitCount == 1) ? _uiHandsId - 1 : _uiHandsId - 2].transform;
            }

            return _oChipPos;
        }

        public Transform GetMainFirstCardPos(int _uiBetSeatId)
        {
            Transform _oChipPos = null;
            // Always the first-deal anchor for the seat, whatever the split state.
            _oChipPos = m_vFirstDealCardPos[_uiBetSeatId];

            return _oChipPos;
        }
    }
}
