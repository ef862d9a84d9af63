using UnityEngine;

/// <summary>
/// Fixed event names passed as plain strings between screens, dialogs, lobby and tables. Code that
/// raises or receives an event matches on the string value, not on the constant's name. Changing a
/// value therefore changes which events meet, while renaming a constant alone does not.
/// </summary>
public class FacadeMessage : object
{
	/// <summary>
	/// The class holds only constants, so an instance carries no state.
	/// </summary>
	public FacadeMessage()
		: base()
	{
	}

	/// <summary>
	/// C# copies const strings into every caller when it is compiled. After a value changes, any
	/// assembly that uses it must be rebuilt, or it keeps sending or expecting the old text.
	/// </summary>
	public const string MAIN_CHANGEMSG = "main_changemsg";

	public const string MAIN_CHANGETOPMENU = "main_changetopmenu";

	public const string MAIN_GAMECHANGE = "main_gamechange";

	public const string MAIN_MYINFOUPDATE = "main_myinfoupdate";

	public const string MAIN_MYINFOUPDATE_USING_GLOBALINFO = "main_myinfoupdate_using_globalinfo";

	public const string MAIN_RELEASE_LOBBY = "main_release_lobby";

	public const string MAIN_HOME_SET_SHOW_GAME_SELECT_ARROWS = "main_home_set_show_game_select_arrows";

	public const string MAIN_JOIN_TO_TABLE = "main_join_to_table";

	public const string MAIN_SEND_JOINTABLE_MSG_TO_GAMEOBJECT = "main_send_jointable_msg_to_gameobject";

	public const string MAIN_SET_FRIENDLIST_ITEM = "main_set_friendlist_item";

	public const string MAIN_ESS_NOTI_FROM_ESSSERVER = "main_ess_noti_from_esseserver";

	public const string MAIN_ESS_NOTI_FROM_GAMESERVER = "main_ess_noti_from_gameserver";

	public const string MAIN_TO_GAME_NOTI = "main_to_game_noti";

    public const string MAIN_ERROR_MESSAGE_ALERT = "main_error_message_ALERT";

    /// <summary>
    /// This value is a readable sentence rather than a lowercase key like its neighbours. Code that
    /// matches on it must use the exact same text, including case and spaces.
    /// </summary>
    public const string MAIN_ERROR_MESSAGE_DUPLICATE_CONNECT = "Same ID logged in two different locations";

    public const string MAIN_ERROR_MESSAGE_SHOW_ALERT_DLG = "main_error_message_show_alert_dlg";

    public const string MAIN_ERROR_MESSAGE_SHOW_REFRESH_ALERT_DLG = "main_error_message_show_refresh_alert_dlg";

    public const string MAIN_ERROR_MESSAGE_SHOW_SENDCOIN_DLG = "main_error_message_show_sendcoin_dlg";

	public const string MAIN_SEND_GET_TABLEINFO_REQ = "main_send_get_tableinfo_req";

	public const string MAIN_SET_USER_LOCATION = "main_set_user_location";

	public const string MAIN_SEND_APP_REQUEST = "main_send_app_request";

	public const string MAIN_REFRESH_FRIEND_INFO = "main_refresh_friend_info";

	public const string MAIN_TUTORIAL_MESSAGE = "main_tutorial_message";

	public const string MAIN_SEND_TUTORIAL_PRIZE_REQ = "main_send_tutorial_prize_req";

	public const string MAIN_GET_TUTORIAL_PRIZE_RES = "main_get_tutorial_prize_res";

	public const string MAIN_SEND_TUTORIAL_START_REQ = "main_send_tutorial_start_req";

	public const string MAIN_MESSAGE_OF_REGIST_DISPATCHER_FOR_GAMEPROTOCOL = "main_message_of_regist_dispatcher_for_gameprotocol";

	public const string MAIN_ADD_DISPATCHER_FOR_GAMEPROTOCOL = "main_add_dispatcher_for_gameprotocol";

	public const string MAIN_REMOVE_DISPATCHER_FOR_GAMEPROTOCOL = "main_remove_dispatcher_for_gameprotocol";

