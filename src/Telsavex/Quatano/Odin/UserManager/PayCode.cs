/*
 * Groups pay-code string constants and also acts as a message type with no data fields. Its binary
 * form is just an optional-information count. Save writes a single zero byte, and Load reads the
 * count and skips any options after it. The WithoutOptional pair reads and writes nothing at all.
 * SaveJSON adds no keys, so ToString prints a JSON object with no members. The constants are plain
 * const strings, so code that uses them compares the full text.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager 
{
    /// <summary>
    /// SERVER에서 사용하는 CODE와 
    ///  CLIENT에서 사용하는 내부 코드가 다른 경우에만 정의됨
    /// 
    /// 간단히 말해서
    ///  - AD1XXX : b2c_bizlogic_manager 팀의 영역
    ///  - AD2XXX : b2c_hellobombom_manager 팀의 영역
    ///  - BT3XXX : dar_biz1_client 팀의 영역
    ///  - CF1XXX : dar_biz1_client 팀
    ///  - CF2XXX : server_gamereport 팀
    ///  - CF3XXX : client_server_interface 팀
    /// 
    ///  - CF?XXXXX의 ?는 게임 타입을 나타냄
    ///   0 : 전게임 공통
    ///   1 : 슬롯 머신
    ///   2 : 홀덤
    ///   3 : 블랙잭
    ///   4 : 바카라
    ///   6 : 파인 애플
    ///   7 : Win Before Turn
    /// 
    /// 각 팀에서 SERVER CODE를 추가하는 방법
    /// 1. 새로운 코드 번호 발급
    /// 2./odin/common/code/PayCode.cs파일에 코드 추가
    /// 
    /// 각 팀에서 CLIENT CODE를 추가하는 방법
    /// 1. 새로운 코드 번호 발급
    /// 2. /odin/common/code/PayCode.cs파일에 차이가 나는 코드만 추가
    /// </summary>
    public class PayCode : IDarMsg
    {
        /// <summary>
        /// Reported by GetMessageId for every instance; static and writable, so a change affects
        /// all of them.
        /// </summary>
        public static uint msgid_ = 2136224046;
        public static string msgname_ = "Odin::UserManager::PayCode";
        /// <summary>
        /// Each CF code is 12 characters: "CF", a game digit, then nine more digits. For the
        /// hold'em, blackjack, baccarat, pineapple and BRATAZA constants, the digit after "CF" matches
        /// the game type table above (2, 3, 4, 6, 7).
        /// </summary>
        public const string WECOME_PAYCODE = "CF1121000001";
        /// <summary>
        /// Like the other codes in this block, TESTMONEY, ADMINMONEY and ADMINRECOVERMONEY differ
        /// from WECOME only in their last digits, so a one-character slip yields another listed
        /// code.
        /// </summary>
        public const string TESTMONEY_PAYCODE = "CF1121000002";
        public const string ADMINMONEY_PAYCODE = "CF1121000003";
        public const string ADMINRECOVERMONEY_PAYCODE = "CF1121000004";
        public const string DAILY_BONUS_PAYCODE = "CF1121000010";
        public const string SPECIAL_BONUS_PAYCODE = "CF1121000011";
        public const string HOLDEM_GAMEREPORT_PAYCODE = "CF2111000012";
        public const string HOLDEM_LEVELUP_PAYCODE = "CF2111000013";
        public const string HOLDEM_JACKPOT_PAYCODE = "CF2111000014";
        public const string BLACKJACK_GAMEREPORT_PAYCODE = "CF3111000015";
        public const string BLACKJACK_LEVELUP_PAYCODE = "CF3111000016";
        public const string BLACKJACK_JACKPOT_PAYCODE = "CF3111000017";
        public const string BACCARAT_GAMEREPORT_PAYCODE = "CF4111000018";
        public const string BACCARAT_LEVELUP_PAYCODE = "CF4111000019";
        public const string BACCARAT_JACKPOT_PAYCODE = "CF4111000020";
        public const string TABLE_BUY_PAYCODE = "CF1021000021";
        public const string DEALER_BUY_PAYCODE = "CF1021000022";
        public const string TABLE_REVENUE_PAYCODE = "CF1021000023";
        public const string TABLE_CHANGESET_PAYCODE = "CF1021000024";
        public const string TABLE_CLOSE_PAYCODE = "CF1021000025";
        public const string HOLDEM_TABLE_JACKPOT_PAYCODE = "CF2111000026";
        public const string BLACKJACK_TABLE_JACKPOT_PAYCODE = "CF3111000027";
        public const string BACCARAT_TABLE_JACKPOT_PAYCODE = "CF4111000028";
        public const string HOLDEM_SIDEBETTING_PAYCODE = "CF2111000029";
        public const string INVATE_FRIEND_REQUEST_PAYCODE = "CF1121000030";
        public const string INVATE_FRIEND_ACCEPT_PAYCODE = "CF1121000031";
        public const string SEND_GIFT_REQUEST_PAYCODE = "CF1121000032";
        public const string SEND_GIFT_ACCEPT_PAYCODE = "CF1121000033";
        public const string HOLDEM_TUTORIAL_PAYCODE = "CF1121000034";
        public const string BLACKJACK_TUTORIAL_PAYCODE = "CF1121000035";
        public const string BACCARAT_TUTORIAL_PAYCODE = "CF1121000036";
        public const string FACEBOOK_FANPAGE_LIKE_PAYCODE = "CF1121000037";
        public const string TABLE_THEME_BUY_PAYCODE = "CF1021000038";
        public const string FACEBOOK_BUYCOINS_PAYCODE = "CF1122000039";
        public const string MYROOM_TUTORIAL_PAYCODE = "CF1021000040";
        public const string OBT_BONUSMONEY_PAYCODE = "CF1121000041";
        public const string LINK_FEED_BONUS_PAYCODE = "CF1121000042";
        public const string WEEKLY_BONUS_PAYCODE = "CF1121000043";
        public const string DAILY_MIISSION_PAYCODE = "CF1121000044";
        public const string WEEKLY_MIISSION_PAYCODE = "CF1121000045";
        /// <summary>
        /// Codes are matched as whole strings, and the trailing digits alone are not unique.
        /// WEEKLY_MIISSION_PAYCODE ends in 000045 just as this one does, while the full strings
        /// CF1121000045 and CF1111000045 differ.
        /// </summary>
        public const string SLOTMACHINE_JACKPOT_PAYCODE = "CF1111000045";
        public const string SLOTMACHINE_TABLE_JACKPOT_PAYCODE = "CF1111000046";
        public const string SLOTMACHINE_GAMEREPORT_PAYCODE = "CF2211000047";
        public const string SLOTMACHINE_LEVELUP_PAYCODE = "CF2211000048";
        public const string SLOTMACHINE_BETTING_PAYCODE = "CF2211000052";
        public const string SLOTMACHINE_USERCARE_REWARD_PAYCODE = "CF5111000065";
        /// <summary>
        /// The pineapple codes carry 6 after "CF", and BRATAZA_TOURNAMENT_PRIZE carries 7, as the game
        /// type table lists.
        /// </summary>
        public const string HOLDEM_PINEAPPLE_GAMEREPORT_PAYCODE = "CF6111000060";
        public const string HOLDEM_PINEAPPLE_LEVELUP_PAYCODE = "CF6111000061";
        public const string HOLDEM_PINEAPPLE_JACKPOT_PAYCODE = "CF6111000062";
        public const string HOLDEM_PINEAPPLE_TABLE_JACKPOT_PAYCODE = "CF6111000063";
        public const string HOLDEM_PINEAPPLE_SIDEBETTING_PAYCODE = "CF6111000064";
        /// <summary>
        /// The name lacks the _PAYCODE suffix the others carry, so a search by that suffix misses
        /// it.
        /// </summary>
        public const string BRATAZA_TOURNAMENT_PRIZE = "CF7111000075";
        public const string GAME_PLAYCOUNT_BONUS_PAYCODE = "CF1111000115";
        public const string GAME_TABLE_BONUS_PAYCODE = "CF1111000116";
        /// <summary>
        /// This is the last of the 12-character CF codes; the sub pay code that follows,
        /// SHOP_PRODUCT_BUY_5_GET_1, is plain text and does not follow the CF layout.
        /// </summary>
        public const string SHOP_PRODUCT_PAYCODE = "CF1122000151";
        
        /* SUB PAYCODE */
        public const string SHOP_PRODUCT_BUY_5_GET_1 = "BUY_5_GET_1";
    
        /// <summary>
        /// Init has no fields to set here, so construction leaves the object with no state.
        /// </summary>
        public PayCode()
        {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }
    
        public void Init() {
        }

        public void Clear() {
        }

        /// <summary>
        /// Returns a new PayCode, which is equivalent to any other instance since the type has no
        /// instance fields.
        /// </summary>
        public IDarMsg NewInstance() {
            return new PayCode();
        }
    
        #region Override methods: ISerializable interface
    
        /// <summary>
        /// Only the one-byte option count is counted, so the length is 1, matching the single byte
        /// Save writes; SaveWithoutOptional writes 0 bytes.
        /// </summary>
        public int GetLength() {
            int nLen = 0;
        
            // Optional Information
            nLen += sizeof(byte);
        
            return nLen;
        }
    
        // 메모리는 little endian으로 write해야 한다.
        public bool Save(BinaryWriter stream) 
        {
        
            // Optional Information
            byte nOptionCnt = 0;
            StreamHelper.Save(stream, nOptionCnt); // optional information count
            
            return true;
        }

        /// <summary>
        /// With no fields to write, this writes nothing and returns true; LoadWithoutOptional
        /// likewise reads nothing, so the two match.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) 
        {
                    
            return true;
        }

        /// <summary>
        /// Reads the count byte, then, for each of up to 255 options, reads a two-byte header and
        /// skips its payload according to the wire type in the low three bits. A TLV payload is
        /// sized by an int read first. For example, a header of 0x000C gives 0xC &amp; 0x7 = 4. The
        /// first failed read makes the method return false.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
        
            // Optional Information
            byte nOptionCnt = 0;
            if (!StreamHelper.Load(stream, out nOptionCnt, bRequareByteOrder))
                return false;

            for (uint i = 0; i < nOptionCnt; i++)
            {
                // load option header
                ushort usOptionHeader = 0;
                if (!StreamHelper.Load(stream, out usOptionHeader, bRequareByteOrder))
                    return false;
   
                ushort usWireType = (ushort)(usOptionHeader & 0x7); // (option header(2bytes) & 0000 0111(2) = option type
         
                if (usWireType == (int)DarMsgWireType.Varint8) {
                    StreamHelper.Skip(stream, sizeof(byte));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint16) {
                    StreamHelper.Skip(stream, sizeof(ushort));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint32) {
                    StreamHelper.Skip(stream, sizeof(int));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint64) {
                    StreamHelper.Skip(stream, sizeof(ulong));        
                }
                else if (usWireType == (int)DarMsgWireType.TLV) {
                    int nOptionLen = 0;
                    if (!StreamHelper.Load(stream, out nOptionLen, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, nOptionLen);
                }                    
            }
            
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
        
            return true;
        }
    
        #endregion

        #region Override methods: Object

        /// <summary>
        /// Builds a JSON object through SaveJSON and returns its text; since no keys are added, it
        /// holds no members.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root))
                return "{}";
        
            return Json_root.ToString();
        }

        /// <summary>
        /// Adds nothing because the type has no instance fields; the constants are static and so
        /// are not part of any message value.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
            return true;
        }

        #endregion
    }
}
