/*
 * Gathers the constants, enums and lookup helpers that the blackjack client shares, plus one
 * process-wide map in GlobalValues. Most members are const, but CARDTYPE_MAXCOUNT,
 * TIMESPAN_1HOURS, WFFU and IgnoreTableUIDMap are plain static fields that any code can reassign
 * or mutate. The two channel helpers switch on the same numeric channel codes, one returning a
 * game ID string and the other an EGameType, so a code added to one usually belongs in both.
 * GetCardInfo splits a card ID into suit and rank numbers and display strings, using CARDALLCOUNT
 * and CARDTYPE_MAXCOUNT.
 */
namespace BRATAZA
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public static class GlobalValues
    {
        /// <summary>
        /// One dictionary instance for the life of the process, keyed by a long UID; nothing shown
        /// here adds, removes or clears entries, so whatever is stored stays until other code
        /// removes it.
        /// </summary>
        public static Dictionary<long, bool> IgnoreTableUIDMap = new Dictionary<long, bool>();
    }
    public class Define
    {
        /// <summary>
        /// SelectOpenCard_Ans.eResult; 0 is success.
        /// </summary>
        public enum SelectOpenCard_eResult
        {
            SelectOpenCard_eResult_Success = 0,
        }

        public const int SERVERQUERY_BALANCED = 0;
        public const int SERVERCODE_ESS = 0x5dd;
        public const uint ERROR_CODE_DUPLICATE_CONNECT = 0xC0107;
        /// <summary>
        /// These match DefineSeqKey's keys 9 and 10 in value, but here they are const, so unlike
        /// the DefineSeqKey static fields they can be used as switch case labels.
        /// </summary>
        public const uint SEQKEY_GET_MY_ASSET_INFO_IN_LOGIN = 9;
        public const uint SEQKEY_GET_MY_ASSET_INFO_FOR_REFRESH_MYINFO = 10;
        
        public const string GAMEID_HOLDEM = "HOLDEM";
        public const string GAMEID_HOLDEM_PINEAPPLE = "HOLDEM-PINEAPPLE";
        public const string GAMEID_BACCARAT = "BACCARAT";
        public const string GAMEID_SLOTMACHINE = "SLOTMACHINE";
        public const string GAMEID_BLACKJACK = "BLACKJACK";
        public const string GAMEID_BLACKJACK_ROUNDTOURNAMENT = "BLACKJACK-ROUND";
        public const string GAMEID_BLACKJACK_MEGATOURNAMENT = "BLACKJACK-MEGA";
        public const string GAMEID_BLACKJACK_SPINGO = "BLACKJACK-SPIN";
        public const string GAMEID_BLACKJACK_TUTORIAL = "BLACKJACK_TUTORIAL";
        /// <summary>
        /// The SUBGAMEID values use underscores where the GAMEID values use hyphens
        /// ("BLACKJACK-ROUND" against "BLACKJACK_ROUNDTOURNAMENT"), so the two sets never compare
        /// equal.
        /// </summary>
        public const string SUBGAMEID_BLACKJACK_ROUNDTOURNAMENT = "BLACKJACK_ROUNDTOURNAMENT";
        public const string SUBGAMEID_BLACKJACK_MEGAPRIZETOURNAMENT = "BLACKJACK_MEGAPRIZETOURNAMENT";
        public const string SUBGAMEID_BLACKJACK_FREEBET = "BLACKJACK_FREEBET";

        public const uint TABLECOLOR_NOVICE = 11718730;
        public const uint TABLECOLOR_GAMBLER = 7192032;
        public const uint TABLECOLOR_MASTER = 16739691;
        public const uint TABLECOLOR_CHAMP = 14317567;
        public const uint TABLECOLOR_STAR = 13421772;
        public const uint TABLECOLOR_LEGEND = 15519830;

        public const string STAGE_GLS_CONNECT = "stage_gls_connect";
        public const string STAGE_GMS_SERVERLISTEX_REQ_START = "stage_GMS_ServerListEx_Req_Start";
        public const string STAGE_GMS_SERVERLISTEX_REQ_FAIL = "stage_GMS_ServerListEx_Req_Fail";
        public const string STAGE_ESS_CONNECT_START = "stage_ess_connect_start";
        public const string STAGE_INITSESSION_REQ_START = "stage_InitSession_Req_Start";
        public const string STAGE_INITSESSION_REQ_FAIL = "stage_InitSession_Req_Fail";
        public const string STAGE_AUTH_REQ_START = "stage_Auth_Req_Start";
        public const string STAGE_AUTH_REQ_FAIL = "stage_Auth_Req_Fail";
        public const string STAGE_GETGAMEUSERMASTER_REQ_START = "stage_GetGameUserMaster_Req_Start";
        public const string STAGE_GETGAMEUSERMASTER_REQ_FAIL = "stage_GetGameUserMaster_Req_Fail";
        public const string STAGE_GETGAMEUSERASSETINFO_REQ_START = "stage_GetGameUserAssetInfo_Req_Start";
        public const string STAGE_GETGAMEUSERASSETINFO_REQ_FAIL = "stage_GetGameUserAssetInfo_Req_Fail";
        public const string STAGE_FACEBOOK_INIT_START = "stage_Facebook_Init_Start";
        public const string STAGE_GETUSERIDFROMFBIDLIST_REQ_START = "stage_GetUserIdFromFBIdList_Req_Start";
        public const string STAGE_GETUSERIDFROMFBIDLIST_REQ_FAIL = "stage_GetUserIdFromFBIdList_Req_fail";
        public const string STAGE_GETFRIENDGAMEINFO_REQ_START = "stage_GetFriendGameInfo_Req_Start";
        public const string STAGE_GETFRIENDGAMEINFO_REQ_FAIL = "stage_GetFriendGameInfo_Req_Fail";
        public const string STAGE_GETCHANNELINFOLISTALL_REQ_START = "stage_GetChannelInfoListAll_Req_Start";
        public const string STAGE_GETCHANNELINFOLISTALL_REQ_FAIL = "stage_GetChannelInfoListAll_Req_Fail";
        public const string STAGE_GETUTCTIME_REQ_START = "stage_GetUTCTime_Req_Start";
        public const string STAGE_GETUTCTIME_REQ_FAIL = "stage__GetUTCTime_Req_Fail";
        public const string STAGE_FIRSTLOADINGPAGE_CLOSE_SUCCESS = "stage_FirstLoadingPage_Close_Success";
        public const string STAGE_LOGIN = "stage_login";
        public const string STAGE_LOADING = "stage_loading";
        public const string STAGE_HOME = "stage_home";
        public const string STAGE_BETWEEN_HOME_AND_GAME = "stage_between_home_and_game";
        public const string STAGE_GAME = "stage_game";

        public const int CHATINPUT_MAX = 200;
        public const int MY_STATE_NONGAME = 0;
        public const int MY_STATE_STANDUP = 1;
        public const int MY_STATE_SITDOWN = 2;
        public const int MY_STATE_INGAME = 3;
        public const int MY_SOCKET_STATE_CONNECT = 0;
        public const int MY_SOCKET_STATE_DISCONNECT = 1;
        public const int SOUND_BIGCHIP_COUNT = 9;
        public const int BLACKJACK_CARDSIZE_SPLITW = 38;
        public const int BLACKJACK_CARDSIZE_SPLITH = 50;
		public const int BLACKJACK_CARDSIZE_NORMALW = 90;
		public const int BLACKJACK_CARDSIZE_NORMALH = 126;
        public const int CHIPWIDTH = 34;
        public const int CHIPHEIGHT = 32;
        public const uint NONE_RANK = 0x3e7;
        /// <summary>
        /// Suits 1 to 4 in this order are exactly the gs_uiKind values GetCardInfo produces, and
        /// KIND_MAXCOUNT equals the % 4 used there.
        /// </summary>
        public const uint KIND_SPADE = 1;
        public const uint KIND_DIAMOND = 2;
        public const uint KIND_HEART = 3;
        public const uint KIND_CLOVER = 4;
        public const int KIND_MAXCOUNT = 4;
        /// <summary>
        /// 0x34 is 52, one deck, equal to KIND_MAXCOUNT times CARDTYPE_MAXCOUNT (4 × 13);
        /// GetCardInfo reduces card IDs modulo this value.
        /// </summary>
        public const int CARDALLCOUNT = 0x34;
        public const int PLAYSTATE_PLAYING = 1;
        public const int PLAYSTATE_ALLINNEXT = 10;
        public const uint RANK_BLACKJACK = 200;
        public const uint RANK_DOUBLEDOWN = 10;
        public const uint RANK_PAIRWIN = 20;
        public const string TABLEKIND_NOVICE = "Novice";
        public const string TABLEKIND_GAMBLER = "Gambler";
        public const string TABLEKIND_MASTER = "Master";
        public const string TABLEKIND_CHAMP = "Champ";
        public const string TABLEKIND_STAR = "Star";
        public const string TABLEKIND_LEGEND = "Legend";
        /// <summary>
        /// TEXT_POS is (0, -26, 0) and LEFT_CHIP_GAP is (-40, 0, 0); Vector3 is a struct, so
        /// readers get copies and cannot alter the stored offsets.
        /// </summary>
        public static readonly Vector3 TEXT_POS = (Vector3.down * 26f);
        public static readonly Vector3 LEFT_CHIP_GAP = (Vector3.left * 40f);
        
        /// <summary>
        /// A single shared WaitForFixedUpdate that coroutines can yield repeatedly instead of
        /// allocating a new one per yield; it is not readonly, so it can be replaced.
        /// </summary>
        public static WaitForFixedUpdate WFFU = new WaitForFixedUpdate();


        public const string DIALOG_TYPE_EVENTSF_SUCCESS_FROM_FANPAGE = "DIALOG_TYPE_EVENTSF_SUCCESS_FROM_FANPAGE";
        public const string DIALOG_TYPE_EVENTSF_SUCCESS_FROM_FEED = "DIALOG_TYPE_EVENTSF_SUCCESS_FROM_FEED";
        public const string DIALOG_TYPE_EVENTSF_SUCCESS_FROM_MAUDAU = "DIALOG_TYPE_EVENTSF_SUCCESS_FROM_MAUDAU";
        public const string DIALOG_TYPE_EVENTSF_FAIL_BY_ALREADY_GET = "DIALOG_TYPE_EVENTSF_FAIL_BY_ALREADY_GET";
        public const string DIALOG_TYPE_EVENTSF_FAIL_BY_TIME_TERMINATE = "DIALOG_TYPE_EVENTSF_FAIL_BY_TIME_TERMINATE";
        public const string DIALOG_TYPE_EVENTSF_FAIL_BY_LIMIT_MAX_RECEIVE_PLAYER = "DIALOG_TYPE_EVENTSF_FAIL_BY_LIMIT_MAX_RECEIVE_PLAYER";
        public const string DIALOG_TYPE_EVENTSF_FAIL_BY_OTHER_ERROR = "DIALOG_TYPE_EVENTSF_FAIL_BY_OTHER_ERROR";
        public const string DIALOG_TYPE_EVENTSF_FANBONUS = "DIALOG_TYPE_EVENTSF_FANBONUS";

        /// <summary>
        /// Codes run contiguously from 0x83 to 0x8c; casting an integer outside that span gives an
        /// unnamed EBetType value, not an exception.
        /// </summary>
        public enum EBetType
        {
            BET_NOBET = 0x83,
            BET_BET = 0x84,
            BET_INSURANCE = 0x85,
            BET_EVENMONEY = 0x86,
            BET_SURRENDER = 0x87,
            BET_HIT = 0x88,
            BET_STAND = 0x89,
            BET_DOUBLEDOWN = 0x8a,
            BET_SPLIT = 0x8b,
            BET_SPECIALCHANGE = 0x8c
        }

        /// <summary>
        /// FREEBET is 0, the enum default, and also what GetGameTypeByChannelCode returns for any
        /// unlisted code.
        /// </summary>
        public enum EGameType
        {
            FREEBET,
            ROUND_TOURNAMENT,
            SPIN_AND_GO
        }

        public enum EReadyState
        {
            READY_INITBETTING = 2,
            READY_ENDGAME = 4,
            READY_SHUFFLE = 14,
            READY_PAIRBETRESULT = 0x15
        }

        /// <summary>
        /// Ranks 1 (ace) to 13 (king) are the same numbers GetCardInfo writes to gs_uiNumber, so a
        /// card's number compares directly against these.
        /// </summary>
        public static class CardID
        {
            public const uint NO_A = 1;
            public const uint NO_2 = 2;
            public const uint NO_3 = 3;
            public const uint NO_4 = 4;
            public const uint NO_5 = 5;
            public const uint NO_6 = 6;
            public const uint NO_7 = 7;
            public const uint NO_8 = 8;
            public const uint NO_9 = 9;
            public const uint NO_10 = 10;
            public const uint NO_J = 11;
            public const uint NO_Q = 12;
            public const uint NO_K = 13;
        }

        public static TimeSpan TIMESPAN_1HOURS = new TimeSpan(1, 0, 0);
        public const string TOURNAMENT_BETTINGSTATE_INITBETTING = "initbetting";
        public const string TOURNAMENT_BETTINGSTATE_BETTING = "betting";
        public const string DIALOG_TYPE_TOURNAMENT_OPEN_NORMAL = "DIALOG_TYPE_TOURNAMENT_OPEN_NORMAL";
        public const string DIALOG_TYPE_TOURNAMENT_OPEN_HISTORY = "DIALOG_TYPE_TOURNAMENT_OPEN_HISTORY";

        /// <summary>
        /// Writable static, not const: GetCardInfo reads it on every call, so changing it changes
        /// how every ID splits into suit and rank, and 0 would make GetCardInfo throw
        /// DivideByZeroException.
        /// </summary>
        public static int CARDTYPE_MAXCOUNT = 13;

        /// <summary>
        /// Unlisted codes such as 700 or 1002 return string.Empty, so an empty result means the
        /// code is unknown.
        /// </summary>
        public static string GetGameIDByChannelCode(uint channelCode)
        {
            switch(channelCode)
            {
                case 100:
                case 200:
                case 300:
                case 400:
                case 500:
                case 600:
                    return GAMEID_BLACKJACK;

                // The 100000-range spin-and-go codes take the round tournament game ID too: the
                // table plays them as round tournaments (UIE_BetButton keeps their chip sets under
                // this ID); GetGameTypeByChannelCode tells them apart.
                case 1000:
                case 1001:
                case 2000:
                case 2002:
                case 3000:
                case 3002:
                case 4000:
                case 4002:
                case 5000:
                case 5002:
                case 6000:
                case 6002:
                case 100000:
                case 200000:
                case 300000:
                case 400000:
                    return GAMEID_BLACKJACK_ROUNDTOURNAMENT;
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike GetGameIDByChannelCode, unlisted codes fall through to FREEBET: 700 gives an
        /// empty game ID there but FREEBET here, so this result alone cannot tell an unknown code
        /// from a free-bet channel.
        /// </summary>
        public static Define.EGameType GetGameTypeByChannelCode(uint channelCode)
        {
            switch (channelCode)
            {
                case 100:
                case 200:
                case 300:
                case 400:
                case 500:
                case 600:
                    return Define.EGameType.FREEBET;

                // 6000 and 6002 are listed here as in GetGameIDByChannelCode, so they are round
                // tournaments.
                case 1000:
                case 1001:
                case 2000:
                case 2002:
                case 3000:
                case 3002:
                case 4000:
                case 4002:
                case 5000:
                case 5002:
                case 6000:
                case 6002:
                    return Define.EGameType.ROUND_TOURNAMENT;

                case 100000:
                case 200000:
                case 300000:
                case 400000:
                    return Define.EGameType.SPIN_AND_GO;
            }

            return Define.EGameType.FREEBET;
        }
        
        /// <summary>
        /// IDs wrap every 52, so 1 and 53 both give the ace of spades; a remainder of 0 becomes 52,
        /// so multiples of 52 map to the last card instead of an invalid 0.
        /// </summary>
        public static SCardInfo GetCardInfo(int _uiCardID)
        {
            // C# % keeps the left operand's sign, so a negative ID stays negative here; for -1 the
            // rank below works out to -1 and the suit to 1.
            int iID = _uiCardID % CARDALLCOUNT;

            if (iID == 0)
            {
                iID = CARDALLCOUNT;
            }

            SCardInfo stNewInfo = new SCardInfo();

            stNewInfo.Clear();

            // Each run of 13 IDs is one suit: for ID 52, (52 - 1) / 13 = 3, % 4 = 3, + 1 = 4
            // (clover), and the rank is (52 - 1) % 13 + 1 = 13, a king.
            stNewInfo.gs_uiKind = ((iID - 1) / CARDTYPE_MAXCOUNT % 4) + 1;
            stNewInfo.gs_uiNumber = ((iID - 1) % CARDTYPE_MAXCOUNT) + 1;

            // For a non-negative ID the suit is 1 to 4, so one branch sets gs_strKind; otherwise
            // it keeps whatever Clear left there.
            if( stNewInfo.gs_uiKind == 1 )
            {
                stNewInfo.gs_strKind = "♠";
            }
            else if( stNewInfo.gs_uiKind == 2 )
            {
                stNewInfo.gs_strKind = "◇";
            }
            else if( stNewInfo.gs_uiKind == 3 )
            {
                stNewInfo.gs_strKind = "♥";
            }
            else if( stNewInfo.gs_uiKind == 4 )
            {
                stNewInfo.gs_strKind = "♣";
            }
                
            // Ace and face cards get letters; 2 to 10 use the number as text, so ten shows as the
            // two-character "10".
            if( stNewInfo.gs_uiNumber == 1 )
            {
                stNewInfo.gs_strNumber = "A";
            }
            else if( stNewInfo.gs_uiNumber == 11 )
            {
                stNewInfo.gs_strNumber = "J";
            }
            else if( stNewInfo.gs_uiNumber == 12 )
            {
                stNewInfo.gs_strNumber = "Q";
            }
            else if( stNewInfo.gs_uiNumber == 13 )
            {
                stNewInfo.gs_strNumber = "K";
            }
            else
            {
                stNewInfo.gs_strNumber = stNewInfo.gs_uiNumber.ToString();
            }

            return stNewInfo;
        }
    }
}