	public const string MAIN_CHANGE_ADVERTISE_BANNER_SHOW_STATE = "main_change_advertise_banner_show_state";

	public const string MAIN_EVENT_GIFT_BOX_INIT = "main_event_gift_box_init";

    public const string MAIN_SCRIPT_TIMEOUT_MESSAGE = "main_script_timeout_message";

    public const string MAIN_SOCKET_CLOSE_MESSAGE = "main_socket_close_message";
    public const string MAIN_SOCKET_CLOSE_ESS = "main_socket_close_ess";
    public const string MAIN_SOCKET_CLOSE_GLS = "main_socket_close_gls";
    public const string MAIN_SOCKET_CLOSE_GAMESERVER = "main_socket_close_gameserver";
    
	public const string MAIN_SET_MONEY_BY_ESSINFO = "main_set_money_by_essinfo";

    /// <summary>
    /// The value is upper case while most neighbours are lower case. C# string equality with == is
    /// case-sensitive, so a lowercase spelling of this text would not match it.
    /// </summary>
    public const string MAIN_SET_MONEY_TYPE_REFRESH_IN_GAME = "MAIN_SET_MONEY_TYPE_REFRESH_IN_GAME";

    public const string MAIN_GET_SPECIAL_BONUS = "main_get_special_bonus";

	public const string MAIN_GET_PURCHASE_MONEY = "main_get_purchase_money";

	public const string MAIN_GET_LEVELUP_REFRESH = "main_get_levelup_refresh";

	/// <summary>
	/// The value does not follow the constant's name, because it reads feed where the name says
	/// link. Anything matching on the text must use the value as written.
	/// </summary>
	public const string MAIN_SEND_LINK_MSG = "main_send_feed_msg";

	public const string MAIN_LINKTYPE_FEED = "main_linktype_feed";

    public const string MAIN_CHANGE_LANGUAGE = "main_change_language";

	public const string MAIN_REFRESH_TIMEBONUS = "main_refresh_timebonus";

	public const string MAIN_REFRESH_APPREQUEST_COUNT_IN_GNB = "main_refresh_apprequest_count_in_gnb";

	public const string MAIN_REFRESH_SECRETMAIL_COUNT_IN_SECRETBOX = "main_refresh_secretmail_count_in_secretbox";

	public const string MAIN_NETWORK_PING = "main_network_ping";


	//PROTOCOL_INFO_RES
	public const string LOBBY_CHANGEMSG = "lobby_changemsg";
	
	public const string LOBBY_GAMETOHOME = "lobby_gametohome";
	
	public const string LOBBY_GAMETOHOME_BY_LOGINFAIL = "lobby_gametohome_by_loginfail";
	
	public const string LOBBY_JOINTABLE_FROM_GAMEROOM = "lobby_jointable_from_gameroom";
	
	public const string LOBBY_SET_TABLELIST_VISIBLE = "lobby_set_tablelist_visible";
	
	public const string LOBBY_CONTROLLER_MSG = "lobby_controller_msg";
	
	public const string LOBBY_CHANGEGAME_FROM_COMMONUI = "lobby_changegame_from_commonui";
	
	public const string LOBBY_CHANGEGAME_FROM_GAMEROOM = "lobby_changegame_from_gameroom";
	
	/// <summary>
	/// The value starts with a capital letter, unlike the other lobby entries. Matching is on the
	/// exact text.
	/// </summary>
	public const string LOBBY_GOTO_HOME = "Lobby_goto_home";
	
	public const string LOBBY_ENTERTABLE_BY_TABLEUID = "lobby_entertable_by_tableuid";
	
	public const string LOBBY_CHANGE_CHANNEL = "lobby_change_channel";

	public const string LOBBY_REFRESH_TABLELIST = "lobby_refresh_tablelist";

	public const string LOBBY_TUTORIAL_MESSAGE = "lobby_tutorial_message";

    public const string LOBBY_TUTORIAL_START = "lobby_tutorial_start";

    public const string LOBBY_TUTORIAL_ENTER_GAME = "lobby_tutorial_enter_game";

    public const string LOBBY_TUTORIAL_CANCEL = "lobby_tutorial_cancel";

