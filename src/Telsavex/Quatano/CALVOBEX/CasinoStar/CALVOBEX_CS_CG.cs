/*
 * Defines six request and response messages that share the IDarMsg contract. Each can write itself
 * to a binary stream, measure its encoded size, read itself back and render itself as JSON. Every
 * binary form starts with the four-byte seqKey, followed by errorcode in the responses and then
 * the nested key or user objects, which encode themselves. Save and Load add one trailing count
 * byte; the WithoutOptional variants omit it, so a writer and reader must use the same pair. On
 * load, optional entries announced by that count are stepped over by their type tag rather than
 * stored.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Response carrying an errorcode, the requested targetUserId and the matching GameUser. The
    /// binary order is seqKey, errorcode, targetUserId, result, then the optional count byte.
    /// </summary>
    public class GetGameUserByUserName_Res : IDarMsg
    {

        /// <summary>
        /// Occupies the first four bytes of every binary form of this message and appears first in
        /// its JSON.
        /// </summary>
        public uint seqKey;

        public uint errorcode;
        public string targetUserId;
        /// <summary>
        /// Created inline so it is never null after construction; Init does not touch it, while
        /// Clear resets it.
        /// </summary>
        public GameUser result = new GameUser();

        /// <summary>
        /// Scalars go through Init; nested objects already exist through their field initialisers.
        /// </summary>
        public GetGameUserByUserName_Res()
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
            seqKey = 0;

            errorcode = 0;
            targetUserId = string.Empty;
        }

        /// <summary>
        /// Unlike Init, also clears the nested GameUser, so a reused instance carries no data from
        /// an earlier load.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;

            errorcode = 0;
            targetUserId = string.Empty;
            result.Clear();
        }

        /// <summary>
        /// Returns a fresh default object of the same concrete type, so code holding only an
        /// IDarMsg can create another of the same kind.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetGameUserByUserName_Res();
        }

        /// <summary>
        /// The total matches what Save writes, including its trailing count byte. Example: if the
        /// encoder reports 3 bytes for targetUserId, the size is 4 + 4 + 4 + 3 + 1 = 16 plus
        /// result.GetLength(). SaveWithoutOptional writes one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += 4;	// Param errorcode
            nLen += 4; // Param targetUserId length
            // Counts encoded bytes, not characters, so multi-byte characters in the id are sized
            // correctly.
            nLen += StreamHelper.defaultEncoder_.GetByteCount(targetUserId);
            nLen += result.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        /// <summary>
        /// Fields are written in the same order Load reads them. A false return from result.Save
        /// stops the write, but the bytes already written stay in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            StreamHelper.Save(stream, targetUserId);
            if (!result.Save(stream))
            {
                return false;
            }

            // No optional entries are ever produced here, yet the zero count is still written so a
            // reader using Load finds the byte it expects.
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        /// <summary>
        /// Produces the same bytes as Save minus the trailing count byte; only LoadWithoutOptional
        /// can read this form without misaligning the stream.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            StreamHelper.Save(stream, targetUserId);
            if (!result.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads fields in the order Save wrote them and returns false at the first failed read;
        /// fields read before the failure keep their new values. The flag is handed unchanged to
        /// every nested read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out targetUserId, bRequareByteOrder))
            {
                return false;
            }

            if (!result.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            // Number of optional entries that follow; Save always writes zero, but a sender may
            // announce more and they are skipped below.
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits pick the entry's width; the upper bits of the tag are
                // ignored here. Example: a tag of 11 gives 11 & 7 = 3, so eight bytes are skipped;
                // a tag of 20 gives 4, a length-prefixed entry.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // Variable-size entries carry a four-byte length, read with the same flag,
                    // then that many bytes are skipped.
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of SaveWithoutOptional: stops after result and reads no count byte, so any
        /// optional entries are left unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out targetUserId, bRequareByteOrder))
            {
                return false;
            }

            if (!result.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Falls back to an empty JSON object if any nested part fails to render, so a partly built
        /// document is never returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Scalars are added first, then result as a named sub-object. On failure it returns false,
        /// leaving the earlier entries already added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            Json_root.Add(new JsonStringValue("targetUserId", targetUserId));

            {
                var obj = new JsonObjectCollection("result");
                if (!result.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Static, so every instance reports the same id through GetMessageId; changing it changes
        /// the id for all instances.
        /// </summary>
        public static uint msgid_ = 3115552018;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserByUserName_Res";
    }

    /// <summary>
    /// Request carrying only a seqKey and the UserKey to look up. The binary order is seqKey,
    /// userKey, then the optional count byte.
    /// </summary>
    public class GetGameUserInfoEx_Req : IDarMsg
    {

        public uint seqKey;

        public UserKey userKey = new UserKey();

        public GetGameUserInfoEx_Req()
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
        /// Leaves userKey untouched; a new instance already holds a fresh UserKey from its field
        /// initialiser.
        /// </summary>
        public void Init()
        {
            seqKey = 0;

        }

        /// <summary>
        /// Also clears userKey, so the object can be reused without keeping an earlier key.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;

            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserInfoEx_Req();
        }

        /// <summary>
        /// Four bytes for seqKey, the key's own size, and one count byte. Example: a 12-byte key
        /// gives 4 + 12 + 1 = 17.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += userKey.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            if (!userKey.Save(stream))
            {
                return false;
            }

            // Written even with nothing to follow, so the layout stays the one Load expects.
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            if (!userKey.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same read order as Save; the first failed read returns false with seqKey and possibly
        /// userKey already overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // The type sits in bits 0 to 2 of the tag: 0, 1, 2 and 3 mean 1, 2, 4 and 8 bytes,
                // and 4 means a length-prefixed block.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs only with SaveWithoutOptional; it stops after the key and reads no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// userKey is rendered into its own named collection before being attached, so a failure
        /// leaves only seqKey in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            {
                var obj = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Shared by all instances and returned unchanged by GetMessageId.
        /// </summary>
        public static uint msgid_ = 3174629613;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserInfoEx_Req";
    }

    /// <summary>
    /// Response carrying an errorcode, the UserKey that was asked for and the extended user data.
    /// The binary order is seqKey, errorcode, userKey, gameUserEx, then the count byte.
    /// </summary>
    public class GetGameUserInfoEx_Res : IDarMsg
    {

        public uint seqKey;

        public uint errorcode;
        public UserKey userKey = new UserKey();
        /// <summary>
        /// Created inline like userKey; Init resets neither, Clear resets both.
        /// </summary>
        public GameUserEx gameUserEx = new GameUserEx();

        public GetGameUserInfoEx_Res()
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
        /// Resets only the two scalars; the nested objects keep whatever they hold.
        /// </summary>
        public void Init()
        {
            seqKey = 0;

            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;

            errorcode = 0;
            userKey.Clear();
            gameUserEx.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserInfoEx_Res();
        }

        /// <summary>
        /// Eight fixed bytes for seqKey and errorcode, plus both nested sizes and the count byte.
        /// Example: a 12-byte key and 40 bytes of user data give 4 + 4 + 12 + 40 + 1 = 61.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += 4;	// Param errorcode
            nLen += userKey.GetLength();
            nLen += gameUserEx.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        /// <summary>
        /// userKey is written before gameUserEx, and Load reads them in that order; swapping either
        /// side breaks decoding. A failure in either nested save leaves a partial message in the
        /// stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }
            if (!gameUserEx.Save(stream))
            {
                return false;
            }

            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }
            if (!gameUserEx.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decodes in the written order and stops at the first failure, so later fields keep their
        /// previous values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!gameUserEx.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // The same three-bit tag rule as the other messages: a tag of 9 gives 9 & 7 = 1,
                // so two bytes are skipped.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the four fields with no count byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!gameUserEx.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Both nested objects become named sub-objects; if gameUserEx fails, userKey has already
        /// been added and the result is discarded by ToString.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));

            {
                var obj = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }
            {
                var obj = new JsonObjectCollection("gameUserEx");
                if (!gameUserEx.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// One static id shared by every instance of this response.
        /// </summary>
        public static uint msgid_ = 3411283512;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserInfoEx_Res";
    }

    /// <summary>
    /// Response returning an errorcode and the resolved UserKey. The binary order is seqKey,
    /// errorcode, userKey, then the count byte.
    /// </summary>
    public class GetGameUserKey_Res : IDarMsg
    {

        public uint seqKey;

        public uint errorcode;
        public UserKey userKey = new UserKey();

        public GetGameUserKey_Res()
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
        /// userKey is not reset here; use Clear to reset it as well.
        /// </summary>
        public void Init()
        {
            seqKey = 0;

            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;

            errorcode = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserKey_Res();
        }

        /// <summary>
        /// Example: with an 8-byte key the size is 4 + 4 + 8 + 1 = 17 bytes, matching what Save
        /// writes.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += 4;	// Param errorcode
            nLen += userKey.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        /// <summary>
        /// seqKey and errorcode are written unconditionally; only the key's save can fail.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }

            // A zero count, so readers using Load skip nothing.
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!userKey.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads seqKey, errorcode and userKey, then the count byte and any optional entries it
        /// announces.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // Tag values 0 through 4 select how many bytes to skip; for 4 the length is read
                // from the stream first.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Stops after userKey with no count byte; use only on data from SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// errorcode is rendered as a number next to seqKey, followed by userKey as a nested
        /// object.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));

            {
                var obj = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Static and shared; GetMessageId returns it for every instance.
        /// </summary>
        public static uint msgid_ = 1558782549;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKey_Res";
    }

    /// <summary>
    /// Request asking for a UserKey by AccountSiteKey. The binary order is seqKey, accountSitekey,
    /// then the count byte.
    /// </summary>
    public class GetGameUserKeyByAccountSiteKey_Req : IDarMsg
    {

        public uint seqKey;

        /// <summary>
        /// The JSON key uses this exact spelling, so readers of the JSON must match it letter for
        /// letter.
        /// </summary>
        public AccountSiteKey accountSitekey = new AccountSiteKey();

        public GetGameUserKeyByAccountSiteKey_Req()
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
            seqKey = 0;

        }

        /// <summary>
        /// Clears the nested key, which Init leaves alone.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;

            accountSitekey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserKeyByAccountSiteKey_Req();
        }

        /// <summary>
        /// Example: a 10-byte site key gives 4 + 10 + 1 = 15.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += accountSitekey.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        /// <summary>
        /// The count byte is written only after the key saves successfully.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            if (!accountSitekey.Save(stream))
            {
                return false;
            }

            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            if (!accountSitekey.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads seqKey, then the site key, then skips any optional entries; returns false at the
        /// first failed read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!accountSitekey.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // Masking with 7 keeps only the type bits: a tag of 26 gives 2, so four bytes are
                // skipped.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads only seqKey and the site key; any count byte is left in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!accountSitekey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// The site key goes under the name "accountSitekey"; a nested failure returns false with
        /// seqKey already added.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            {
                var obj = new JsonObjectCollection("accountSitekey");
                if (!accountSitekey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Shared static id for this request.
        /// </summary>
        public static uint msgid_ = 2680274655;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKeyByAccountSiteKey_Req";
    }

    /// <summary>
    /// Response echoing the AccountSiteKey and carrying the UserKey found for it, with an
    /// errorcode. The binary order is seqKey, errorcode, accountSitekey, userKey, then the count
    /// byte.
    /// </summary>
    public class GetGameUserKeyByAccountSiteKey_Res : IDarMsg
    {

        public uint seqKey;

        public uint errorcode;
        public AccountSiteKey accountSitekey = new AccountSiteKey();
        public UserKey userKey = new UserKey();

        public GetGameUserKeyByAccountSiteKey_Res()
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
        /// Leaves both nested keys untouched; only Clear resets them.
        /// </summary>
        public void Init()
        {
            seqKey = 0;

            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;

            errorcode = 0;
            accountSitekey.Clear();
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetGameUserKeyByAccountSiteKey_Res();
        }

        /// <summary>
        /// Example: a 10-byte site key and an 8-byte user key give 4 + 4 + 10 + 8 + 1 = 27.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;

            nLen += 4;	// seqKey

            nLen += 4;	// Param errorcode
            nLen += accountSitekey.GetLength();
            nLen += userKey.GetLength();

            nLen += 1;	// 옵션추가정보 개수
            return nLen;
        }

        /// <summary>
        /// The site key precedes the user key in the stream, the same order Load uses; a failure in
        /// either leaves earlier bytes written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!accountSitekey.Save(stream))
            {
                return false;
            }
            if (!userKey.Save(stream))
            {
                return false;
            }

            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorcode);
            if (!accountSitekey.Save(stream))
            {
                return false;
            }
            if (!userKey.Save(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decodes the four fields in the written order, then steps over the optional entries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!accountSitekey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }


            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // 추가 정보 Skip
            for (uint i = 0; i < optionalCount; i++)
            {
                ushort encodedValue = 0;
                if (!StreamHelper.Load(stream, out encodedValue, bRequareByteOrder))
                {
                    return false;
                }

                // The same skip rule: 0 to 3 mean fixed widths of 1, 2, 4 or 8 bytes, and 4 is a
                // length-prefixed block.
                ushort type = (ushort)(encodedValue & 7);

                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs only with SaveWithoutOptional, reading no count byte after userKey.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (!accountSitekey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Scalars first, then the site key and the user key as named sub-objects, in the same
        /// order as the binary form.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));

            {
                var obj = new JsonObjectCollection("accountSitekey");
                if (!accountSitekey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }
            {
                var obj = new JsonObjectCollection("userKey");
                if (!userKey.SaveJSON(obj))
                {
                    return false;
                }
                Json_root.Add(obj);
            }

            return true;
        }

        /// <summary>
        /// Static id returned by GetMessageId for every instance of this response.
        /// </summary>
        public static uint msgid_ = 1020859678;

        public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKeyByAccountSiteKey_Res";
    }
}
