/*
 * Plain holder for one round's tournament result: rank, channel code, flags for last result,
 * abstention win and tie break, prize texts, and a per-entry results list that starts empty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA.Data
{
    public class SRoundTournamentResultInfo
    {
        public int nRank;
        public long nTournamentResultChannelCode = 0;
        public bool bIsLastResult = false;
        public bool bIsAbstentionWin = false;
        public bool bIsTieBreak = false;
        public string strPrizeMoney = string.Empty;
        public string strTotalPrizeMoney = string.Empty;
        public List<Telsavex.Quatano.Blackjack.Room._TournamentResult> vRoundTournamentResult = new List<Telsavex.Quatano.Blackjack.Room._TournamentResult>();
    }
}