	public const string LOBBY_CACHE_MESSAGE = "lobby_cache_message";

	public const string LOBBY_CHANGE_LIKE_BANNER_SHOW_STATE = "lobby_change_like_banner_show_state";

	/// <summary>
	/// The value's prefix differs from the constant's prefix. Use the constant rather than retyping
	/// the text.
	/// </summary>
	public const string GNB_CHANGE_THIRST = "gab_change_thirst";
	
	public const string LOBBY_FRIENDLIST_SEND = "lobby_friendlist_send";
	
	
	//PROTOCOL_TABLELIST_RES
	public const string LOBBY_TABLELIST_CHANGE = "lobby_tablelist_change";
	
	public const string LOBBY_TABLELIST_RECOMMENDCHANNEL = "lobby_tablelist_recommendchannel";
	
	public const string LOBBY_TABLEINFO_SEND = "lobby_tableinfo_send";
	
	public const string LOBBY_GETTABLELIST_SEND = "lobby_gettablelist_send";
	
	/// <summary>
	/// The value leaves out the word recommended, which appears in the constant's name. The
	/// constant is the stable way to refer to it.
	/// </summary>
	public const string LOBBY_FRIENDCHANNEL_RECOMMENDED_TABLEINFO = "lobby_friendchannel_tableinfo";

	public const string LOBBY_ALLCHANNEL_RECOMMENDED_TABLEINFO = "lobby_allchannel_recommended_tableinfo";

	public const string LOBBY_TABLECHANNEL_RECOMMENDED_TABLEINFO = "lobby_tablechannel_recommended_tableinfo";
	
	public const string LOBBY_GAMESERVER_CONNECT = "lobby_gameserver_connect";
	
	public const string LOBBY_GETTICKETLIST_SEND = "lobby_getticketlist_send";
	
	
	//Dialog
	public const string DIALOG_SHOW_DIALOG = "DIALOG_SHOW_DIALOG";
	
	public const string DIALOG_CLOSE_DIALOG = "DIALOG_CLOSE_DIALOG";

	public const string DIALOG_LIKEINDUCE = "DIALOG_LIKEINDUCE";

	public const string DIALOG_LIKEREWARD = "DIALOG_LIKEREWARD";
	
	public const string DIALOG_STAGECHANGE = "dialog_stagechange";
	
	public const string DIALOG_HOSTMANAGEROPEN = "dialog_hostmanageropen";
	
	public const string DIALOG_PRELOADEROPEN = "dialog_preloaderopen";
	
	public const string DIALOG_PRELOADERCLOSE = "dialog_preloaderclose";
	
	public const string DIALOG_LOADINGOPEN = "dialog_loadingopen";
	
	public const string DIALOG_LOADINGCLOSE = "dialog_loadingclose";
    
    public const string DIALOG_WAITINGMOVIECONTROL = "dialog_loadingmoviecontrol";
    
    /// <summary>
    /// This value and the next are paired with the waiting-movie control event above. They mark
    /// start and stop, so raising or receiving one without the other is a different request.
    /// </summary>
    public const string TYPE_WAITINGMOVIECONTROL_START = "type_waitingmoviecontrol_start";
    
    public const string TYPE_WAITINGMOVIECONTROL_STOP = "type_waitingmoviecontrol_stop";
	
	public const string DIALOG_ALLWAYSTOPUPDATE = "DIALOG_ALLWAYSTOPUPDATE";
	
	public const string DIALOG_MYROOMOPEN = "dialog_myroomopen";
	
	public const string DIALOG_STARDOMOPEN = "dialog_stardomopen";
	
	public const string DIALOG_TIMEBONUS = "dialog_timebonus";
	
	public const string DIALOG_FAVORITEROOMOPEN = "dialog_favoriteroomopen";
	
	public const string DIALOG_FAVORITEROOM_REFRESH = "dialog_favoriteroom_refresh";
	
	/// <summary>
	/// The next four values are refresh kinds for the favourite-room event above, and they are told
	/// apart only by their final word.
	/// </summary>
	public const string DIALOG_FAVORITEROOM_REFRESH_TYPE_FRIENDS = "dialog_favoriteroom_refresh_type_friends";
	
