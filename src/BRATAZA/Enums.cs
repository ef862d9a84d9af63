/*
 * Fixed integer codes for the game client: mission bits, league grades, shop tabs, popup layering,
 * lobby and table indexes, disconnect reasons and more. The types hold no state and call nothing.
 * Several enums carry START and END aliases that bound a loop range, and several reuse one value
 * under many names, so casts and switches depend on the exact numbers here. Enums without an
 * access modifier are internal to the assembly.
 */
namespace BRATAZA
{
	/// <summary>
	/// Each member is a distinct power of two (winCnt5 takes 2 implicitly), so keys can be OR'd
	/// into one int and tested by mask without overlap; ALL is its own bit, 131072, not the union
	/// of the others.
	/// </summary>
	public enum EMissionKey : int
	{
		winCnt3 = 1,
		winCnt5,
		winCntBJ2 = 4,
		winCntBJ3 = 8,
		winRTM1 = 16,
		winRTM2 = 32,
		dBust2 = 64,
		dBust4 = 128,
		dDown1 = 256,
		dDown2 = 512,
		split1 = 1024,
		split2 = 2048,
		gift10 = 4096,
		gift12 = 8192,
		playRTM1 = 16384,
		fbWin5 = 32768,
		playRTM2 = 65536,
		ALL = 131072,
	}

	/// <summary>
	/// START and END alias RIO and TOK, so an inclusive START..END loop visits five values, 0 to 4;
	/// STAGE_5 is another name for 4.
	/// </summary>
	enum EPendantType
	{
		START = 0,
		RIO = START,
		LAS,
		SYD,
		MAC,
		TOK,
		STAGE_5 = TOK,
		END = TOK,
	}

	/// <summary>
	/// Values are not consecutive (1, 2, 4, 6, 8, 10, 15), so they cannot serve as array indexes or
	/// be stepped by adding one.
	/// </summary>
	enum ESpecialBonusBenefits : int
	{
		ROOKIE = 1,
		GAMBLER = 2,
		MASTER = 4,
		CHAMP = 6,
		STAR = 8,
		LEGEND = 10,
		INFINITY = 15,
	}


	/// <summary>
	/// Grades start at 1, so default(ELeagueGrade), which is 0, matches no member.
	/// </summary>
	public enum ELeagueGrade : int
	{
		ROOKIELEAGUE = 1,
		GAMBLERLEAGUE = 2,
		MASTERLEAGUE = 3,
		CHAMPLEAGUE = 4,
		STARLEAGUE = 5,
		LEGENDLEAGUE = 6,
		INFINITYLEAGUE = 7,
	}

	public enum ECollectType : int
	{
		NONE = 0,
		GIFT = 1,
		COIN = 2,
		TICKET = 3,
		KEYS = 4,
		PACKAGE = 5,
	}

	public enum EShopTabLocation : int
	{
		CHIPS = 1, 
		TICKET = 2, 
		KEY = 4, 
		PROMOTION_PACKAGE = 6, 
	}

	enum EPingStatus
	{
		START = 0,
		STAT_1 = START,
		STAT_2,
		STAT_3,
		END = STAT_3,
	}

	public enum EReasonForDisconnect
	{
		NONE = 0,
		LOGOUT,
		WITHDRAW,
		BANISH,
		APPLICATIONPAUSE,
		FB_FRIEND,
		NETWORKREACHABILITY_NOTREACHABLE,
	}

	/// <summary>
	/// Indexes run 0 to 4, while ELobbyLocation numbers the same cities 3 to 7, so TOKYO is 4 here
	/// and 7 there.
	/// </summary>
	public enum ETournamentLobbyIndex
	{
		RIO = 0,
		LASVEGAS,
		SYDNEY,
		MACAU,
		TOKYO,
	}

	/// <summary>
	/// NONE is the last value, 7, while the default 0 is SHOP.
	/// </summary>
	public enum EPurchaseLocation : int
	{
		SHOP = 0,
		GREETING_PACKAGE,
		SPECIAL_OFFER,
		MEGA_WHEEL,
		COUPON,
		TOURNAMENT_LOBBY,
		PROMOTION_PACKAGE,
		NONE,
	}

