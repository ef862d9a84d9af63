/*
 * Defines the request and response messages for fetching a guest game user key, Halloween event
 * prize info and invite bonus info. Each message keeps its fields in a fixed order and uses that
 * order in GetLength, Save, Load and SaveJSON. Save appends a one-byte option count, which is
 * always zero. Load reads that count and skips each option's payload using the type bits in the
 * option's header, so no option value is ever stored. The WithoutOptional variants drop the option
 * count entirely, so a stream must be read by whichever pair wrote it.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    // メッセージ[CALVOBEX::CasinoStar::GetGuestGameUserKey_Res]
    public class GetGuestGameUserKey_Res : IDarMsg
    {
        /// <summary>
        /// Echoed back unchanged in the binary and JSON forms; this is the first field on the wire,
        /// so every reader must consume these 4 bytes before the error code.
        /// </summary>
        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// Created here and never replaced, so Load fills this same instance in place and Clear
        /// resets it in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        /// <summary>
        /// Returned by GetMessageId; it is a mutable static, so changing it affects every instance
        /// of this message type.
        /// </summary>
        public static uint msgid_ = 2347952253u;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetGuestGameUserKey_Res";

        /// <summary>
        /// Init zeroes only the scalar fields, because the nested userKey has just been built by
        /// its field initializer.
        /// </summary>
        public GetGuestGameUserKey_Res()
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
        /// Leaves userKey as it is. Reusing an instance therefore needs Clear, not Init, to reset
        /// every field.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
        }

        /// <summary>
        /// Resets the scalars and the nested key. Call it before reusing an instance for a new
        /// Load.
        /// </summary>
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
        }

        /// <summary>
        /// Builds an empty instance of the same concrete type, so code that holds only an IDarMsg
        /// can obtain a fresh message to load into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetGuestGameUserKey_Res();
        }

        /// <summary>
        /// Adds up the encoded size in the order Save writes fields: 4 for seqKey, 4 for errorcode,
        /// the key's own length, and 1 for the option count. For a key of K bytes that is 9 + K,
        /// which matches Save exactly because Save writes zero options.
        /// </summary>
        public int GetLength()
        {
            int size = 0;


            size += 4;

            size += 4;

            size += this.userKey.GetLength();

            // This byte is the option count that Save appends. SaveWithoutOptional does not write
            // it, so its output is one byte shorter than this figure.
            size += 1;
            return size;
        }

        /// <summary>
        /// Writes the fields in declaration order and stops with false only when the nested key's
        /// Save fails. In that case the stream already holds the bytes written before the failure.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }


            // No optional fields are ever sent, so the count is fixed at zero. Load still accepts
            // a non-zero count from other senders.
            byte optionNum = 0;

            StreamHelper.Save(stream, optionNum);


            return true;
        }

        /// <summary>
        /// Same layout as Save but without the trailing option byte. It must be paired with
        /// LoadWithoutOptional, because Load would read the next byte in the stream as the option
        /// count.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }


            return true;
        }

        /// <summary>
        /// Reads fields in the same order Save wrote them and returns false at the first failed
        /// read. Fields read before that point keep their new values, so the object can be left
        /// partly filled. The byte-order flag is passed unchanged to every primitive and nested
        /// load.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            // Up to 255 options can follow. Each one begins with a 16-bit header.
            byte optionNum = 0;

            if (false == StreamHelper.Load(stream, out optionNum, bRequareByteOrder)) { return false; }

            // Options are read only to step past them, which lets a newer sender add trailing
            // fields without breaking this reader.
            for (uint index = 0; index < optionNum; index++)
            {

                ushort optionHead = 0;

                if (false == StreamHelper.Load(stream, out optionHead, bRequareByteOrder)) { return false; }


                // Only the low three bits pick the payload shape. For example, header 0x0011 gives
                // 0x0011 & 7 = 1, so 2 bytes are skipped, and header 0x000C gives 4, a
                // length-prefixed block.
                ushort optionParamType = (ushort)(optionHead & 0x0007);

                // Types 0 to 3 skip 1, 2, 4 and 8 bytes respectively. Types 5, 6 and 7 match no
                // branch, so only their header is consumed.
                if (optionParamType == 0)
                {

                    StreamHelper.Skip(stream, 1);

                }
                else if (optionParamType == 1)
                {

                    StreamHelper.Skip(stream, 2);

                }
                else if (optionParamType == 2)
                {

                    StreamHelper.Skip(stream, 4);

                }
                else if (optionParamType == 3)
                {

                    StreamHelper.Skip(stream, 8);

                }
                else if (optionParamType == 4)
                {

                    int listNum1 = 0;

                    // Type 4 carries a 32-bit byte count and then that many bytes. If this read
                    // fails the load fails, but the return value of Skip is not checked.
                    if (false == StreamHelper.Load(stream, out listNum1, bRequareByteOrder)) { return false; }

                    StreamHelper.Skip(stream, (System.Int32)listNum1);
                }

            }

            return true;
        }

        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes and leaves any following bytes unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            return true;
        }

        /// <summary>
        /// If SaveJSON fails, the partly built collection is discarded and "{}" is returned
        /// instead.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        /// <summary>
        /// Adds seqKey, errorcode and a nested "userKey" object to the caller's collection. It
        /// returns false as soon as the key cannot serialize itself. The scalar entries added
        /// before that point stay in Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            // The uint is widened to long so values above the Int32 range stay positive in the
            // JSON.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));

            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)this.errorcode));

            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");

            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);

            return true;
        }

    }

    // メッセージ[CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Req]
    public class GetHalloweenEventPrizeInfo_Req : IDarMsg
    {
        /// <summary>
        /// Request counterpart of the key-bearing messages. It carries only the sequence number and
        /// the key, with no error code.
        /// </summary>
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        public static uint msgid_ = 505852066u;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Req";

        public GetHalloweenEventPrizeInfo_Req()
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
            // Only seqKey is reset, because the constructor has just created userKey.
            this.seqKey = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetHalloweenEventPrizeInfo_Req();
        }

        /// <summary>
        /// 4 for seqKey, plus the key's length, plus 1 for the option count. For a key of K bytes
        /// that is 5 + K.
        /// </summary>
        public int GetLength()
        {
            int size = 0;


            size += 4;

            size += this.userKey.GetLength();

            size += 1;
            return size;
        }

        /// <summary>
        /// Writes seqKey, then the key, then a zero option count. The order must match Load.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            if (false == userKey.Save(stream)) { return false; }


            byte optionNum = 0;

            StreamHelper.Save(stream, optionNum);


            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            if (false == userKey.Save(stream)) { return false; }


            return true;
        }

        /// <summary>
        /// Same option-skipping scheme as the other messages in this namespace. The option loop
        /// below is independent of the two fixed fields.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            byte optionNum = 0;

            if (false == StreamHelper.Load(stream, out optionNum, bRequareByteOrder)) { return false; }

            for (uint index = 0; index < optionNum; index++)
            {

                ushort optionHead = 0;

                if (false == StreamHelper.Load(stream, out optionHead, bRequareByteOrder)) { return false; }


                // The low three bits choose the payload size, and the remaining header bits are
                // ignored here.
                ushort optionParamType = (ushort)(optionHead & 0x0007);

                if (optionParamType == 0)
                {

                    StreamHelper.Skip(stream, 1);

                }
                else if (optionParamType == 1)
                {

                    StreamHelper.Skip(stream, 2);

                }
                else if (optionParamType == 2)
                {

                    StreamHelper.Skip(stream, 4);

                }
                else if (optionParamType == 3)
                {

                    StreamHelper.Skip(stream, 8);

                }
                else if (optionParamType == 4)
                {

                    int listNum1 = 0;

                    if (false == StreamHelper.Load(stream, out listNum1, bRequareByteOrder)) { return false; }

                    StreamHelper.Skip(stream, (System.Int32)listNum1);
                }

            }

            return true;
        }

        /// <summary>
        /// Reads the two fixed fields with no trailing option byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        /// <summary>
        /// Produces two entries, a numeric "seqKey" and an object "userKey", or returns false if
        /// the key fails to serialize.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));

            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");

            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);

            return true;
        }

    }

    // メッセージ[CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Res]
    public class GetHalloweenEventPrizeInfo_Res : IDarMsg
    {
        /// <summary>
        /// Response layout order is seqKey, errorcode, key and then prize info. GetLength, Save and
        /// Load all follow that order.
        /// </summary>
        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Nested structure with its own GetLength, Save, Load, Clear and SaveJSON, all called in
        /// step with this message's methods.
        /// </summary>
        public HalloweenEventPrizeInfo halloweenEventPrizeInfo = new HalloweenEventPrizeInfo();

        public static uint msgid_ = 2770378737u;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetHalloweenEventPrizeInfo_Res";

        public GetHalloweenEventPrizeInfo_Res()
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
        /// Neither nested object is touched here. Only Clear resets userKey and
        /// halloweenEventPrizeInfo.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
        }

        /// <summary>
        /// Clears the scalars and both nested objects so the instance can be loaded again.
        /// </summary>
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.halloweenEventPrizeInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetHalloweenEventPrizeInfo_Res();
        }

        /// <summary>
        /// 8 bytes of scalars, plus the key's length, plus the prize info's length, plus 1 option
        /// byte. For example, K = 10 and P = 20 gives 39.
        /// </summary>
        public int GetLength()
        {
            int size = 0;


            size += 4;

            size += 4;

            size += this.userKey.GetLength();

            size += this.halloweenEventPrizeInfo.GetLength();

            size += 1;
            return size;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }

            // If the prize info fails to save, the scalars and key are already in the stream, so
            // the caller should discard the partial output.
            if (false == halloweenEventPrizeInfo.Save(stream)) { return false; }


            byte optionNum = 0;

            StreamHelper.Save(stream, optionNum);


            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }

            if (false == halloweenEventPrizeInfo.Save(stream)) { return false; }


            return true;
        }

        /// <summary>
        /// The prize info is loaded after the key and before the option count. Changing that order
        /// would misalign every later read.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }

            if (false == halloweenEventPrizeInfo.Load(stream, bRequareByteOrder)) { return false; }


            byte optionNum = 0;

            if (false == StreamHelper.Load(stream, out optionNum, bRequareByteOrder)) { return false; }

            for (uint index = 0; index < optionNum; index++)
            {

                ushort optionHead = 0;

                if (false == StreamHelper.Load(stream, out optionHead, bRequareByteOrder)) { return false; }


                // Example: header 0x0003 selects type 3, which skips 8 bytes.
                ushort optionParamType = (ushort)(optionHead & 0x0007);

                if (optionParamType == 0)
                {

                    StreamHelper.Skip(stream, 1);

                }
                else if (optionParamType == 1)
                {

                    StreamHelper.Skip(stream, 2);

                }
                else if (optionParamType == 2)
                {

                    StreamHelper.Skip(stream, 4);

                }
                else if (optionParamType == 3)
                {

                    StreamHelper.Skip(stream, 8);

                }
                else if (optionParamType == 4)
                {

                    int listNum1 = 0;

                    if (false == StreamHelper.Load(stream, out listNum1, bRequareByteOrder)) { return false; }

                    StreamHelper.Skip(stream, (System.Int32)listNum1);
                }

            }

            return true;
        }

        /// <summary>
        /// Stops right after the prize info. Any option byte that follows is left in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }

            if (false == halloweenEventPrizeInfo.Load(stream, bRequareByteOrder)) { return false; }


            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        /// <summary>
        /// The two nested objects become child JSON objects named after their fields. A failure in
        /// either one makes ToString return "{}".
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));

            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)this.errorcode));

            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");

            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);

            System.Net.Json.JsonObjectCollection Json_halloweenEventPrizeInfo = new System.Net.Json.JsonObjectCollection("halloweenEventPrizeInfo");

            if (!halloweenEventPrizeInfo.SaveJSON(Json_halloweenEventPrizeInfo))
            {
                return false;
            }
            Json_root.Add(Json_halloweenEventPrizeInfo);

            return true;
        }

    }

    // メッセージ[CALVOBEX::CasinoStar::GetInviteBonusInfo_Req]
    public class GetInviteBonusInfo_Req : IDarMsg
    {
        /// <summary>
        /// Same shape as the Halloween request. Only the message id and name differ.
        /// </summary>
        public uint seqKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        public static uint msgid_ = 337082317u;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetInviteBonusInfo_Req";

        public GetInviteBonusInfo_Req()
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
        /// Only seqKey is reset, because the key is created fresh with the instance.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetInviteBonusInfo_Req();
        }

        /// <summary>
        /// For a key of K bytes the total is 5 + K: 4 for seqKey and 1 for the zero option count.
        /// </summary>
        public int GetLength()
        {
            int size = 0;


            size += 4;

            size += this.userKey.GetLength();

            size += 1;
            return size;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            if (false == userKey.Save(stream)) { return false; }


            byte optionNum = 0;

            StreamHelper.Save(stream, optionNum);


            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            if (false == userKey.Save(stream)) { return false; }


            return true;
        }

        /// <summary>
        /// Returns false on the first failed read, so a short stream leaves seqKey and possibly the
        /// key partly set.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            byte optionNum = 0;

            if (false == StreamHelper.Load(stream, out optionNum, bRequareByteOrder)) { return false; }

            for (uint index = 0; index < optionNum; index++)
            {

                ushort optionHead = 0;

                if (false == StreamHelper.Load(stream, out optionHead, bRequareByteOrder)) { return false; }


                // The type is taken from bits 0 to 2 of the header. Other header bits do not
                // affect how much is skipped.
                ushort optionParamType = (ushort)(optionHead & 0x0007);

                if (optionParamType == 0)
                {

                    StreamHelper.Skip(stream, 1);

                }
                else if (optionParamType == 1)
                {

                    StreamHelper.Skip(stream, 2);

                }
                else if (optionParamType == 2)
                {

                    StreamHelper.Skip(stream, 4);

                }
                else if (optionParamType == 3)
                {

                    StreamHelper.Skip(stream, 8);

                }
                else if (optionParamType == 4)
                {

                    // The length is a signed 32-bit value and is passed to Skip unchanged.
                    int listNum1 = 0;

                    if (false == StreamHelper.Load(stream, out listNum1, bRequareByteOrder)) { return false; }

                    StreamHelper.Skip(stream, (System.Int32)listNum1);
                }

            }

            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }


            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        /// <summary>
        /// Emits "seqKey" and a nested "userKey" object in that order.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));

            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");

            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);

            return true;
        }

    }

    // メッセージ[CALVOBEX::CasinoStar::GetInviteBonusInfo_Res]
    public class GetInviteBonusInfo_Res : IDarMsg
    {
        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// Signed 32-bit values, written and read as 4 bytes each and emitted to JSON as Int32.
        /// </summary>
        public int inviteCount;
        public int step;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Serialized as a 32-bit count followed by one encoded string per entry, in list order.
        /// </summary>
        public System.Collections.Generic.List<System.String> productList = new System.Collections.Generic.List<System.String>();

        public static uint msgid_ = 3248160840u;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetInviteBonusInfo_Res";

        public GetInviteBonusInfo_Res()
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
        /// Also empties productList. That list is empty right after construction anyway, so this
        /// only matters if Init is called again on a used instance.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.inviteCount = 0;
            this.step = 0;
            this.productList.Clear();
        }

        /// <summary>
        /// Resets every field, including the key and the list. Load appends to productList, so call
        /// Clear before reusing an instance.
        /// </summary>
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.inviteCount = 0;
            this.step = 0;
            this.productList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetInviteBonusInfo_Res();
        }

        /// <summary>
        /// Mirrors Save: three 4-byte scalars around the key, then one more 4-byte int, then the
        /// list.
        /// </summary>
        public int GetLength()
        {
            int size = 0;


            size += 4;

            size += 4;

            size += this.userKey.GetLength();

            size += 4;

            size += 4;

            // This 4 bytes is the list count that Save writes before the strings.
            size += 4;
            for (int index = 0; index < productList.Count; index++)
            {

                // Each string is budgeted as 4 bytes plus its byte count under StreamHelper's
                // default encoder. For strings of 2 and 1 encoded bytes, the list costs 4 + (4+2)
                // + (4+1) = 15.
                size += 4;
                size += StreamHelper.defaultEncoder_.GetByteCount(productList[index]);

            }

            // This is the trailing option count. With an empty list and a K-byte key, the total is
            // 21 + K.
            size += 1;
            return size;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }

            StreamHelper.Save(stream, this.inviteCount);

            StreamHelper.Save(stream, this.step);

            // The count comes from the list itself, so it always matches the number of strings
            // that follow.
            StreamHelper.Save(stream, this.productList.Count);

            for (int index = 0; index < this.productList.Count; index++)
            {

                StreamHelper.Save(stream, productList[index]);

            }


            byte optionNum = 0;

            StreamHelper.Save(stream, optionNum);


            return true;
        }

        /// <summary>
        /// Identical to Save up to the end of the list and leaves out the option byte.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, this.seqKey);

            StreamHelper.Save(stream, this.errorcode);

            if (false == userKey.Save(stream)) { return false; }

            StreamHelper.Save(stream, this.inviteCount);

            StreamHelper.Save(stream, this.step);

            StreamHelper.Save(stream, this.productList.Count);

            for (int index = 0; index < this.productList.Count; index++)
            {

                StreamHelper.Save(stream, productList[index]);

            }


            return true;
        }

        /// <summary>
        /// Reads the list count and then that many strings. Strings are appended to the existing
        /// list rather than replacing it.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.inviteCount, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.step, bRequareByteOrder)) { return false; }

            // If the count is zero or negative, the loop below does not run and no strings are
            // read.
            int productList_num = 0;

            if (false == StreamHelper.Load(stream, out productList_num, bRequareByteOrder)) { return false; }

            // A failed string read returns false, and the strings read before it stay in
            // productList.
            for (int index = 0; index < productList_num; index++)
            {

                System.String productList_instance = System.String.Empty;

                if (false == StreamHelper.Load(stream, out productList_instance, bRequareByteOrder)) { return false; }

                productList.Add(productList_instance);

            }


            // The option block comes after the list, so the list must be read completely before
            // options can be skipped.
            byte optionNum = 0;

            if (false == StreamHelper.Load(stream, out optionNum, bRequareByteOrder)) { return false; }

            for (uint index = 0; index < optionNum; index++)
            {

                ushort optionHead = 0;

                if (false == StreamHelper.Load(stream, out optionHead, bRequareByteOrder)) { return false; }


                ushort optionParamType = (ushort)(optionHead & 0x0007);

                if (optionParamType == 0)
                {

                    StreamHelper.Skip(stream, 1);

                }
                else if (optionParamType == 1)
                {

                    StreamHelper.Skip(stream, 2);

                }
                else if (optionParamType == 2)
                {

                    StreamHelper.Skip(stream, 4);

                }
                else if (optionParamType == 3)
                {

                    StreamHelper.Skip(stream, 8);

                }
                else if (optionParamType == 4)
                {

                    int listNum1 = 0;

                    if (false == StreamHelper.Load(stream, out listNum1, bRequareByteOrder)) { return false; }

                    StreamHelper.Skip(stream, (System.Int32)listNum1);
                }

            }

            return true;
        }

        /// <summary>
        /// Same field sequence as Load up to the end of the list, with no option byte afterwards.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder)) { return false; }

            if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.inviteCount, bRequareByteOrder)) { return false; }

            if (false == StreamHelper.Load(stream, out this.step, bRequareByteOrder)) { return false; }

            // The count is read as a signed int, the same type Save writes from productList.Count.
            int productList_num = 0;

            if (false == StreamHelper.Load(stream, out productList_num, bRequareByteOrder)) { return false; }

            for (int index = 0; index < productList_num; index++)
            {

                System.String productList_instance = System.String.Empty;

                if (false == StreamHelper.Load(stream, out productList_instance, bRequareByteOrder)) { return false; }

                productList.Add(productList_instance);

            }


            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }

            return Json_root.ToString();
        }

        /// <summary>
        /// Writes the scalars, then the nested key, then inviteCount and step, then the list. If
        /// the key fails to serialize, the method stops before adding any of the later entries.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));

            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)this.errorcode));

            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");

            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);

            // Cast to Int32 to match the field's own type.
            Json_root.Add(new System.Net.Json.JsonNumericValue("inviteCount", (System.Int32)this.inviteCount));

            Json_root.Add(new System.Net.Json.JsonNumericValue("step", (System.Int32)this.step));

            // The list becomes a JSON array. Each element is a string value that carries the name
            // "productList", and an empty list gives an empty array.
            System.Net.Json.JsonArrayCollection Json_productList = new System.Net.Json.JsonArrayCollection("productList");
            for (int index = 0; index < this.productList.Count; index++)
            {

                Json_productList.Add(new System.Net.Json.JsonStringValue("productList", this.productList[index]));

            }
            Json_root.Add(Json_productList);

            return true;
        }

    }

}
