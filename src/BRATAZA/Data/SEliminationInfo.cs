/*
 * Plain record of one seat's elimination-round flag, total money and player identity, with no
 * behaviour of its own.
 */
using UnityEngine;

namespace BRATAZA.Data
{
    public class SEliminationInfo
    {
        public bool bEliminationRound = false;
        public uint uiSeatid = 0;
        public long llTotalMoney = 0;
        public string strPlayerId = string.Empty;
        public string strName = string.Empty;
    }

}
