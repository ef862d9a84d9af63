/*
 * Defines request and response messages that convert to a binary stream and to JSON through the
 * IDarMsg members. Every class writes its fixed fields in one order using StreamHelper and the
 * nested objects' own Save calls, then writes one byte that counts optional elements. Save always
 * sets that count to zero. Load reads the same order, then reads the count and skips each tagged
 * optional element by the size that the tag's low three bits select. The WithoutOptional pair
 * reads and writes only the fixed fields. GetLength sums what Save writes, and ToString renders
 * the SaveJSON output.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.UserManager;

    /// <summary>
    /// Request holding a sequence key and a user key. On the wire it is seqKey (4 bytes counted by
    /// GetLength), then the UserKey's own encoding, then the optional-count byte.
    /// </summary>
    public class GetGameUserMaster_Req : IDarMsg
    {
        /// <summary>
        /// Static value returned by GetMessageId, so every instance reports the same id. It is a
        /// public static field that is not readonly, so assigning it changes the id for all
        /// instances.
        /// </summary>
        public static uint msgid_ = 4127527600;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserMaster_Req";

        public uint seqKey;
        /// <summary>
        /// Created by the field initializer before the constructor body runs. Init does not touch
        /// it; only Clear resets its content.
        /// </summary>
        public UserKey userKey = new UserKey();

        public GetGameUserMaster_Req()
        {
            // Init assigns only the scalar field, because the nested userKey is already a fresh
            // object from its initializer.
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
            seqKey = (uint)0;
        }

        /// <summary>
        /// Unlike Init, this also clears userKey, so an instance that is reused for another Load
        /// starts from default content.
        /// </summary>
        public void Clear()
        {
            seqKey = (uint)0;
            userKey.Clear();
        }

        /// <summary>
        /// Lets code that holds only an IDarMsg create a fresh default message of the same concrete
        /// type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetGameUserMaster_Req();
        }

        /// <summary>
        /// Counts the bytes Save writes: 4 for seqKey, whatever userKey reports, and 1 for the
        /// optional-count byte. SaveWithoutOptional writes one byte fewer than this total.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            //seqKey
            len += userKey.GetLength();
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            // The write order must match Load and GetLength: seqKey, then userKey, then the count
            // byte.
            StreamHelper.Save(stream, seqKey);
            // A failed nested save returns false at once, and seqKey has already been written to
            // the stream by then.
            if (userKey.Save(stream) == false) { return false; }
            // No optional elements are ever written, so a reader's skip loop runs zero times for
            // messages this class produces.
            byte optionelem = (byte)0;
            StreamHelper.Save(stream, optionelem);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Reads fields in the order Save writes them. On any failed read it returns false at once,
        /// which leaves the fields read so far overwritten and the later ones unchanged. The flag
        /// is passed unchanged to every nested load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            byte optionelem = 0;
            // The peer's count of optional elements, from 0 to 255. Each element is consumed
            // below, so the stream ends up positioned past this message even though no element is
            // stored.
            if (!StreamHelper.Load(stream, out optionelem, bRequareByteOrder)) { return false; }

            for (uint i = 0; i < optionelem; ++i)
            {
                ushort tag = 0;
                if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
                // Only the low three bits of the tag choose the skip size; the upper bits are
                // ignored. For example, tag 0x0013 gives 0x13 & 7 = 3, so 8 bytes are skipped.
                ushort type = (ushort)(tag & 0x0007);
                // Tag types 5 to 7 match no branch, so for them only the two tag bytes are
                // consumed.
                if (type == 0) /*Bool/Int8*/
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1) /*Int16*/
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2) /*Int32/Float*/
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3) /*Int64/Double*/
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4) /*String/Blob*/
                {
                    // A string or blob element carries a 4-byte length before its bytes. Tag
                    // 0x0004 followed by length 5 consumes 4 + 5 bytes after the tag.
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Reads the fixed fields only and never reads a count byte. It pairs with
        /// SaveWithoutOptional; on a stream written by Save, it leaves the trailing count byte
        /// unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }

        /// <summary>
        /// Builds the text through SaveJSON. If any nested SaveJSON fails, the partly filled root
        /// is discarded and "{}" is returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Emits seqKey as a number and userKey as a nested object named "userKey". The
        /// optional-count byte has no JSON counterpart.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            // The nested collection is added to the root only after it has been filled
            // successfully.
            if (userKey.SaveJSON(Json_userKey) == false) { return false; }
            Json_root.Add(Json_userKey);

            return true;
        }

    }

    /// <summary>
    /// Response holding seqKey, errorcode and a GameUserMaster. Its wire order is seqKey,
    /// errorcode, the GameUserMaster encoding, then the count byte.
    /// </summary>
    public class GetGameUserMaster_Res : IDarMsg
    {
        public static uint msgid_ = 28138324;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserMaster_Res";

        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// Like the other nested objects, it is created along with the instance and reset only by
        /// Clear, never by Init.
        /// </summary>
        public Odin.UserManager.GameUserMaster gameUserMaster = new Odin.UserManager.GameUserMaster();

        public GetGameUserMaster_Res()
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

        /// <summary>
        /// Zeros only seqKey and errorcode; the gameUserMaster object keeps whatever content it
        /// has.
        /// </summary>
        public void Init()
        {
            seqKey = (uint)0;
            errorcode = (uint)0;
        }

        public void Clear()
        {
            seqKey = (uint)0;
            errorcode = (uint)0;
            gameUserMaster.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserMaster_Res();
        }

        /// <summary>
        /// For example, if gameUserMaster reports 20 bytes, the total is 4 + 4 + 20 + 1 = 29, which
        /// is one byte more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            //seqKey
            len += sizeof(uint);
            //errorcode
            len += gameUserMaster.GetLength();
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            // errorcode directly follows seqKey, and both Load methods read them back in this
            // order.
            StreamHelper.Save(stream, errorcode);
            if (gameUserMaster.Save(stream) == false) { return false; }
            byte optionelem = (byte)0;
            StreamHelper.Save(stream, optionelem);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (gameUserMaster.Save(stream) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Same pattern as the request: fixed fields in write order, then the optional elements are
        /// skipped. An early false leaves only the prefix of fields updated.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!gameUserMaster.Load(stream, bRequareByteOrder)) { return false; }
            byte optionelem = 0;
            if (!StreamHelper.Load(stream, out optionelem, bRequareByteOrder)) { return false; }

            // Each pass reads a 2-byte tag and skips its payload, so all optional bytes are
            // consumed whatever their count.
            for (uint i = 0; i < optionelem; ++i)
            {
                ushort tag = 0;
                if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
                ushort type = (ushort)(tag & 0x0007);
                if (type == 0) /*Bool/Int8*/
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1) /*Int16*/
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2) /*Int32/Float*/
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3) /*Int64/Double*/
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4) /*String/Blob*/
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Mirror of SaveWithoutOptional; it expects no count byte after gameUserMaster.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!gameUserMaster.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// errorcode is emitted as a number next to seqKey, and gameUserMaster as a nested object
        /// of the same name.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
            if (gameUserMaster.SaveJSON(Json_gameUserMaster) == false) { return false; }
            Json_root.Add(Json_gameUserMaster);

            return true;
        }

    }


    /// <summary>
    /// Request holding seqKey, userKey and three strings. On the wire the strings follow userKey in
    /// the order category, period, type, and then the count byte.
    /// </summary>
    public class GetGameUserRanking_Req : IDarMsg
    {
        public static uint msgid_ = 572704458;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserRanking_Req";

        public uint seqKey;
        /// <summary>
        /// GetLength counts each string as a 4-byte length plus the bytes that
        /// StreamHelper.defaultEncoder_ produces for it.
        /// </summary>
        public string category;
        public string period;
        public string type;
        public UserKey userKey = new UserKey();

        public GetGameUserRanking_Req()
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

        /// <summary>
        /// Sets the strings to empty rather than leaving them unset, so on a fresh instance
        /// GetLength counts each one as exactly 4 bytes.
        /// </summary>
        public void Init()
        {
            seqKey = (uint)0;
            category = "";
            period = "";
            type = "";
        }

        /// <summary>
        /// Resets the strings and the scalar as Init does, and also clears userKey.
        /// </summary>
        public void Clear()
        {
            seqKey = (uint)0;
            userKey.Clear();
            category = "";
            period = "";
            type = "";
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserRanking_Req();
        }

        /// <summary>
        /// Example: category "ab", period "" and type "x", with an encoder that uses one byte per
        /// character, gives 4 + userKey + (4+2) + (4+0) + (4+1) + 1, which is userKey.GetLength() +
        /// 20.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            //seqKey
            len += userKey.GetLength();
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(category);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(period);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(type);
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) { return false; }
            // The three strings must stay in this order in GetLength, both Save methods and both
            // Load methods.
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            byte optionelem = (byte)0;
            StreamHelper.Save(stream, optionelem);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            return true;
        }

        /// <summary>
        /// Fills seqKey, userKey and the three strings in write order, then skips any optional
        /// elements the stream carries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            // This loads the string field named type, before the loop below declares its own local
            // of the same name.
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }
            byte optionelem = 0;
            if (!StreamHelper.Load(stream, out optionelem, bRequareByteOrder)) { return false; }

            for (uint i = 0; i < optionelem; ++i)
            {
                ushort tag = 0;
                if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
                // Inside the loop, this local ushort type hides the string field, so tag handling
                // never changes the string loaded above.
                ushort type = (ushort)(tag & 0x0007);
                if (type == 0) /*Bool/Int8*/
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1) /*Int16*/
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2) /*Int32/Float*/
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3) /*Int64/Double*/
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4) /*String/Blob*/
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Reads exactly the fields SaveWithoutOptional writes, with no count byte after type.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// userKey becomes a nested object, and the three strings are emitted as JSON strings after
        /// it.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (userKey.SaveJSON(Json_userKey) == false) { return false; }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("category", category));
            Json_root.Add(new JsonStringValue("period", period));
            Json_root.Add(new JsonStringValue("type", type));

            return true;
        }

    }

    /// <summary>
    /// Response that returns the request's category, period and type, along with errorcode, userKey
    /// and a UserRankInfo. userRankInfo is the last fixed field before the count byte.
    /// </summary>
    public class GetGameUserRanking_Res : IDarMsg
    {
        public static uint msgid_ = 1725140519;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserRanking_Res";

        public uint seqKey;
        public uint errorcode;
        public string category;
        public string period;
        public string type;
        public UserKey userKey = new UserKey();
        /// <summary>
        /// Created with the instance; only Clear resets it.
        /// </summary>
        public UserRankInfo userRankInfo = new UserRankInfo();

        public GetGameUserRanking_Res()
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

        /// <summary>
        /// Init leaves userKey and userRankInfo as they are; Clear resets them as well.
        /// </summary>
        public void Init()
        {
            seqKey = (uint)0;
            errorcode = (uint)0;
            category = "";
            period = "";
            type = "";
        }

        public void Clear()
        {
            seqKey = (uint)0;
            errorcode = (uint)0;
            userKey.Clear();
            category = "";
            period = "";
            type = "";
            userRankInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserRanking_Res();
        }

        /// <summary>
        /// Example with empty strings: 4 + 4 + userKey + 4 + 4 + 4 + userRankInfo + 1, which is 21
        /// plus the two nested lengths.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(uint);
            //seqKey
            len += sizeof(uint);
            //errorcode
            len += userKey.GetLength();
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(category);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(period);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(type);
            len += userRankInfo.GetLength();
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            // A failure here returns false after every earlier field has already been written.
            if (userRankInfo.Save(stream) == false) { return false; }
            byte optionelem = (byte)0;
            StreamHelper.Save(stream, optionelem);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            if (userRankInfo.Save(stream) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Field order is seqKey, errorcode, userKey, category, period, type, userRankInfo, then
        /// the optional elements, matching Save.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }
            if (!userRankInfo.Load(stream, bRequareByteOrder)) { return false; }
            byte optionelem = 0;
            if (!StreamHelper.Load(stream, out optionelem, bRequareByteOrder)) { return false; }

            for (uint i = 0; i < optionelem; ++i)
            {
                ushort tag = 0;
                if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
                // As in the request, this local hides the string field named type for the rest of
                // the loop body.
                ushort type = (ushort)(tag & 0x0007);
                if (type == 0) /*Bool/Int8*/
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1) /*Int16*/
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2) /*Int32/Float*/
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3) /*Int64/Double*/
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4) /*String/Blob*/
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Same fixed sequence as Load, but it stops after userRankInfo with no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }
            if (!userRankInfo.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Nested objects are built separately and added only once they have filled successfully;
        /// any failure makes ToString return "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (userKey.SaveJSON(Json_userKey) == false) { return false; }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("category", category));
            Json_root.Add(new JsonStringValue("period", period));
            Json_root.Add(new JsonStringValue("type", type));
            JsonObjectCollection Json_userRankInfo = new JsonObjectCollection("userRankInfo");
            if (userRankInfo.SaveJSON(Json_userRankInfo) == false) { return false; }
            Json_root.Add(Json_userRankInfo);

            return true;
        }

    }


    /// <summary>
    /// Response carrying a ranking query's echo fields, three integers, a list of target user keys,
    /// a total user count and a list of rank entries.
    /// </summary>
    public class GetGameUserListByRanking_Res : IDarMsg
    {
        public static uint msgid_ = 3548759501;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserListByRanking_Res";

        public uint seqKey;
        public uint errorcode;
        public string category;
        public string period;
        public string type;
        /// <summary>
        /// The three ints are written as plain 4-byte values, and GetLength counts 4 bytes for
        /// each. No range check is made on save or load.
        /// </summary>
        public int requestType;
        public int startRankIndex;
        public int getCnt;
        /// <summary>
        /// Read after targetUserKeyList and before userRankList, which is a different place from
        /// its declaration order among the fields.
        /// </summary>
        public int totUserCnt;
        public UserKey userKey = new UserKey();
        /// <summary>
        /// Each list encodes itself, and GetLength takes its size from the list's own GetLength.
        /// </summary>
        public UserKeyList targetUserKeyList = new UserKeyList();
        public UserRankInfoList userRankList = new UserRankInfoList();

        public GetGameUserListByRanking_Res()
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
        /// <summary>
        /// Resets every scalar and string but none of the three nested objects.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            category = "";
            period = "";
            type = "";
            requestType = 0;
            startRankIndex = 0;
            getCnt = 0;
            totUserCnt = 0;
        }
        /// <summary>
        /// The only method here that empties userKey and both lists, so call it before reusing an
        /// instance for another Load.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            category = "";
            period = "";
            type = "";
            requestType = 0;
            startRankIndex = 0;
            getCnt = 0;
            targetUserKeyList.Clear();
            totUserCnt = 0;
            userRankList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserListByRanking_Res();
        }

        /// <summary>
        /// Example with empty strings: 4 + 4 + userKey + 12 for the three strings + 12 for the
        /// three ints + targetUserKeyList + 4 + userRankList + 1, which is 37 plus the three nested
        /// lengths.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += sizeof(UInt32);      // seqKey
            len += sizeof(UInt32);      // errorcode
            len += userKey.GetLength();
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(category);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(period);
            len += sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(type);
            len += sizeof(int);     // requestType
            len += sizeof(int);     // startRankIndex
            len += sizeof(int);     // getCnt
            len += targetUserKeyList.GetLength();
            len += sizeof(int);     // totUserCnt
            len += userRankList.GetLength();
            len += 1;               // optelem
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            StreamHelper.Save(stream, requestType);
            StreamHelper.Save(stream, startRankIndex);
            StreamHelper.Save(stream, getCnt);

            // targetUserKeyList sits between getCnt and totUserCnt. Moving it means changing
            // GetLength, both Save methods and both Load methods together.
            if (targetUserKeyList.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, totUserCnt);
            if (userRankList.Save(stream) == false) { return false; }
            // The count is always zero here, as in the other messages.
            byte optionelem = 0;
            StreamHelper.Save(stream, optionelem);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, category);
            StreamHelper.Save(stream, period);
            StreamHelper.Save(stream, type);
            StreamHelper.Save(stream, requestType);
            StreamHelper.Save(stream, startRankIndex);
            StreamHelper.Save(stream, getCnt);
            if (targetUserKeyList.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, totUserCnt);
            if (userRankList.Save(stream) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Reads the twelve fields in Save's order and returns false on the first failed read, then
        /// skips optional elements.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out requestType, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) { return false; }

            // A list that fails to load stops the whole message, leaving totUserCnt and
            // userRankList as they were.
            if (!targetUserKeyList.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder)) { return false; }
            if (!userRankList.Load(stream, bRequareByteOrder)) { return false; }
            byte optionelem = 0;
            if (!StreamHelper.Load(stream, out optionelem, bRequareByteOrder)) { return false; }

            for (uint i = 0; i < optionelem; ++i)
            {
                ushort tag = 0;
                if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
                // This local type hides the string field inside the loop, so the category, period
                // and type values stay as loaded.
                ushort type = (ushort)(tag & 0x0007);
                if (type == 0) /*Bool/Int8*/
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1) /*Int16*/
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2) /*Int32/Float*/
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3) /*Int64/Double*/
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4) /*String/Blob*/
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes, ending after userRankList.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
            if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out category, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out period, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out requestType, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) { return false; }
            if (!targetUserKeyList.Load(stream, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder)) { return false; }
            if (!userRankList.Load(stream, bRequareByteOrder)) { return false; }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// The ints become numeric values, and both lists become nested objects named after their
        /// fields, in wire order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (userKey.SaveJSON(Json_userKey) == false) { return false; }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("category", category));
            Json_root.Add(new JsonStringValue("period", period));
            Json_root.Add(new JsonStringValue("type", type));
            Json_root.Add(new JsonNumericValue("requestType", requestType));
            Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
            Json_root.Add(new JsonNumericValue("getCnt", getCnt));
            JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
            if (targetUserKeyList.SaveJSON(Json_targetUserKeyList) == false) { return false; }
            Json_root.Add(Json_targetUserKeyList);
            Json_root.Add(new JsonNumericValue("totUserCnt", totUserCnt));
            JsonObjectCollection Json_userRankList = new JsonObjectCollection("userRankList");
            if (userRankList.SaveJSON(Json_userRankList) == false) { return false; }
            Json_root.Add(Json_userRankList);

            return true;
        }
    }


}
