/*
 * Defines string keys for events, grouped by prefix: BLACKJACK_ for table events, MAINTOGAME_ and
 * GAMEINTOOK_ for messages between the main screen and the game, SYSTEM_APP_ for app-level events,
 * plus level, mission and league refresh keys. Every value except NAME spells exactly its field
 * name, so the values are distinct as long as the field names are. The class is internal, so only
 * its own assembly can reach these keys.
 */
namespace BRATAZA
{
/// <summary>
/// Static string fields, not const: their values are read at run time, and any code in the assembly
/// could reassign one and change the key for all later users.
/// </summary>
internal class NetworkEvent
{
    /// <summary>
    /// The only value that differs from its field name, and it is lower case, so case-sensitive
    /// comparisons must use it exactly.
    /// </summary>
    public static string NAME = "blackjack_gameproxy";
    public static string LEVELUP_REFRESH = "LEVELUP_REFRESH";
    public static string MISSION_REFRESH = "MISSION_REFRESH";
    public static string BLACKJACK_SYSTEMMESSAGE = "BLACKJACK_SYSTEMMESSAGE";
    public static string BLACKJACK_GAME_INIT = "BLACKJACK_GAME_INIT";
    public static string BLACKJACK_INIT = "BLACKJACK_INIT";
    public static string BLACKJACK_CHANGEROOMINFO = "BLACKJACK_CHANGEROOMINFO";
    public static string BLACKJACK_SITDOWN = "BLACKJACK_SITDOWN";
    public static string BLACKJACK_STANDUP = "BLACKJACK_STANDUP";
    public static string BLACKJACK_ROOMEXIT = "BLACKJACK_ROOMEXIT";
    public static string BLACKJACK_ROOMINFONOTI = "BLACKJACK_ROOMINFONOTI";
    public static string BLACKJACK_USERCHAT = "BLACKJACK_USERCHAT";
    public static string BLACKJACK_ELIMINATION_NOTI = "BLACKJACK_ELIMINATION_NOTI";
    public static string BLACKJACK_ROUNDTOURNAMENT_SITDECISION = "BLACKJACK_ROUNDTOURNAMENT_SITDECISION";
    /// <summary>
    /// The four ENDGAMENOTI keys, this one and the _MYEXIT, _MYSTANDUP and _ANOTHERSTANDUP variants
    /// below, share one prefix, so only exact equality, not a prefix test, tells them apart.
    /// </summary>
    public static string BLACKJACK_STARTGAMENOTI = "BLACKJACK_STARTGAMENOTI";
    public static string BLACKJACK_ENDGAMENOTI = "BLACKJACK_ENDGAMENOTI";
    public static string BLACKJACK_BETTINGRESULT = "BLACKJACK_BETTINGRESULT";
    public static string BLACKJACK_BETTINGINFONOTI = "BLACKJACK_BETTINGINFONOTI";
    /// <summary>
    /// BLACKJACK_BETTINGANS_FAIL begins with BLACKJACK_BETTINGANS, so again only exact comparison
    /// separates failure from the plain answer.
    /// </summary>
    public static string BLACKJACK_BETTINGANS_FAIL = "BLACKJACK_BETTINGANS_FAIL";
    public static string BLACKJACK_BETTINGANS = "BLACKJACK_BETTINGANS";
    public static string BLACKJACK_DEALCARDNOTI = "BLACKJACK_DEALCARDNOTI";
    public static string BLACKJACK_PAIRBETRESULTNOTI = "BLACKJACK_PAIRBETRESULTNOTI";
    public static string BLACKJACK_BLACKJACK21 = "BLACKJACK_BLACKJACK21";
    public static string BLACKJACK_SELECTINSURANCENOTI = "BLACKJACK_SELECTINSURANCENOTI";
    public static string BLACKJACK_SELECTINSURANCEANS = "BLACKJACK_SELECTINSURANCEANS";
    public static string BLACKJACK_BETTINGINFOANS = "BLACKJACK_BETTINGINFOANS";
    public static string BLACKJACK_DEALCARDTOPLAYERNOTI = "BLACKJACK_DEALCARDTOPLAYERNOTI";
    public static string BLACKJACK_DEALCARDTODEALERNOTI = "BLACKJACK_DEALCARDTODEALERNOTI";
    public static string BLACKJACK_OPENDEALERCARD = "BLACKJACK_OPENDEALERCARD";
    public static string BLACKJACK_INITBETTINGRESULT = "BLACKJACK_INITBETTINGRESULT";
    public static string BLACKJACK_GAMERESULTNOTI = "BLACKJACK_GAMERESULTNOTI";
    public static string BLACKJACK_REINITBETTING_ANS = "BLACKJACK_REINITBETTING_ANS";
    public static string BLACKJACK_INITBETTINGOREDER_NOTI = "BLACKJACK_INITBETTINGOREDER_NOTI";
    public static string BLACKJACK_ROUNDTOURNAMENTRESULT_NOTI = "BLACKJACK_ROUNDTOURNAMENTRESULT_NOTI";
    public static string BLACKJACK_JACKPOTNOTI = "BLACKJACK_JACKPOTNOTI";
    public static string BLACKJACK_ENDGAMENOTI_MYEXIT = "BLACKJACK_ENDGAMENOTI_MYEXIT";
    public static string BLACKJACK_ENDGAMENOTI_MYSTANDUP = "BLACKJACK_ENDGAMENOTI_MYSTANDUP";
    public static string BLACKJACK_ENDGAMENOTI_ANOTHERSTANDUP = "BLACKJACK_ENDGAMENOTI_ANOTHERSTANDUP";
    public static string BLACKJACK_NOTENOUGHDEPOSIT_NOTI = "BLACKJACK_NOTENOUGHDEPOSIT_NOTI";
    public static string BLACKJACK_INITBETTINGCOMPLETE_ANS = "BLACKJACK_INITBETTINGCOMPLETE_ANS";
    public static string BLACKJACK_TABLECLEAR = "BLACKJACK_TABLECLEAR";
    public static string BLACKJACK_SITDOWN_MYFAIL = "BLACKJACK_SITDOWN_MYFAIL";
    public static string BLACKJACK_SHUFFLECARDSSTATENOTI = "BLACKJACK_SHUFFLECARDSSTATENOTI";
    public static string BLACKJACK_SPINANDGO_PRIZEINFONOTI = "BLACKJACK_SPINANDGO_PRIZEINFONOTI";
    /// <summary>
    /// GAMEINTOOK_ROOMINFORECEIVED sits among the MAINTOGAME_ keys with a different prefix, so
    /// grouping by prefix misses it.
    /// </summary>
    public static string MAINTOGAME_CHANGETABLE = "MAINTOGAME_CHANGETABLE";
    public static string MAINTOGAME_ESS_UPDATEMONEY = "MAINTOGAME_ESS_UPDATEMONEY";
    public static string GAMEINTOOK_ROOMINFORECEIVED = "GAMEINTOOK_ROOMINFORECEIVED";
    public static string MAINTOGAME_GAMESERVERNOTI = "MAINTOGAME_GAMESERVERNOTI";
    public static string MAINTOGAME_EXITROOMFAIL = "MAINTOGAME_EXITROOMFAIL";
    public static string SYSTEM_APP_ACTIVATED = "SYSTEM_APP_ACTIVATED";
    public static string SYSTEM_APP_DEACTIVATED = "SYSTEM_APP_DEACTIVATED";
    public static string SYSTEM_APP_INGAME_DISCONNECTED = "SYSTEM_APP_INGAME_DISCONNECTED";
    public static string LEAGUE_VIEW_CHANGE = "LEAGUE_VIEW_CHANGE";



}
}