	public const string DIALOG_FAVORITEROOM_REFRESH_TYPE_LIKE = "dialog_favoriteroom_refresh_type_like";
	
	public const string DIALOG_FAVORITEROOM_REFRESH_TYPE_RECENTPLAY = "dialog_favoriteroom_refresh_type_recentplay";
	
	public const string DIALOG_FAVORITEROOM_REFRESH_TYPE_RECOMMEND = "dialog_favoriteroom_refresh_type_recommend";

	public const string DIALOG_INVENTORY_SHOW_TYPE_INBOX = "dialog_inventory_show_type_inbox";

	public const string DIALOG_INVENTORY_SHOW_TYPE_TICKET = "dialog_inventory_show_type_ticket";

	public const string DIALOG_HELPOPEN = "dialog_helpopen";
	
	public const string DIALOG_MORECHIPSOPEN = "dialog_morechipsopen";
	
	public const string DIALOG_SOUNDOPTIONOPEN = "dialog_soundoptionopen";
	
	public const string DIALOG_OPTIONOPEN = "dialog_optionopen";
	
	public const string DIALOG_PROFILEOPEN = "dialog_profileopen";
	
	public const string DIALOG_SPECIALOFFEROPEN = "dialog_specialofferopen";
	
	public const string DIALOG_SHOW_EVENT = "dialog_show_event";
	
	public const string DIALOG_EVENT_DAILY_AND_WELCOME = "dialog_event_daily_and_welcome";

	public const string DIALOG_EVENT_ADDITIONAL = "dialog_event_additional";
	
	public const string DIALOG_SHOW_SENDGIFT = "dialog_show_sendgift";

    public const string DIALOG_SHOW_SLOTOPEN = "dialog_show_slotopen";

	/// <summary>
	/// These two values are kinds for the send-gift dialog, one for inviting friends and one for
	/// friends already in the game.
	/// </summary>
	public const string DIALOG_SHOW_SENDGIFT_TYPE_INVITE_FRIENDS = "dialog_show_sendgift_type_invite_friends";

	public const string DIALOG_SHOW_SENDGIFT_TYPE_SENDGIFT_TO_USING_GAME_FRIENDS = "dialog_show_sendgift_type_sendgift_to_using_game_friends";

	public const string DIALOG_SEND_GETTABLEINFO_REQ = "dialog_send_gettableinfo_req";
	
	public const string DIALOG_SHOW_TABLEINFO = "DIALOG_SHOW_TABLEINFO";

	public const string DIALOG_SHOW_INVITE_EVENT_INFO = "DIALOG_SHOW_INVITE_EVENT_INFO";
	
	public const string DIALOG_SEND_CREATETABLE_REQ = "dialog_send_createtable_req";
	
	public const string DIALOG_SEND_DAILYREVENUE_REQ = "dialog_send_dailyrevenue_req";
	
	public const string DIALOG_SEND_CLOSE_TABLE_REQ = "dialog_send_close_table_req";
	
	public const string DIALOG_SEND_GET_CUSTOMER_REQ = "dialog_send_get_customer_req";

	public const string DIALOG_SEND_GET_THEMEINVENTORY_REQ = "dialog_send_get_themeinventory_req";
	
	public const string DIALOG_SEND_GET_REVERSETAGGEDlIST_REQ = "dialog_send_get_reversetaggedlist_req";
	
	public const string DIALOG_SEND_CHANGESET_REQ = "dialog_send_changeset_req";
	
	public const string DIALOG_SEND_PURCHASE_DEALER_REQ = "dialog_send_purchase_dealer_req";

    public const string DIALOG_CHANGE_SHOWING_TAB_IN_FAMILIARROOM = "dialog_change_showing_tab_in_familiarroom";

    public const string DIALOG_SHOW_USER_PRIVATE_ROOM = "dialog_show_user_private_room";

    public const string DIALOG_SHOW_USER_PRIVATE_ROOM_TUTORIAL = "dialog_show_user_private_room_tutorial";

	public const string DIALOG_SHOW_USER_PROFILE = "dialog_show_user_profile";

	public const string DIALOG_ROOMINFO_POPUP_NOTICE = "dialog_roominfo_popup_notice";

