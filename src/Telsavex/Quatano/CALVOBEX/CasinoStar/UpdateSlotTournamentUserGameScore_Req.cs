/*
 * Defines a request message carrying a seqKey, a UserKey and three 64-bit values (gameUid, score,
 * credits), with binary and JSON encodings. Save and Load walk the fields in one fixed order, so
 * they must change together, and GetLength sums the same fields plus the one-byte optional-field
 * count. Save always writes a count of zero optional fields. Load accepts any count and skips each
 * optional value by its type tag, so streams that carry extra optional fields still load. The
 * WithoutOptional variants omit that trailing count and pair only with each other.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.UserManager;

    public class UpdateSlotTournamentUserGameScore_Req : IDarMsg
    {
        public UpdateSlotTournamentUserGameScore_Req() {
            // Field initializers run before this call, so userKey already exists when Init resets
            // the scalar fields.
            this.Init();
        }

        public uint GetMessageId() {
            return UpdateSlotTournamentUserGameScore_Req.msgid_;
        }

        public string GetMessageName() {
            return UpdateSlotTournamentUserGameScore_Req.msgname_;
        }

        /// <summary>
        /// Init leaves userKey as it is; Clear is the reset that also empties it.
        /// </summary>
        public void Init() {
            this.seqKey = 0;
            this.gameUid = (long)0;
            this.score = (long)0;
            this.credits = (long)0;
        }

        public void Clear() {
            this.seqKey = 0;
            this.userKey.Clear();
            this.gameUid = (long)0;
            this.score = (long)0;
            this.credits = (long)0;
        }

        public IDarMsg NewInstance() {
            return new UpdateSlotTournamentUserGameScore_Req();
        }

        /// <summary>
        /// Must equal what Save writes: 4 + 8 + 8 + 8 + 1 = 29 fixed bytes plus the UserKey's own
        /// length. SaveWithoutOptional writes one byte fewer.
        /// </summary>
        public int GetLength() {
            int ret = 0;
            ret += 4;     // seqKey
            ret += userKey.GetLength();
            ret += 8;     // gameUid
            ret += 8;     // score
            ret += 8;     // credits
            ret += 1;     // (optional) columns
            return ret;
        }

        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            // A failed UserKey write returns false with seqKey already written to the stream.
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);

            // No optional fields are defined, so the count is always zero and the message ends
            // with this single 0 byte.
            byte optionalByteWritable = 0;
            StreamHelper.Save(stream, optionalByteWritable);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            if (!userKey.Save(stream))
                return false;
            StreamHelper.Save(stream, gameUid);
            StreamHelper.Save(stream, score);
            StreamHelper.Save(stream, credits);

            return true;
        }

        /// <summary>
        /// Reads in the same order Save writes and returns false at the first failed read; fields
        /// read before that keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;

            byte optionalFieldCnt = 0;
            if (!StreamHelper.Load(stream, out optionalFieldCnt, bRequareByteOrder))
                return false;
            // Optional values are never stored; each is read only to move the stream past it.
            for (uint i = 0; i < optionalFieldCnt; ++i)
            {
                ushort optionalIndex = 0;
                if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder))
                    return false;

                // For example, an index of 0x0013 has low bits 3, so eight bytes are skipped; the
                // upper bits are not used here.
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
                    // Variable-length values carry an int length prefix, read with the same
                    // byte-order flag, and then that many bytes are skipped.
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, size);
                }

            }

            return true;
        }

        /// <summary>
        /// Expects no trailing optional count, so it matches only streams written by
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!userKey.Load(stream, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out score, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out credits, bRequareByteOrder))
                return false;

            return true;
        }

        public override string ToString() {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
                return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// The 64-bit fields are written as decimal strings, which keeps every digit for JSON
        /// readers that hold numbers as doubles; seqKey fits a double exactly and stays numeric.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey))
                return false;
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
            Json_root.Add(new JsonStringValue("score", score.ToString()));
            Json_root.Add(new JsonStringValue("credits", credits.ToString()));
            return true;
        }

        public uint seqKey;
        public UserKey userKey = new UserKey();
        public long gameUid;
        public long score;
        public long credits;

        /// <summary>
        /// Packs four bytes into one identifier, highest first: 62 &lt;&lt; 24 | 135 &lt;&lt; 16 |
        /// 57 &lt;&lt; 8 | 11 = 1049049355.
        /// </summary>
        public static uint msgid_ = (uint)((62 & 0xff) << 24) | (uint)((135 & 0xff) << 16) | (uint)((57 & 0xff) << 8) | (uint)((11 & 0xff));
        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateSlotTournamentUserGameScore_Req";
    }
}
