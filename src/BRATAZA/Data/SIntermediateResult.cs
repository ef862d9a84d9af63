/*
 * Holds the money change that one player's bet or side action produced at a seat, together with an
 * event type number. Clear and Reset run the same assignments, and until one of them runs the
 * player id is null rather than empty.
 */
using UnityEngine;

namespace BRATAZA.Data
{
    //플레이어의 배팅 종료
    //배팅/트리플블랙잭 종료 액션
    //IntermediateResult_Ntf
    //플레이어의 배팅 액션 트리플블랙잭 액션에 대한 결과

    public class SIntermediateResult //& SIntermediateResult
    {
        public string gs_strBetPlayerId { get; set; }
        public uint gs_uiBetPlayerSeatId { get; set; }
        public uint gs_uiBetSeatId { get; set; }
        public long gs_llChangedMoney { get; set; }
        public int gs_nTypeMegaTMEvent { get; set; }
        public void Clear()
        {
            gs_strBetPlayerId = string.Empty;
            gs_uiBetPlayerSeatId = 0;
            gs_uiBetSeatId = 0;
            gs_llChangedMoney = 0;
            gs_nTypeMegaTMEvent = 0;
        }

        public void Reset()
        {
            gs_strBetPlayerId = string.Empty;
            gs_uiBetPlayerSeatId = 0;
            gs_uiBetSeatId = 0;
            gs_llChangedMoney = 0;
            gs_nTypeMegaTMEvent = 0;
        }
    }

}