	public const string DIALOG_SHOW_ROOMINFO_POPUP = "dialog_show_roominfo_popup";

	/// <summary>
	/// The value says tableinfo where the constant says roominfo. Match on the value as written.
	/// </summary>
	public const string DIALOG_CLOSE_ROOMINFO_POPUP = "dialog_close_tableinfo_popup";

    public const string DIALOG_FAMERANK_POPUP = "dialog_famerank_popup";

    /// <summary>
    /// The value is spelled differently from the constant's name. Refer to it through the constant.
    /// </summary>
    public const string DIALOG_PLAYTOGETHER_POPUP = "dialog_playtogetehr";

    public const string DIALOG_PHOTO_ALBUM = "dialog_photo_album";

    public const string TYPE_EVENT_BLACKFRIDAY = "type_event_blackfriday";

    public const string GAME_SYSTEMMESSAGE = "game_systemmessage";
	
	public const string DIALOG_LOADINGDATA_MORECOIN_COMPLETE = "DIALOG_LOADINGDATA_MORECOIN_COMPLETE";
	
	public const string DIALOG_LOADINGDATA_SHOP_IOERROR = "DIALOG_LOADINGDATA_SHOP_IOERROR";
	
	public const string DIALOG_LOADINGDATA_MORECOIN_MOBILEEMPTY = "DIALOG_LOADINGDATA_MORECOIN_MOBILEEMPTY";
	
	
	//GamePrefab
	public const string GAMECOMMON_CHANGEMSG = "gamecommon_changemsg";
	
	public const string GAMECOMMON_HOMETOGAME = "gamecommon_hometogame";
	
	public const string GAMECOMMON_GAMETOHOME = "gamecommon_gametohome";
	
	public const string GAMECOMMON_EXTERNCHANGEGAME= "gamecommon_externchangegame";
	
	public const string GAMECOMMON_EXTERNEXITGAME = "gamecommon_externexitgame";
	
	public const string GAMECOMMON_EXITGAMEWINOPEN = "gamecommon_exitgamewinopen";
	
	public const string GAMECOMMON_ANIEMOTICON = "gamecommon_aniemoticon";
	
	public const string POSTOPENGRAPH_LEVELUP = "postopengraph_levelup";
	
	public const string POSTOPENGRAPH_WINNINGPOINT = "postopengraph_winningpoint";
	
	public const string DIALOG_NOTI_OPEN = "dialog_noti_open";
	
	public const string DIALOG_NOTI_CLOSE = "dialog_noti_close";

	//Stage
    public const string GAMESTAGE_CHANGE = "GAMESTAGE_CHANGE";
    
    public const string GAMESTAGE_SECRETBOXGAUGE_UPDATE = "gamestage_secretboxgauge_update";
    
    public const string DIALOG_LOADING_INIT = "dialog_loading_init";
    
    public const string DIALOG_LOADING_DATAUPDATE = "dialog_loading_dataupdate";
    
    /// <summary>
    /// The spelling of the value and the constant differ from the secret-box gauge update event
    /// above. Each must be used exactly as declared.
    /// </summary>
    public const string GAMESTATE_SECEETBOXGAUGE_VISIBLE = "gamestate_secetboxgauge_visible";
	
	public const string GAMESTART_EVENT_NEXTPOPUP = "gamestart_event_nextpopup";

	public const string FANPAGECLOSE_NEXTCALL = "fanpageclose_nextcall";

	public const string DIALOG_SHOW_VALENTINEVIEW = "dialog_show_valentineview";

	public const string DIALOG_SHOW_ANNIVERSARYVIEW = "dialog_show_anniversaryview";
	
	public const string DIALOG_SHOW_EASTEREGGVIEW = "dialog_show_eastereggview";
	
	/// <summary>
	/// The value contains an uppercase S. Because == compares case, an all-lowercase spelling would
	/// not match it.
	/// </summary>
	public const string DIALOG_SHOW_EASTERSHOP = "dialog_show_easterShop";
	
	public const string DIALOG_SHOW_EASTERSHOP_PAYSUCCESS = "dialog_show_eastershop_paysuccess";
	