	/// <summary>
	/// ROOKIELEAGUE (6) to LEGENDLEAGUE (11) equal the ELeagueGrade value plus 5, but
	/// INFINITYLEAGUE is 13, after DEFAULT at 12.
	/// </summary>
	public enum EGiftIconIndex : int
	{
		TOP100_1 = 0,
		TOP100_2,
		TOP100_3,
		TOP100_10,
		TOP100_50,
		TOP100_100,
		ROOKIELEAGUE,
		GAMBLERLEAGUE,
		MASTERLEAGUE,
		CHAMPLEAGUE,
		STARLEAGUE,
		LEGENDLEAGUE,
		DEFAULT,
		INFINITYLEAGUE,
	}

	enum EInformationText : int
	{
		ROUND = 0,
		PRIZE_TEXT,
		PRIZE,
		BUY_IN,
		PLAYERS,
		STARTING_STACK,
		ELIMINATION,
		FINAL,
		BOTTOM_MESSAGE,
	}

	public enum ESyncInventoryActionStats : int
	{
		NONE = 0,
		STARTGAME,
		OPENINVENTORY,
		OPENITEM
	}

	public enum EInventoryTab : int
	{
		GIFT = 0,
		TICKET
	}

	public enum EFrameType : int
	{
		NONE = 0,
		STAR = 1,
		LEGEND = 2,
		INFINITY = 3,
	}

	public enum ESortingLayer : int
	{
		FirstPop = 1000,
		SecondPop = 2000,
		ThirdPop = 3000,
		FourthPop = 4000,
		FifthPop = 12000,
		SixthPop = 13000,
	}

	/// <summary>
	/// Many members share a value, which C# allows, and the numbers match ESortingLayer levels;
	/// ToString on a shared value may return any of its names, so compare values, not names.
	/// </summary>
	public enum ESortingOrder : int
	{
		PopBottom = 1000,
		Pop_In_PlaceYourBet = 1000,
		PopLvUp = 2000,
		PopProfile = 3000,
		PopError = 2000,
		PopInventory = 2000,
		PopTop100 = 2000,
		PopWelcome = 2000,
		PopFBSignInBonus = 2000,
		PopFBLikeBonus = 2000,
		PopFBPostExpired = 2000,
		PopWeeklyBonus = 2000,
		PopDailyWheel = 3000,
		PopRateUs = 2000,
		PopFBLike = 2000,
		PopFBSignIn = 2000,
		PopShop = 12000,
		ListStore_Chips = 2000,
		ListStore_Keys = 2000,
		PopMission = 2000,
		PopMissionComplete = 3000,
		PopError_Network = 13000,
		PopError_OneBtn = 13000,
		PopError_Reloading = 13000,
		PopError_Title_NoneBtn = 13000,
		PopError_Title_OneBtn = 13000,
		PopError_TwoBtn = 13000,
		PopSetting = 2000,
		PopSupport = 3000,
		PopSecretCase = 2000,
		PopFriends = 2000,
		PopPrize = 2000,
		PopCollect = 13000,
		PopSecretCase_Result = 3000,
		PopSecretCase_Info = 13000,
		PopWelcomeBack = 2000,
		PopCoupon = 2000,
		PopLeagueInfo = 4000,
		PopLeague_First = 2000,
		PopLeague_Changed = 2000,
		PopLeague_Highest = 2000,
		PopLeague_Remained = 2000,
		PopLeague_Promoted = 2000,
		PopLeague_Demoted = 2000,
		PopLeague_Prize = 2000,
		PopMegaPrize = 3000,
		PopLoading_Freebet = 3000,
		PopLoading_SpinGO = 3000,
		PopLoading_Tounament = 12000,
		PopPromotions = 12000,
		Pop4Time = 12000,
		PopFBSharePost = 2000,
		PopPrivacy_Lobby = 3000,
		PopTournamentUnlock = 2000,
		PopUpdateNewVersion_G = 2000,
		PopPromotionPackage = 2000,
		PopPromotionRetentionA = 2000,
		PopPromotionRetentionC = 2000,
		PopPromotionRetentionCResult = 3000,
		PopTutorial = 2000,
		PopNotification = 13000,
		PopTutorial_PlayBJ = 3000,
	}

