/*
 * Defines three message types that each turn their fields into a binary stream and back, and into
 * a JSON object. Every class writes its fields in declaration order, with nested objects written
 * through their own Save, then one trailing byte counting optional entries. Save always writes
 * zero there, while Load reads any count and skips each entry by the type bits of its key. The
 * WithoutOptional pair leaves that byte out, so writer and reader must use the same pair or the
 * stream is off by one byte. GetLength sums the same pieces as Save, and ToString goes through
 * SaveJSON.
 */
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{    

    // PlayStore: PurchaseItem 응답 (0xDF9C34CB)
    public class PlayStore_PurchaseItem_Res : IDarMsg
    {
        /// <summary>
        /// This is the identity pair returned by GetMessageId and GetMessageName; both are static,
        /// so every instance of this type reports the same values.
        /// </summary>
        public static uint msgid_   = 0xDF9C34CB;
        public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_PurchaseItem_Res";

        /// <summary>
        /// seqKey and errorcode are each written as a four-byte uint at the very start of the
        /// payload, before any nested object.
        /// </summary>
        public uint                   seqKey = 0;
        public uint                 errorcode = 0;
        /// <summary>
        /// The nested objects are created here rather than in Init, so Init can leave them alone
        /// while Clear must reset each of them.
        /// </summary>
        public UserKey                userKey = new UserKey();
        public PlayStore_ReceiptInfo  receiptInfo = new PlayStore_ReceiptInfo();
        public PlayStore_PurchaseItemResult  result = new PlayStore_PurchaseItemResult();

        public PlayStore_PurchaseItem_Res()
        {
            // Init resets only the two uint fields; the nested objects already hold fresh
            // instances from their field initializers.
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
        }

        /// <summary>
        /// Unlike Init, Clear also clears the nested objects, so it is the reset to use when an
        /// instance is reused for another message.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            receiptInfo.Clear();
            result.Clear();
        }

        /// <summary>
        /// Returns a fresh default instance of this same type, with no data copied from the current
        /// one.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new PlayStore_PurchaseItem_Res();
        }

        public int GetLength()
        {
            // Mirrors Save field by field: 4 + 4 + the three nested lengths + 1 for the optional
            // count byte, so nested lengths of 10, 20 and 30 give 69.
            int len = 0;
            len += sizeof(uint);
            len += sizeof(uint);
            len += userKey.GetLength();
            len += receiptInfo.GetLength();
            len += result.GetLength();
            // This counts the trailing optional byte that Save writes; SaveWithoutOptional writes
            // one byte less than this total.
            len += 1; // optional
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            // A nested Save failure stops here and returns false, leaving whatever was already
            // written in the stream.
            if (userKey.Save(stream) == false) return false;
            if (receiptInfo.Save(stream) == false) return false;
            if (result.Save(stream) == false) return false;
            // No optional entries are ever produced, so the count byte is always zero.
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) return false;
            if (receiptInfo.Save(stream) == false) return false;
            if (result.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Reads in exactly the order Save writes. A false from any step returns at once, and
        /// fields loaded before that step keep their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (receiptInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (result.Load(stream, bRequareByteOrder) == false) return false;
            // The count is a single byte, so at most 255 optional entries can follow.
            byte optionalCount = 0;
            if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optionalCount; i++) {
                ushort optKeyId = 0;
                if (StreamHelper.Load(stream, out optKeyId, bRequareByteOrder) == false) return false;
                // The low three bits of each two-byte key give the size of its value: for key
                // 0x0012 the bits are 2, so four bytes are skipped.
                ushort opt_ty_l = (ushort)(optKeyId & 0x0007);
                if (opt_ty_l == 0) StreamHelper.Skip(stream, 1);
                else if (opt_ty_l == 1) StreamHelper.Skip(stream, 2);
                else if (opt_ty_l == 2) StreamHelper.Skip(stream, 4);
                else if (opt_ty_l == 3) StreamHelper.Skip(stream, 8);
                else if (opt_ty_l == 4) {
                    // Type 4 carries its own length: a four-byte int is read first, and that many
                    // bytes are then skipped.
                    int optDataLen2 = 0;
                    if (StreamHelper.Load(stream, out optDataLen2, bRequareByteOrder) == false) return false;
                    StreamHelper.Skip(stream, optDataLen2);
                }
            }
            return true;
        }

        /// <summary>
        /// This stops after the nested objects and reads no count byte, so it pairs only with
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (receiptInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (result.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }
        
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            // Any nested SaveJSON failure discards the partial tree and yields the empty object
            // text.
            if (SaveJSON(Json_root) == false) return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The uint is widened to long so values above int.MaxValue stay positive; errorcode
            // 0xFFFFFFFF appears as 4294967295.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)errorcode));
            {
                // Each nested object gets its own named collection, which its own SaveJSON fills;
                // the collection is added only if that call succeeds.
                System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
                if (userKey.SaveJSON(Json_userKey) == false) return false;
                Json_root.Add(Json_userKey);
            }
            {
                System.Net.Json.JsonObjectCollection Json_receiptInfo = new System.Net.Json.JsonObjectCollection("receiptInfo");
                if (receiptInfo.SaveJSON(Json_receiptInfo) == false) return false;
                Json_root.Add(Json_receiptInfo);
            }
            {
                System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
                if (result.SaveJSON(Json_result) == false) return false;
                Json_root.Add(Json_result);
            }
            return true;
        }
    }

    // Play Together 리스트 조회 응답 (0x0F950813)
    public class PlayTogetherListInfo : IDarMsg
    {
        /// <summary>
        /// This is the static identity pair for this type, read by GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_   = 0x0F950813;
        public static string msgname_ = "CALVOBEX::CasinoStar::PlayTogetherListInfo";

        /// <summary>
        /// index and maxIndex are signed four-byte ints written before the user list; Init and
        /// Clear both set them to zero.
        /// </summary>
        public int                   index;
        public int                   maxIndex;
        public GameUserList          gameUserList = new GameUserList();

        public PlayTogetherListInfo()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
            index = 0;
            maxIndex = 0;
        }

        public void Clear()
        {
            index = 0;
            maxIndex = 0;
            gameUserList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new PlayTogetherListInfo();
        }

        public int GetLength()
        {
            int len = 0;
            // The fixed part is 4 + 4 + 1 = 9 bytes, and the user list adds its own length, so a
            // list reporting 4 bytes gives 13.
            len += sizeof(int);
            len += sizeof(int);
            len += gameUserList.GetLength();
            len += 1; // optional
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, index);
            StreamHelper.Save(stream, maxIndex);
            if (gameUserList.Save(stream) == false) return false;
            // This is the same zero count byte as in the other types; Load on the far side reads
            // it and finds no entries to skip.
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, index);
            StreamHelper.Save(stream, maxIndex);
            if (gameUserList.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Uses the same layout and skip rules as the purchase response Load, only with index,
        /// maxIndex and the user list in front.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out index, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out maxIndex, bRequareByteOrder) == false) return false;
            if (gameUserList.Load(stream, bRequareByteOrder) == false) return false;
            byte optionalCount = 0;
            if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optionalCount; i++) {
                ushort optKeyId = 0;
                if (StreamHelper.Load(stream, out optKeyId, bRequareByteOrder) == false) return false;
                ushort opt_ty_l = (ushort)(optKeyId & 0x0007);
                if (opt_ty_l == 0) StreamHelper.Skip(stream, 1);
                else if (opt_ty_l == 1) StreamHelper.Skip(stream, 2);
                else if (opt_ty_l == 2) StreamHelper.Skip(stream, 4);
                else if (opt_ty_l == 3) StreamHelper.Skip(stream, 8);
                else if (opt_ty_l == 4) {
                    int optDataLen2 = 0;
                    if (StreamHelper.Load(stream, out optDataLen2, bRequareByteOrder) == false) return false;
                    StreamHelper.Skip(stream, optDataLen2);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads no count byte; use it only with data written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out index, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out maxIndex, bRequareByteOrder) == false) return false;
            if (gameUserList.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }
        
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (SaveJSON(Json_root) == false) return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The ints go in as numbers directly, without the long cast used for the uint fields
            // of the purchase response.
            Json_root.Add(new System.Net.Json.JsonNumericValue("index", index));
            Json_root.Add(new System.Net.Json.JsonNumericValue("maxIndex", maxIndex));
            {
                System.Net.Json.JsonObjectCollection Json_gameUserList = new System.Net.Json.JsonObjectCollection("gameUserList");
                if (gameUserList.SaveJSON(Json_gameUserList) == false) return false;
                Json_root.Add(Json_gameUserList);
            }
            return true;
        }
    }

    // Private Room 정보 (0x59BF322B)
    public class PrivateRoomInfo : IDarMsg
    {
        public static uint msgid_   = 0x59BF322B;
        public static string msgname_ = "CALVOBEX::CasinoStar::PrivateRoomInfo";

        /// <summary>
        /// The owner, table list, tag and theme objects are created with the instance; only
        /// totalDeposit needs resetting in Init.
        /// </summary>
        public GameUser           ownerInfo = new GameUser();
        public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList();
        /// <summary>
        /// An eight-byte signed total written between the table list and the tag info; its position
        /// must stay the same in Save, Load and GetLength.
        /// </summary>
        public long               totalDeposit;
        public Telsavex.Quatano.Odin.HostManager.TagInfo tagInfo = new Telsavex.Quatano.Odin.HostManager.TagInfo();
        public ThemeInfo          themeInfo = new ThemeInfo();

        public PrivateRoomInfo()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
            totalDeposit = 0;
        }

        public void Clear()
        {
            ownerInfo.Clear();
            tableList.Clear();
            totalDeposit = 0;
            tagInfo.Clear();
            themeInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new PrivateRoomInfo();
        }

        public int GetLength()
        {
            int len = 0;
            // Only totalDeposit has a fixed size here: 8 bytes plus the optional byte make a fixed
            // part of 9, and the four nested lengths make up the rest.
            len += ownerInfo.GetLength();
            len += tableList.GetLength();
            len += sizeof(long);
            len += tagInfo.GetLength();
            len += themeInfo.GetLength();
            len += 1; // optional
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            if (ownerInfo.Save(stream) == false) return false;
            if (tableList.Save(stream) == false) return false;
            // totalDeposit sits between the nested writes, so Load must read it after tableList
            // and before tagInfo.
            StreamHelper.Save(stream, totalDeposit);
            if (tagInfo.Save(stream) == false) return false;
            if (themeInfo.Save(stream) == false) return false;
            byte optional = 0;
            StreamHelper.Save(stream, optional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            if (ownerInfo.Save(stream) == false) return false;
            if (tableList.Save(stream) == false) return false;
            StreamHelper.Save(stream, totalDeposit);
            if (tagInfo.Save(stream) == false) return false;
            if (themeInfo.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Follows the same pattern as the other Loads: nested objects and totalDeposit in Save
        /// order, then the optional count and a skip of each entry by its key's low three bits.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (ownerInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (tableList.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out totalDeposit, bRequareByteOrder) == false) return false;
            if (tagInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (themeInfo.Load(stream, bRequareByteOrder) == false) return false;
            byte optionalCount = 0;
            // Optional entries from a sender are read only to move past them; none of them is
            // stored.
            if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optionalCount; i++) {
                ushort optKeyId = 0;
                if (StreamHelper.Load(stream, out optKeyId, bRequareByteOrder) == false) return false;
                ushort opt_ty_l = (ushort)(optKeyId & 0x0007);
                if (opt_ty_l == 0) StreamHelper.Skip(stream, 1);
                else if (opt_ty_l == 1) StreamHelper.Skip(stream, 2);
                else if (opt_ty_l == 2) StreamHelper.Skip(stream, 4);
                else if (opt_ty_l == 3) StreamHelper.Skip(stream, 8);
                else if (opt_ty_l == 4) {
                    int optDataLen2 = 0;
                    if (StreamHelper.Load(stream, out optDataLen2, bRequareByteOrder) == false) return false;
                    StreamHelper.Skip(stream, optDataLen2);
                }
            }
            return true;
        }

        /// <summary>
        /// Ends after themeInfo, leaving the stream position right where a SaveWithoutOptional
        /// payload ends.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (ownerInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (tableList.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out totalDeposit, bRequareByteOrder) == false) return false;
            if (tagInfo.Load(stream, bRequareByteOrder) == false) return false;
            if (themeInfo.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }
        
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (SaveJSON(Json_root) == false) return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            {
                System.Net.Json.JsonObjectCollection Json_ownerInfo = new System.Net.Json.JsonObjectCollection("ownerInfo");
                if (ownerInfo.SaveJSON(Json_ownerInfo) == false) return false;
                Json_root.Add(Json_ownerInfo);
            }
            {
                System.Net.Json.JsonObjectCollection Json_tableList = new System.Net.Json.JsonObjectCollection("tableList");
                if (tableList.SaveJSON(Json_tableList) == false) return false;
                Json_root.Add(Json_tableList);
            }
            // totalDeposit is written as a JSON string, not a number, so a reader of this JSON
            // gets text such as "1500" and must parse it back.
            Json_root.Add(new System.Net.Json.JsonStringValue("totalDeposit", totalDeposit.ToString()));
            {
                System.Net.Json.JsonObjectCollection Json_tagInfo = new System.Net.Json.JsonObjectCollection("tagInfo");
                if (tagInfo.SaveJSON(Json_tagInfo) == false) return false;
                Json_root.Add(Json_tagInfo);
            }
            {
                System.Net.Json.JsonObjectCollection Json_themeInfo = new System.Net.Json.JsonObjectCollection("themeInfo");
                if (themeInfo.SaveJSON(Json_themeInfo) == false) return false;
                Json_root.Add(Json_themeInfo);
            }
            return true;
        }
    }

} // namespace