	public const string DIALOG_SHOW_ALERTDIALOG = "dialog_show_alertdialog";
	
	
	//TYPE_EVENT_CHECK_ITEM
	public const string TYPE_EVENT_ITEMPRODUCTBUY = "type_event_itemproductbuy";

    /// <summary>
    /// The value has an uppercase I, so it must be used exactly as declared.
    /// </summary>
    public const string TYPE_EVENT_USEITEM = "type_event_useItem";

    public const string TYPE_EVENT_ASK_HASITEM = "type_event_ask_hasitem";

	public const string TYPE_EVENT_HOMESHOW = "type_event_homeshow";

    public const string TYPE_EVENT_START_EVENTPAGE = "type_event_start_eventpage";

	public const string TYPE_EVENT_HIDE_COMMONUI = "type_event_hide_commonui";

	public const string TYPE_EVENT_SHOW_COMMONUI = "type_event_show_commonui";

	public const string TYPE_EVENT_CLOSE_LOBBY = "type_event_close_lobby";

	public const string MAIN_LOADINGCLOSE = "main_loadingclose";

	/// <summary>
	/// The value has an uppercase C, which sets it apart from the lowercase style around it.
	/// </summary>
	public const string DIALOG_SHOW_MORECOIN = "dialog_show_moreCoin";

	public const string DIALOG_SHOW_PROFILE = "dialog_show_profile";

	public const string DIALOG_SHOW_MAINTENANCE = "dialog_show_maintenance";

	public const string DIALOG_SHOW_SUPPORT = "dialog_show_support";

	public const string DIALOG_SHOW_SECRETCASE = "dialog_show_secretcase";

	public const string GOTO_FIRSTPAGE = "goto_firstpage";

	public const string GOTO_DUPLICATED = "goto_duplicated";

	public const string KEYUP_BACK = "KEYUP_BACK";

	/// <summary>
	/// The value drops the word collect, which appears in the constant's name.
	/// </summary>
	public const string TYPE_EVENT_SPECIALBONUS_COLLECT = "type_event_specialbonus";

	public const string TYPE_EVENT_LOADING_HIDE = "type_event_loading_hide";

	public const string DIALOG_SHOW_FBMENU = "dialog_show_fbmenu";

	public const string MAIN_REFRESH_MYLEVELUP = "main_refresh_mylevelup";

	/// <summary>
	/// This value and the set-money value below contain an uppercase M and must be used exactly as
	/// declared.
	/// </summary>
	public const string MAIN_REFRESH_MYMONEY = "main_refresh_myMoney";

	public const string MAIN_SHOW_COUPON = "main_show_coupon";

	public const string MAIN_SET_MYMONEY = "main_set_myMoney";

	public const string HOME_ANI_ALLSTOP = "home_ani_allstop";
	
	public const string HOME_ANI_ALLSTART = "home_ani_allstart";

	public const string MAIN_FRIENDLIST_REFRESH = "main_friendlist_refresh";

	public const string DIALOG_LOBBY_SHOW = "dialog_lobby_show";

	public const string DIALOG_SHOW_ROUNDTOURNAMENTRESULT = "dialog_show_roundtournamentresult";

	public const string DIALOG_SHOW_MISSIONCOMPLETERESULT = "dialog_show_missioncompleteresult";
	
	/// <summary>
	/// The value's spelling differs from the constant's name.
	/// </summary>
	public const string DIALOG_SHOW_CONGRATULATIONSRESULT = "dialog_show_congraturationresult";
	
	public const string DIALOG_SHOW_SPINANDGORESULT = "dialog_show_spinandgoresult";
	
	public const string DIALOG_SHOW_PROFILEPOPUP = "dialog_show_profilepopup";
	
	public const string DIALOG_SHOW_STOREVIEW = "dialog_show_storeview";
	
	public const string DIALOG_SHOW_FRIENDSVIEW = "dialog_show_friendsview";
	
	public const string DIALOG_SHOW_OPTIONVIEW = "dialog_show_optionview";
	
	public const string DIALOG_SHOW_RULEANDPRIZE = "dialog_show_ruleandprize";
	