	/// <summary>
	/// ROUND_BACK takes 0, so ROUND_1 to ROUND_8 equal their round number; END is ROUND_BACK_FINAL,
	/// 10.
	/// </summary>
	enum ETableRoundNumber
	{
		START = 0,
		ROUND_BACK = START,
		ROUND_1,
		ROUND_2,
		ROUND_3,
		ROUND_4,
		ROUND_5,
		ROUND_6,
		ROUND_7,
		ROUND_8,
		ROUND_BACK_ELI,
		ROUND_BACK_FINAL,
		END = ROUND_BACK_FINAL,
	}

	enum ETableDeco
	{
		START = 0,
		RIO = START,
		LAS,
		SYD,
		MAC,
		TOK,
		DUB,
		END = DUB
	}

	enum ETableColor
	{
		START = 0,
		BEGINNERS = START,
		AMATEURS,
		ADVANCED,
		BIGSHOT,
		HIGHROLLERS,
		BILIONAIRES,
		/// <summary>
		/// SPINANDGO is 6, past END (5), so a START..END loop skips it.
		/// </summary>
		SPINANDGO,
		END = BILIONAIRES,
	}

	enum EPlayerAnimations
	{
		START = 0,
		MYTURN = START,
		EMOTICON_01_CONG,
		EMOTICON_02_GOOD,
		EMOTICON_03_LOVE,
		EMOTICON_04_HELLO,
		EMOTICON_05_ANGRY,
		EMOTICON_06_UPSET,
		EMOTICON_07_CRY,
		EMOTICON_08_BANDINAGE,
		EMOTICON_08_SURPRISED,
		EMOTICON_10_VOMIT,
		ALLIN,
		ELLIMINATED,
		FINALWINNER,
		/// <summary>
		/// GAUGE_FLY is 14, past END (13), so a START..END loop skips it.
		/// </summary>
		GAUGE_FLY,
		END = FINALWINNER,
	}

	enum ERaceStatus
	{
		START = 0,
		STAND = START,
		DOUBLE,
		HIT,
		SPLIT,
		SURRENDER,
		END = SURRENDER,
	}

	/// <summary>
	/// ROUND_ELIMINATION and ROUND_FINAL fill slots 4 and 8, so each HANDn member still equals n;
	/// END is 19.
	/// </summary>
	public enum ERoundEffect
	{
		START = 0,
		ROUND_START = START,
		HAND1,
		HAND2,
		HAND3,
		ROUND_ELIMINATION,
		HAND5,
		HAND6,
		HAND7,
		ROUND_FINAL,
		HAND9,
		HAND10,
		HAND11,
		HAND_ANI_HIT,
		HAND_ANI_STAND,
		ALL_IN,
		ELIMINATED,
		ROUND_FINAL_WINNER,
		TABLE_LIGHT_ALL_RE,
		TABLE_LIGHT_ELIMINATION_RE,
		TABLE_LIGHT_FINAL_RE,
		END = TABLE_LIGHT_FINAL_RE,
	}

	public enum EFeedType : int {
		FEED_LEVELUP = 0, 
		FEED_WELCOMEBONUS, 
		FEED_WELCOMEBACKBONUS, 
		FEED_DAILYBONUS, 
		FEED_WEEKLYBONUS, 
		FEED_WINROUND, 
		FEED_CONGRATULATIONS, 
		FEED_DAILYMISSION, 
		FEED_WEEKLYMISSION, 
		FEED_LEVELUNLOCK, 
		FEED_PENDANT, 
		FEED_SPINANDGO_START, 
		FEED_SPINANDGO_WIN,
		FEED_ROUND_START,
		FEED_FACEBOOKSIGNIN,
		FEED_LEAGUE_NEW_JOIN,
		FEED_LEAGUE_RESULT,
	}

	public enum ECurrency : int {
		USD = 0, 
	}

	enum ELanguage
	{
		START = 0,
		EN = START,
		AR,
		TR,
		FR,
		DE,
		IT,
		KR,
		JP,
		END = JP,
	}

	public enum ELobbyLocation : int {
		LOBBY = 0, 
		HAWAII, 
		DUBAI, 
		RIO, 
		LASVEGAS, 
		SYDNEY, 
		MACAU,
		TOKYO,
		/// <summary>
		/// NONE is -1, so the default 0 means LOBBY rather than no location.
		/// </summary>
		NONE = -1,
	}
}
