/*
 * Defines five wire messages that implement IDarMsg. Each one writes a fixed set of fields to a
 * binary stream through StreamHelper, reads them back, and renders them as JSON text. Every Save
 * writes the mandatory fields in declaration order, then a one-byte count of optional entries,
 * then each entry as a ushort tag followed by its value. Load reads that same layout and skips any
 * tagged entry it does not recognise, using the size that the tag's low three bits select.
 * Auth_Req and Auth_Res carry marketType as their one optional entry, while the other three always
 * send a count of zero. The WithoutOptional methods cover only the mandatory fields and must be
 * paired with each other.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.Auth {
    /// <summary>
    /// Message holding only seqKey. Save writes the 4-byte key followed by a zero optional count, 5
    /// bytes in all.
    /// </summary>
    public class _Header : IDarMsg

    {

        /// <summary>
        /// Sequence key. It is the first field on the wire for this type, so it is written and read
        /// before anything else.
        /// </summary>
        public uint seqKey;

        /// <summary>
        /// Identifier returned by GetMessageId. It is static, so every instance of the type reports
        /// the same value.
        /// </summary>
        public static uint msgid_ = 3397436669;

        public static string msgname_ = "ESS::Auth::_Header";



        /// <summary>
        /// Calls Init so that a new instance starts with seqKey at 0.
        /// </summary>
        public _Header()

        {

            Init();

        }



        public uint GetMessageId() { return msgid_; }



        public string GetMessageName() { return msgname_; }



        /// <summary>
        /// Sets seqKey to 0. Clear does exactly the same, so either one resets an instance.
        /// </summary>
        public void Init()

        {

            seqKey = (uint)0;

    

    

        }



        public void Clear()

        {

            seqKey = (uint)0;

    

    

        }



        /// <summary>
        /// Returns a fresh default-valued _Header, so code holding only an IDarMsg can create a
        /// blank message of the same kind.
        /// </summary>
        public IDarMsg NewInstance()

        {

            return new _Header();

        }



        /// <summary>
        /// Counts the bytes Save writes: 4 for seqKey plus 1 for the optional count, which is 5. It
        /// does not match SaveWithoutOptional, which writes only 4.
        /// </summary>
        public int GetLength()

        {

            int length = 0;

            

            length += 4; // uint seqKey



            length += 1; // last optional

    

            return length;

        }

        

        /// <summary>
        /// Writes seqKey and then a zero count, so a reader's Load loop runs no iterations. It
        /// always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

    

    

            // 마지막에 옵셔널 인덱스 주인 것은 뒤에 보내는 것이 덜 낭비적이다.

            byte Optional = 0;

    

    

    

            StreamHelper.Save(stream, Optional);

            return true;

        }



        /// <summary>
        /// Writes seqKey with no count byte after it. The reader must use LoadWithoutOptional,
        /// because Load would take whatever byte follows as the optional count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

    

            return true;

        }

    



        /// <summary>
        /// Reads seqKey, then the optional count and each entry. It returns false at the first
        /// StreamHelper.Load that fails; any field already read keeps its new value.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

    

            // loader는 사용자 임의로 변형 가능합니다.

            // mandatory int variables are loaded

            // mandatory string variable are loaded

            // mandatory vector variable are loaded

            // optional variables process

    

            byte nOptionalIndex = 0;

            // The count is a single byte, so a message can list at most 255 optional entries.
            if (!StreamHelper.Load(stream, out nOptionalIndex , bRequareByteOrder ))

            {

                return false;

            }



            // Each iteration consumes one tag plus its payload. This keeps the stream positioned
            // at the next tag, or at the end of the message after the last entry.
            for (uint i = 0; i < nOptionalIndex; ++i)

            {

                ushort nOptionalOrder = 0;

                if (!StreamHelper.Load(stream, out nOptionalOrder, bRequareByteOrder))

                {

                    return false;

                }

                // Only the low three bits are used, because _Header has no optional fields and
                // every entry is skipped. Types 0 to 3 skip 1, 2, 4 and 8 bytes. Type 4 reads an
                // int length and skips that many bytes. Types 5 to 7 skip nothing, so the next tag
                // is read directly after. For example, tag 52954 gives 52954 & 7 = 2, which skips
                // 4 bytes.
                ushort nOptionalType = (ushort)(nOptionalOrder & 0x7);



                // 타입 종류는 대충 이런느낌

                if (nOptionalType == 0)

                {

                    StreamHelper.Skip(stream, 1);

                }

                else if (nOptionalType == 1)

                {

                    StreamHelper.Skip(stream, 2);

                }

                else if (nOptionalType == 2)

                {

                    StreamHelper.Skip(stream, 4);

                }

                else if (nOptionalType == 3)

                {

                    StreamHelper.Skip(stream, 8);

                }

                else if (nOptionalType == 4)

                {

                    // A variable-size entry carries an int length first. That length is read with
                    // the same byte-order flag as every other field.
                    int nOptionalLength = 0;

                    if (!StreamHelper.Load(stream, out nOptionalLength, bRequareByteOrder ))

                    {

                        return false;

                    }

                    StreamHelper.Skip(stream, nOptionalLength);

                }

            }

    

            return true;

        }



        /// <summary>
        /// Reads only seqKey and expects no count byte. It is the counterpart of
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

            return true;

        }



        /// <summary>
        /// Builds a JSON object through SaveJSON. It falls back to "{}" only if SaveJSON returns
        /// false, which the SaveJSON shown here never does.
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
        /// Adds seqKey as a numeric JSON value to the caller's collection and returns true.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)

        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

    

    

            return true;

        }

    }







    /// <summary>
    /// Same layout as _Header, with errorCode placed after seqKey. Save writes 4 + 4 + 1 = 9 bytes.
    /// </summary>
    public class _ResponseHeader : IDarMsg

    {

        public uint seqKey;

        /// <summary>
        /// Second mandatory field. Save, Load and the WithoutOptional pair all handle it right
        /// after seqKey, so that order must stay the same in all four.
        /// </summary>
        public uint errorCode;

        public static uint msgid_ = 1090116946;

        public static string msgname_ = "ESS::Auth::_ResponseHeader";



        public _ResponseHeader()

        {

            Init();

        }



        public uint GetMessageId() { return msgid_; }



        public string GetMessageName() { return msgname_; }



        /// <summary>
        /// Zeroes both fields, just as Clear does.
        /// </summary>
        public void Init()

        {

            seqKey = (uint)0;

            errorCode = (uint)0;

    

        }



        public void Clear()

        {

            seqKey = (uint)0;

            errorCode = (uint)0;

    

        }



        public IDarMsg NewInstance()

        {

            return new _ResponseHeader();

        }



        /// <summary>
        /// 4 for seqKey plus 4 for errorCode plus 1 for the count gives 9.
        /// </summary>
        public int GetLength()

        {

            int length = 0;

            

            length += 4; // uint seqKey

            length += 4; // uint errorCode



            length += 1; // last optional

    

            return length;

        }

        

        /// <summary>
        /// Writes seqKey, errorCode and a zero count, and always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorCode);

    

            // 마지막에 옵셔널 인덱스 주인 것은 뒤에 보내는 것이 덜 낭비적이다.

            byte Optional = 0;

    

    

    

            StreamHelper.Save(stream, Optional);

            return true;

        }



        /// <summary>
        /// Writes 8 bytes with no count byte. Read it back only with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorCode);

    

            return true;

        }

    



        /// <summary>
        /// Reads in the same order Save wrote: seqKey, errorCode, then the optional section. A
        /// failure returns false and leaves any earlier field already set.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

            // loader는 사용자 임의로 변형 가능합니다.

            // mandatory int variables are loaded

            // mandatory string variable are loaded

            // mandatory vector variable are loaded

            // optional variables process

    

            byte nOptionalIndex = 0;

            if (!StreamHelper.Load(stream, out nOptionalIndex , bRequareByteOrder ))

            {

                return false;

            }



            for (uint i = 0; i < nOptionalIndex; ++i)

            {

                ushort nOptionalOrder = 0;

                if (!StreamHelper.Load(stream, out nOptionalOrder, bRequareByteOrder))

                {

                    return false;

                }

                // This type has no optional fields, so every entry is skipped by the size its low
                // three bits select. Types 5 to 7 advance nothing.
                ushort nOptionalType = (ushort)(nOptionalOrder & 0x7);



                // 타입 종류는 대충 이런느낌

                if (nOptionalType == 0)

                {

                    StreamHelper.Skip(stream, 1);

                }

                else if (nOptionalType == 1)

                {

                    StreamHelper.Skip(stream, 2);

                }

                else if (nOptionalType == 2)

                {

                    StreamHelper.Skip(stream, 4);

                }

                else if (nOptionalType == 3)

                {

                    StreamHelper.Skip(stream, 8);

                }

                else if (nOptionalType == 4)

                {

                    int nOptionalLength = 0;

                    if (!StreamHelper.Load(stream, out nOptionalLength, bRequareByteOrder ))

                    {

                        return false;

                    }

                    StreamHelper.Skip(stream, nOptionalLength);

                }

            }

    

            return true;

        }



        /// <summary>
        /// Reads the two mandatory fields and stops, expecting no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder ))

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
        /// Adds seqKey and errorCode as numeric JSON values.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)

        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            Json_root.Add(new JsonNumericValue("errorCode", errorCode));

    

    

            return true;

        }

    }







    /// <summary>
    /// Request with seqKey, uid and accessToken as mandatory fields. marketType is its one optional
    /// field, and Save always sends it.
    /// </summary>
    public class Auth_Req : IDarMsg

    {

        public uint seqKey;

        public long uid;

        /// <summary>
        /// Init and Clear set it to string.Empty. GetLength measures its encoded size with
        /// StreamHelper.defaultEncoder_.
        /// </summary>
        public string accessToken;

        /// <summary>
        /// Sent only as an optional entry. Load sets it only when an entry with index 6619 arrives;
        /// otherwise it keeps its earlier value, which is 0 on a new instance.
        /// </summary>
        public int marketType;

        public static uint msgid_ = 1552444807;

        public static string msgname_ = "ESS::Auth::Auth_Req";



        public Auth_Req()

        {

            Init();

        }



        public uint GetMessageId() { return msgid_; }



        public string GetMessageName() { return msgname_; }



        /// <summary>
        /// Resets all four fields: numbers to 0 and the token to string.Empty. Clear repeats the
        /// same assignments.
        /// </summary>
        public void Init()

        {

            seqKey = (uint)0;

            uid = (long)0;

            accessToken = string.Empty;

            marketType = (int)0;

        }



        public void Clear()

        {

            seqKey = (uint)0;

            uid = (long)0;

            accessToken = string.Empty;

            marketType = (int)0;

        }



        public IDarMsg NewInstance()

        {

            return new Auth_Req();

        }



        /// <summary>
        /// Sums the bytes Save writes: 4 seqKey, 8 uid, 4 + n for accessToken, 1 count, 2 tag and 4
        /// marketType, which is 23 + n. Here n is the encoded byte count of accessToken, so with n
        /// = 10 it returns 33.
        /// </summary>
        public int GetLength()

        {

            int length = 0;

            

            length += 4; // uint seqKey

            length += 8; // long uid

            // The string is counted as 4 bytes plus its encoded bytes, so an empty token adds just
            // 4.
            length += 4 + StreamHelper.defaultEncoder_.GetByteCount(accessToken); // string accessToken



            length += 1; // last optional

            length += 2; // optional order

            length += 4; // int marketType

    

            return length;

        }

        

        /// <summary>
        /// Writes the mandatory fields in declaration order, then the optional section, which holds
        /// marketType's tag and value. It always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, uid);

            StreamHelper.Save(stream, accessToken);

    

            // 마지막에 옵셔널 인덱스 주인 것은 뒤에 보내는 것이 덜 낭비적이다.

            byte Optional = 1;

    

            // Packs the field index and payload type into one tag. 6619 << 3 is 52952; adding type
            // 2 gives 52954, which fits in a ushort. Load undoes this with >> 3, giving 6619, and
            // & 0x7, giving 2. Type 2 is the four-byte class, matching the int marketType.
            ushort Optional_marketType = (6619 << 3) + 2;



            // The count of 1 goes first, then the tag, then the value. That is the order Load
            // reads: count, then per entry a tag followed by its payload.
            StreamHelper.Save(stream, Optional);

            StreamHelper.Save(stream, Optional_marketType);

            StreamHelper.Save(stream, marketType);

            return true;

        }



        /// <summary>
        /// Writes only seqKey, uid and accessToken, so marketType is not sent at all in this form.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, uid);

            StreamHelper.Save(stream, accessToken);

    

            return true;

        }

    



        /// <summary>
        /// Reads seqKey, uid and accessToken, then walks the optional entries. marketType is filled
        /// in only if its tag appears. It returns false at the first failed read.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out accessToken, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

            // loader는 사용자 임의로 변형 가능합니다.

            // mandatory int variables are loaded

            // mandatory string variable are loaded

            // mandatory vector variable are loaded

            // optional variables process

    

            byte nOptionalIndex = 0;

            if (!StreamHelper.Load(stream, out nOptionalIndex , bRequareByteOrder ))

            {

                return false;

            }



            for (uint i = 0; i < nOptionalIndex; ++i)

            {

                ushort nOptionalOrder = 0;

                if (!StreamHelper.Load(stream, out nOptionalOrder, bRequareByteOrder))

                {

                    return false;

                }

                // The upper 13 bits hold the field index. For tag 52954 this gives 6619.
                ushort nOptionalIndexAtMsg = (ushort)(nOptionalOrder >> 3);

                ushort nOptionalType = (ushort)(nOptionalOrder & 0x7);

                // A matching index takes precedence over the type bits. marketType is read as an
                // int whatever those bits say, so an entry with index 6619 must carry four bytes.
                if (nOptionalIndexAtMsg == 6619)

                {

                    if (!StreamHelper.Load(stream, out marketType, bRequareByteOrder ))

                    {

                        return false;

                    }

                }

                // 타입 종류는 대충 이런느낌

                else if (nOptionalType == 0)

                {

                    // Entries with any other index are skipped by the size their type selects.
                    // This keeps the stream aligned for the next tag without storing the value.
                    StreamHelper.Skip(stream, 1);

                }

                else if (nOptionalType == 1)

                {

                    StreamHelper.Skip(stream, 2);

                }

                else if (nOptionalType == 2)

                {

                    StreamHelper.Skip(stream, 4);

                }

                else if (nOptionalType == 3)

                {

                    StreamHelper.Skip(stream, 8);

                }

                else if (nOptionalType == 4)

                {

                    int nOptionalLength = 0;

                    if (!StreamHelper.Load(stream, out nOptionalLength, bRequareByteOrder ))

                    {

                        return false;

                    }

                    StreamHelper.Skip(stream, nOptionalLength);

                }

            }

    

            return true;

        }



        /// <summary>
        /// Reads the three mandatory fields only. marketType keeps whatever value the instance
        /// already held.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out accessToken, bRequareByteOrder ))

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
        /// uid is emitted as a JSON string of its decimal digits, so 42 becomes "42". seqKey and
        /// marketType are emitted as numeric values.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)

        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            Json_root.Add(new JsonStringValue("uid", uid.ToString()));

            Json_root.Add(new JsonStringValue("accessToken", accessToken));

            Json_root.Add(new JsonNumericValue("marketType", marketType));

    

            return true;

        }

    }







    /// <summary>
    /// Response with Auth_Req's fields plus errorCode placed second. The optional marketType is
    /// written and read exactly as in Auth_Req.
    /// </summary>
    public class Auth_Res : IDarMsg

    {

        public uint seqKey;

        public uint errorCode;

        public long uid;

        public string accessToken;

        /// <summary>
        /// Filled by Load only when the entry with index 6619 is present; otherwise it keeps its
        /// earlier value.
        /// </summary>
        public int marketType;

        public static uint msgid_ = 1002531087;

        public static string msgname_ = "ESS::Auth::Auth_Res";



        public Auth_Res()

        {

            Init();

        }



        public uint GetMessageId() { return msgid_; }



        public string GetMessageName() { return msgname_; }



        public void Init()

        {

            seqKey = (uint)0;

            errorCode = (uint)0;

            uid = (long)0;

            accessToken = string.Empty;

            marketType = (int)0;

        }



        public void Clear()

        {

            seqKey = (uint)0;

            errorCode = (uint)0;

            uid = (long)0;

            accessToken = string.Empty;

            marketType = (int)0;

        }



        public IDarMsg NewInstance()

        {

            return new Auth_Res();

        }



        /// <summary>
        /// 4 seqKey, 4 errorCode, 8 uid, 4 + n accessToken, 1 count, 2 tag and 4 marketType add up
        /// to 27 + n. With a 10-byte token it returns 37.
        /// </summary>
        public int GetLength()

        {

            int length = 0;

            

            length += 4; // uint seqKey

            length += 4; // uint errorCode

            length += 8; // long uid

            length += 4 + StreamHelper.defaultEncoder_.GetByteCount(accessToken); // string accessToken



            length += 1; // last optional

            length += 2; // optional order

            length += 4; // int marketType

    

            return length;

        }

        

        /// <summary>
        /// Writes seqKey, errorCode, uid and accessToken, then a count of 1 with marketType's tag
        /// and value. It always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorCode);

            StreamHelper.Save(stream, uid);

            StreamHelper.Save(stream, accessToken);

    

            // 마지막에 옵셔널 인덱스 주인 것은 뒤에 보내는 것이 덜 낭비적이다.

            byte Optional = 1;

    

            // Same tag value, 52954, as in Auth_Req, so both types decode index 6619 into
            // marketType.
            ushort Optional_marketType = (6619 << 3) + 2;



            StreamHelper.Save(stream, Optional);

            StreamHelper.Save(stream, Optional_marketType);

            StreamHelper.Save(stream, marketType);

            return true;

        }



        /// <summary>
        /// Writes the four mandatory fields with no count byte. marketType is left out.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, errorCode);

            StreamHelper.Save(stream, uid);

            StreamHelper.Save(stream, accessToken);

    

            return true;

        }

    



        /// <summary>
        /// Reads the mandatory fields in Save's order, with errorCode second, then the optional
        /// section.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out accessToken, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

            // loader는 사용자 임의로 변형 가능합니다.

            // mandatory int variables are loaded

            // mandatory string variable are loaded

            // mandatory vector variable are loaded

            // optional variables process

    

            byte nOptionalIndex = 0;

            if (!StreamHelper.Load(stream, out nOptionalIndex , bRequareByteOrder ))

            {

                return false;

            }



            for (uint i = 0; i < nOptionalIndex; ++i)

            {

                ushort nOptionalOrder = 0;

                if (!StreamHelper.Load(stream, out nOptionalOrder, bRequareByteOrder))

                {

                    return false;

                }

                ushort nOptionalIndexAtMsg = (ushort)(nOptionalOrder >> 3);

                ushort nOptionalType = (ushort)(nOptionalOrder & 0x7);

                // Index 6619 loads marketType as an int. Any other index falls through to the
                // skip-by-type branches below.
                if (nOptionalIndexAtMsg == 6619)

                {

                    if (!StreamHelper.Load(stream, out marketType, bRequareByteOrder ))

                    {

                        return false;

                    }

                }

                // 타입 종류는 대충 이런느낌

                else if (nOptionalType == 0)

                {

                    StreamHelper.Skip(stream, 1);

                }

                else if (nOptionalType == 1)

                {

                    StreamHelper.Skip(stream, 2);

                }

                else if (nOptionalType == 2)

                {

                    StreamHelper.Skip(stream, 4);

                }

                else if (nOptionalType == 3)

                {

                    StreamHelper.Skip(stream, 8);

                }

                else if (nOptionalType == 4)

                {

                    int nOptionalLength = 0;

                    if (!StreamHelper.Load(stream, out nOptionalLength, bRequareByteOrder ))

                    {

                        return false;

                    }

                    StreamHelper.Skip(stream, nOptionalLength);

                }

            }

    

            return true;

        }



        /// <summary>
        /// Reads the four mandatory fields only. marketType keeps its current value.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out accessToken, bRequareByteOrder ))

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
        /// uid goes out as a string value; seqKey, errorCode and marketType go out as numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)

        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            Json_root.Add(new JsonNumericValue("errorCode", errorCode));

            Json_root.Add(new JsonStringValue("uid", uid.ToString()));

            Json_root.Add(new JsonStringValue("accessToken", accessToken));

            Json_root.Add(new JsonNumericValue("marketType", marketType));

    

            return true;

        }

    }







    /// <summary>
    /// Request with seqKey and uid and no optional fields. Save writes 4 + 8 + 1 = 13 bytes.
    /// </summary>
    public class GetOdinAccessToken_Req : IDarMsg

    {

        public uint seqKey;

        public long uid;

        public static uint msgid_ = 2783692492;

        public static string msgname_ = "ESS::Auth::GetOdinAccessToken_Req";



        public GetOdinAccessToken_Req()

        {

            Init();

        }



        public uint GetMessageId() { return msgid_; }



        public string GetMessageName() { return msgname_; }



        /// <summary>
        /// Zeroes seqKey and uid, just as Clear does.
        /// </summary>
        public void Init()

        {

            seqKey = (uint)0;

            uid = (long)0;

    

        }



        public void Clear()

        {

            seqKey = (uint)0;

            uid = (long)0;

    

        }



        public IDarMsg NewInstance()

        {

            return new GetOdinAccessToken_Req();

        }



        /// <summary>
        /// 4 for seqKey plus 8 for uid plus 1 for the count gives 13.
        /// </summary>
        public int GetLength()

        {

            int length = 0;

            

            length += 4; // uint seqKey

            length += 8; // long uid



            length += 1; // last optional

    

            return length;

        }

        

        /// <summary>
        /// Writes seqKey, uid and a zero count, and always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, uid);

    

            // 마지막에 옵셔널 인덱스 주인 것은 뒤에 보내는 것이 덜 낭비적이다.

            byte Optional = 0;

    

    

    

            StreamHelper.Save(stream, Optional);

            return true;

        }



        /// <summary>
        /// Writes 12 bytes with no count byte. Read it back only with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)

        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, uid);

    

            return true;

        }

    



        /// <summary>
        /// Reads seqKey then uid. Any optional entries are consumed and discarded, because this
        /// type keeps none.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

            {

                return false;

            }

    

    

    

            // loader는 사용자 임의로 변형 가능합니다.

            // mandatory int variables are loaded

            // mandatory string variable are loaded

            // mandatory vector variable are loaded

            // optional variables process

    

            byte nOptionalIndex = 0;

            if (!StreamHelper.Load(stream, out nOptionalIndex , bRequareByteOrder ))

            {

                return false;

            }



            for (uint i = 0; i < nOptionalIndex; ++i)

            {

                ushort nOptionalOrder = 0;

                if (!StreamHelper.Load(stream, out nOptionalOrder, bRequareByteOrder))

                {

                    return false;

                }

                // Every entry is skipped by the size that these three bits select. Types 5 to 7
                // advance nothing before the next tag.
                ushort nOptionalType = (ushort)(nOptionalOrder & 0x7);



                // 타입 종류는 대충 이런느낌

                if (nOptionalType == 0)

                {

                    StreamHelper.Skip(stream, 1);

                }

                else if (nOptionalType == 1)

                {

                    StreamHelper.Skip(stream, 2);

                }

                else if (nOptionalType == 2)

                {

                    StreamHelper.Skip(stream, 4);

                }

                else if (nOptionalType == 3)

                {

                    StreamHelper.Skip(stream, 8);

                }

                else if (nOptionalType == 4)

                {

                    int nOptionalLength = 0;

                    if (!StreamHelper.Load(stream, out nOptionalLength, bRequareByteOrder ))

                    {

                        return false;

                    }

                    StreamHelper.Skip(stream, nOptionalLength);

                }

            }

    

            return true;

        }



        /// <summary>
        /// Reads seqKey and uid and stops, expecting no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)

        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder ))

            {

                return false;

            }

    

            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder ))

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
        /// Adds seqKey as a number and uid as a string of its decimal digits.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)

        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            Json_root.Add(new JsonStringValue("uid", uid.ToString()));

    

    

            return true;

        }

    }







}