	public const string DIALOG_SHOW_SPINANDGORULE = "dialog_show_spinandgorule";
	
	/// <summary>
	/// The value's spelling differs from the constant's name, so use the constant rather than
	/// retyping the text.
	/// </summary>
	public const string DIALOG_SHOW_WEEKLYBONUS = "dialog_show_weeklybouns";
	
	public const string DIALOG_SHOW_MISSION = "dialog_show_mission";
	
	public const string DIALOG_SHOW_EVENTMISSION = "dialog_show_eventmission";
	
	public const string DIALOG_SHOW_SPECIALOFFER = "dialog_show_specialoffer";
	
	public const string DIALOG_SHOW_LEVELUP = "dialog_show_levelup";
	
	public const string DIALOG_HIDE_LEVELUP = "dialog_hide_levelup";
	
	public const string DIALOG_SHOW_ROUNDTOURNAMEN_REJOIN = "dialog_show_roundtournamen_rejoin";
	
	public const string DIALOG_SHOW_TOP100 = "dialog_show_top100";
	
	public const string DIALOG_DESTROY_TOP100 = "dialog_destroy_top100";
	
	public const string DIALOG_SHOW_TICKET_AQUIRED = "dialog_show_ticket_aquired";
	
	public const string DIALOG_SHOW_KEY_AQUIRED = "dialog_show_key_aquired";
	
	public const string DIALOG_SHOW_CHIPS_AQUIRED = "dialog_show_chips_aquired";
	
	public const string DIALOG_SHOW_GIFT_AQUIRED = "dialog_show_gift_aquired";
	
	public const string DIALOG_SHOW_PUSHACCEPT = "dialog_show_pushaccept";
	
	public const string DIALOG_SHOW_CONGRATURATIONGETPENDANT = "dialog_show_congraturationgetpendant";
	
	public const string DIALOG_SHOW_NOTIFICATION = "dialog_show_notification";
	
	public const string DIALOG_SHOW_MEGAWHEEL = "dialog_show_megawheel";
	
	public const string DIALOG_SHOW_RATE = "dialog_show_rate";
    
    public const string DIALOG_HIDE_RATE = "dialog_hide_rate";
    
    public const string DIALOG_SHOW_FANPAGE_LIKE = "dialog_show_fanpage_like";
    
    public const string DIALOG_HIDE_FANPAGE_LIKE = "dialog_hide_fanpage_like";
    
    public const string DIALOG_SHOW_FANPAGE_LIKE_RESULT = "dialog_show_fanpage_like_result";
	
	public const string DIALOG_SHOW_SETTINGMENU = "dialog_show_settingmenu";
	
	public const string DIALOG_HIDE_SETTINGMENU = "dialog_hide_settingmenu";
	
	public const string DIALOG_SHOW_INVENTORY = "dialog_show_inventory";
	
	public const string DIALOG_HIDE_INVENTORY = "dialog_hide_inventory";

	public const string DIALOG_SHOW_DAILY_BONUS_RESULT = "dialog_show_daily_bonus_result";

	public const string DIALOG_SHOW_PAID_INTEGRATED = "dialog_show_paid_integrated";

	public const string DIALOG_HIDE_PAID_INTEGRATED = "dialog_hide_paid_integrated";
	
	public const string DIALOG_SHOW_PROMOTION_PACKAGE = "dialog_show_promotion_package";

	public const string DIALOG_HIDE_PROMOTION_PACKAGE = "dialog_hide_promotion_package";
    
    /// <summary>
    /// This and the other advertisement events are spelled differently in their names than in their
    /// values. Only the value is matched.
    /// </summary>
    public const string DIALOG_SHOW_ADVERTEISEMENT_VIEW = "dialog_show_advertiesment_view";

	public const string DIALOG_HIDE_ADVERTEISEMENT_VIEW = "dialog_hide_advertiesment_view";

	public const string DIALOG_REFRESH_COUPON_ITEM_LIST = "dialog_refresh_coupon_item_list";

	public const string DIALOG_REFRESH_COUPON_VIEW = "dialog_refresh_coupon_view";

	public const string DIALOG_SHOW_COUPON_VIEW = "dialog_show_coupon_view";

