/*
 * Defines the reply form of the tournament score message: the request's fields, an errorcode after
 * seqKey, and a nested result object after credits. Binary encoding follows one fixed field order
 * shared by Save, Load and GetLength, with a trailing optional-field count that Save always writes
 * as zero and Load reads and skips. SaveWithoutOptional and LoadWithoutOptional drop that count
 * byte and must be used as a pair. ToString and SaveJSON build a JSON view with userKey and result
 * as nested objects.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.UserManager;

    public class UpdateSlotTournamentUserGameScore_Res : IDarMsg
    {
        public UpdateSlotTournamentUserGameScore_Res() {
            // Field initializers have already created userKey and result before Init runs.
            this.Init();
        }

        public uint GetMessageId() {
            return UpdateSlotTournamentUserGameScore_Res.msgid_;
        }

        public string GetMessageName() {
            return UpdateSlotTournamentUserGameScore_Res.msgname_;
        }

        /// <summary>
        /// Neither userKey nor result is reset here; Clear resets both.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
            this.errorcode = 0;
            this.gameUid = (long)0;
            this.score = (long)0;
            this.credits = (long)0;
        }

        public void Clear() {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.gameUid = (long)0;
            this.score = (long)0;
            this.credits = (long)0;
            this.result.Clear();
        }

        public IDarMsg NewInstance() {
            return new UpdateSlotTournamentUserGameScore_Res();
        }

        /// <summary>
        /// 4 + 4 + 8 + 8 + 8 + 1 = 33 fixed bytes, plus the lengths of userKey and result, in the
        /// order Save writes them.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;     // seqKey
            ret += 4;     // errorcode
            ret += userKey.GetLength();
            ret += 8;     // gameUid
            ret += 8;     // score
            ret += 8;     // credits
            ret += result.GetLength();
            ret += 1;     // (optional) columns
            return ret;
        }

        /// <summary>
        /// The order is seqKey, errorcode, userKey, gameUid, score, credits, result, count byte;
        /// Load relies on exactly this order.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);
            // A failed result write returns false after every earlier field has already reached
            // the stream.
            if (!result.Save(stream))
                return false;

            // No optional fields are defined here, so the count written is always zero.
            byte optionalByteWritable = 0;
            StreamHelper.Save(stream, optionalByteWritable);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);
            if (!result.Save(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Any change to the field order in Save must be mirrored here and in LoadWithoutOptional,
        /// since nothing in the stream marks field boundaries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;
            // result is read before the optional count, matching where Save places it.
            if (!result.Load(stream, bRequareByteOrder))
                return false;

            byte optionalFieldCnt = 0;
            if (!StreamHelper.Load(stream, out optionalFieldCnt, bRequareByteOrder))
                return false;
            // Each optional entry is a ushort index followed by a value whose size comes from the
            // index's type tag; values are discarded.
            for (uint i = 0; i < optionalFieldCnt; ++i)
            {
                ushort optionalIndex = 0;
                if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder))
                    return false;

                // For example, an index whose low bits are 1 skips two bytes, and one whose low
                // bits are 2 skips four.
                ushort optionalType = (ushort)(optionalIndex & 0x7);	// 하위 3비트는 타입을 의미합니다. (0 : byte, 1: ushort, 2 : uint, 3 : ulong, 4: 가변형)
                if (optionalType == (byte)E_TYPE.SERIALIZE_TYPE_BYTE)
                    StreamHelper.Skip(stream, sizeof(byte));
                else if (optionalType == (byte)E_TYPE.SERIALIZE_TYPE_SHORT)
                    StreamHelper.Skip(stream, sizeof(short));
                else if (optionalType == (byte)E_TYPE.SERIALIZE_TYPE_INT)
                    StreamHelper.Skip(stream, sizeof(int));
                else if (optionalType == (byte)E_TYPE.SERIALIZE_TYPE_LONG)
                    StreamHelper.Skip(stream, sizeof(long));
                else if (optionalType == (byte)E_TYPE.SERIALIZE_TYPE_STRING) {
                    // A variable-length value starts with an int byte count; that many bytes are
                    // then skipped.
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size);
                }

            }

            return true;
        }

        /// <summary>
        /// Reads up to result and stops, so a stream with the trailing count byte leaves that byte
        /// unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;
            if (!result.Load(stream, bRequareByteOrder))
                return false;

            return true;
        }

        /// <summary>
        /// Returns "{}" when either nested object fails to serialize, discarding any fields already
        /// added.
        /// </summary>
        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Fields are added in binary order; the 64-bit values become decimal strings so JSON
        /// readers that use doubles keep every digit.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey))
                return false;
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            // A failure here returns false with the earlier entries already added to Json_root.
            if (!result.SaveJSON(Json_result))
                return false;
            Json_root.Add(Json_result);
            return true;
        }

        public uint seqKey;
        public uint errorcode;
        public UserKey userKey = new UserKey();
        public long gameUid;
        public long score;
        public long credits;
        public UpdateSlotTournamentUserGameScoreResult result = new UpdateSlotTournamentUserGameScoreResult();

        /// <summary>
        /// The u suffix keeps a top byte of 128 or more, here 253, from becoming a negative int
        /// before the cast: 253 &lt;&lt; 24 | 45 &lt;&lt; 16 | 127 &lt;&lt; 8 | 133 = 4247617413.
        /// </summary>
        public static uint msgid_ = (uint)((253u & 0xff) << 24) | (uint)((45 & 0xff) << 16) | (uint)((127 & 0xff) << 8) | (uint)((133 & 0xff));
        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateSlotTournamentUserGameScore_Res";
    }
}
