/*
 * Gives each named sequence step its own uint key; every value in the class is different, grouped
 * by area in ranges from 1 to 10, 100 to 108, the 10000s, 20001 to 20004, 21000 to 21008 and 21010
 * upwards.
 */
namespace BRATAZA
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so code can reassign them and they
    /// cannot be switch case labels; Define holds const fields with the values 9 and 10.
    /// </summary>
    public class DefineSeqKey
    {
        public static uint SEQKEY_ENTER_TABLE = 1;
        public static uint SEQKEY_SHOW_TABLEINFO = 2;
        public static uint SEQKEY_MOVE_PREV_ONE_TABLELIST = 3;
        public static uint SEQKEY_MOVE_NEXT_ONE_TABLELIST = 4;
        public static uint SEQKEY_REFRESH_TABLELIST = 5;
        public static uint SEQKEY_CHANGE_CHANNELLIST = 6;
        /// <summary>
        /// 7 is skipped between 6 and 8.
        /// </summary>
        public static uint SEQKEY_GET_CHANNELINFO_FOR_ENTER_LOBBY = 8;
        public static uint SEQKEY_GET_MY_ASSET_INFO_IN_LOGIN = 9;
        public static uint SEQKEY_GET_MY_ASSET_INFO_FOR_REFRESH_MYINFO = 10;

        public static uint SEQKEY_GET_TABLEINFO_IN_MYROOM = 100;
        /// <summary>
        /// Hex and decimal mix: 0x65 to 0x69 are 101 to 105, then 106, 0x6b (107) and 0x6c (108),
        /// so the run from 100 has no gaps.
        /// </summary>
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFO_FOR_SHOWDIALOG = 0x65;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFO_FOR_REFRESHDIALOG = 0x66;
        public static uint SEQKEY_GET_REVERSETAGGEDLIST_FOR_LIKE_WINDOW = 0x67;
        public static uint SEQKEY_GET_DEALER_INVENTORY_FOR_ADDTABLE = 0x68;
        public static uint SEQKEY_GET_DEALER_INVENTORY_FOR_CHANGESET = 0x69;
        public static uint SEQKEY_PURCHASE_DEALER_FOR_ADDTABLE = 106;
        public static uint SEQKEY_PURCHASE_DEALER_FOR_CHANGESET = 0x6b;
        public static uint SEQKEY_GET_TABLEINFO_FOR_INVITEEVENT = 0x6c;
        public static uint SEQKEY_SENDMSG_IN_STARDOM = 0x2710;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFOLIST_FOR_SHOWDIALOG = 0x2711;
        public static uint SEQKEY_SHOW_STARDOM_IN_TABLE = 0x2713;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFOLIST_FOR_REFRESH_FRIENDS = 0x4e21;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFOLIST_FOR_REFRESH_LIKE = 0x4e22;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFOLIST_FOR_REFRESH_RECENTPLAY = 0x4e23;
        public static uint SEQKEY_GET_PRIVATE_ROOM_INFOLIST_FOR_REFRESH_RECOMMEND = 0x4e24;
        public static uint SEQKEY_ACCEPT_MESSAGE_IN_INBOX = 0x5208;
        public static uint SEQKEY_ACCEPT_AND_SENDGIFT_MESSAGE_IN_INBOX = 0x5209;
        public static uint SEQKEY_ACCEPT_AND_SENDGIFTALL_MESSAGE_IN_INBOX = 0x520a;
        public static uint SEQKEY_ONLYACCEPT_MESSAGE_IN_INBOX = 0x520b;
        public static uint SEQKEY_SENDGIFTBACK_MESSAGE_IN_INBOX = 0x520c;
        public static uint SEQKEY_ACCEPT_AND_SHARE_MESSAGE_IN_INBOX = 0x520d;
        public static uint SEQKEY_ACCEPTONLY_SHARE_MESSAGE_IN_INBOX = 0x520e;
        public static uint SEQKEY_ACCEPTSENDCOIN_SHARE_MESSAGE_IN_INBOX = 0x520f;
        /// <summary>
        /// 21008 is written in decimal but continues the 0x5208 to 0x520f run (21000 to 21007).
        /// </summary>
        public static uint SEQKEY_ACCEPTSSECRETBOX_SHARE_MESSAGE_IN_INBOX = 21008;

        public static uint SEQKEY_GET_JACKPOT_TOTALMONEY_FOR_INIT = 21010;
		public static uint SEQKEY_GET_JACKPOT_TOTALMONEY_FOR_REFRESH = 21011;

		public static uint SEQKEY_GET_FANPAGE_LIKE_INFO_FOR_ENTER_CASINOSTAR = 21020;
		public static uint SEQKEY_GET_FANPAGE_LIKE_INFO_FOR_CLICK_LIKE_BANNER = 21021;
    }
}