	public const string DIALOG_HIDE_COUPON_VIEW = "dialog_hide_coupon_view";

    public const string DIALOG_SHOW_ADVERTEISEMENT_COLLECT_VIEW = "dialog_show_advertiesment_collect_view";

	public const string DIALOG_HIDE_ADVERTEISEMENT_COLLECT_VIEW = "dialog_hide_advertiesment_collect_view";

	public const string DIALOG_SHOW_OVER_MAX_ADVERTEISEMENT = "dialog_show_over_max_advertisement";

	public const string DIALOG_HIDE_OVER_MAX_ADVERTEISEMENT = "dialog_hide_over_max_advertisement";

	public const string DIALOG_SHOW_PROMOTION_INTRO = "dialog_show_promotion_intro";

	public const string DIALOG_HIDE_PROMOTION_INTRO = "dialog_hide_promotion_intro";

	public const string DIALOG_SHOW_LEAGUE_CHANGE = "dialog_show_league_change";

	public const string DIALOG_HIDE_LEAGUE_CHANGE = "dialog_hide_league_change";

	public const string DIALOG_SHOW_LEAGUE_RESULT = "dialog_show_league_result";
	
	public const string DIALOG_SHOW_LEAGUE_USER_LIST = "dialog_show_league_user_list";

	public const string DIALOG_HIDE_LEAGUE_USER_LIST = "dialog_hide_league_user_list";

	public const string DIALOG_REFRESH_LEAGUE_USER_LIST = "dialog_refresh_league_user_list";
	
	/// <summary>
	/// The value's spelling differs from the constant's name.
	/// </summary>
	public const string DIALOG_DESTROY_LEAGUE = "dialog_destory_league";
	
	public const string TYPE_MISSION_NEXTCOMPLETEMISSION = "type_mission_nextcompletemission";

	public const string TICKET_SHOW_LOBBY = "ticket_show_lobby";
	
	public const string TYPE_EVENT_AVATARCHANGE = "type_event_avatarchange";

	/// <summary>
	/// The constant's name and its value are spelled differently, so use the constant.
	/// </summary>
	public const string TYPE_EVENT_LODINGDATAREFRESH = "type_event_loadingdatarefresh";

	/// <summary>
	/// The value's spelling differs from the constant's name.
	/// </summary>
	public const string TYPE_EVENT_LOBBY_MISSIONACHIEVE = "type_event_lobby_missionacieve";

	public const string TYPE_EVENT_REFRESH_ITEMCOUNT = "type_event_refresh_itemcount";

	public const string TYPE_EVENT_REFRESH_SECRETCASEINFO_INIT = "type_event_refresh_secretcaseinfo_init";

	public const string TYPE_EVENT_REFRESH_SECRETCASEINFO_OPEN = "type_event_refresh_secretcaseinfo_open";

	public const string TYPE_EVENT_TUTORIAL_LOBBY_START = "type_event_tutorial_lobby_start";

	public const string TYPE_EVENT_TUTORIAL_LOBBY_END = "type_event_tutorial_lobby_end";
	
	public const string TYPE_EVENT_TUTORIAL_LOBBY_STEP = "type_event_tutorial_lobby_step";
	
	public const string TYPE_EVENT_TUTORIAL_COMPLETE = "type_event_tutorial_complete";
	
	public const string TYPE_EVENT_WEBBOTTOMFRIENDLIST_STATEREFRESH = "type_event_webbottomfriendlist_staterefresh";
	
	public const string TYPE_EVENT_FULLSCREEN = "type_event_fullscreen";
	
	public const string TYPE_EVENT_PUSHNOTIFICATION_CHANGE = "type_event_pushnotification_change";
	
	/// <summary>
	/// The value names a greeting icon while the constant names an offer icon. Listeners match on
	/// the greeting text.
	/// </summary>
	public const string TYPE_EVENT_OFFER_ICON_CHANGE = "type_event_greetingicon_change";
	
	public const string TYPE_EVENT_PAGEEVENT = "type_event_pageevent";

	public const string TYPE_EVENT_REFRESH_TOP100_USERLIST = "type_event_refresh_top100_userlist";
}
