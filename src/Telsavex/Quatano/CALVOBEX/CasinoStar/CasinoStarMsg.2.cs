/*
 * Defines request and response messages for fetching a user's profile, slot game data and tutorial
 * state. Each message can write itself to a BinaryWriter, read itself back from a BinaryReader and
 * render itself as JSON. Every message writes its fixed fields in declaration order, and Save
 * follows them with a one-byte count of optional entries. Load reads the same fields back and then
 * walks that many tagged entries. The request and response classes define no optional fields and
 * write a count of zero, while GetUserSlotGameInfoResult writes one optional entry carrying its
 * lobby option list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Request naming the asking user and the user whose profile is wanted. Its wire layout is
    /// seqKey (4 bytes), userKey, targetUserKey, then the optional-entry count byte.
    /// </summary>
    public class GetUserProfileInfo_Req : IDarMsg
    {
        /// <summary>
        /// Value returned by GetMessageId. It is a static field, so every instance of this class
        /// reports the same id.
        /// </summary>
        public static UInt32 msgid_ = 2240206405;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserProfileInfo_Req";


        /// <summary>
        /// Written first on the wire as 4 bytes. Init and Clear both reset it to 0.
        /// </summary>
        public UInt32 seqKey;
        public UserKey userKey = new UserKey();
        public UserKey targetUserKey = new UserKey();

        /// <summary>
        /// The constructor resets only seqKey through Init. The two keys come from their field
        /// initializers, so a fresh instance never has null keys.
        /// </summary>
        public GetUserProfileInfo_Req() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
        }

        /// <summary>
        /// Unlike Init, Clear also empties the nested keys. Reuse an instance through Clear rather
        /// than Init when the keys must be reset too.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            targetUserKey.Clear();
        }

        /// <summary>
        /// Returns a fresh empty instance of the same type, so code that holds only an IDarMsg can
        /// make a blank message to Load into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetUserProfileInfo_Req();
        }


        /// <summary>
        /// Size in bytes of what Save writes: 4 for seqKey, each key's own length, and 1 for the
        /// optional count byte. With two keys of k bytes each, the total is 2k + 5.
        /// SaveWithoutOptional writes one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            iLength += userKey.GetLength();
            iLength += targetUserKey.GetLength();
            iLength += 1;
            return iLength;
        }

        /// <summary>
        /// Scalar writes are not checked, so false comes only from a nested key failing. Bytes
        /// written before that point stay in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            if (!targetUserKey.Save(stream)) return false;
            // No optional fields are defined here, so the count is always written as zero.
            byte optCount_ = 0;
            StreamHelper.Save(stream, optCount_);
            return true;
        }

        /// <summary>
        /// Same layout as Save without the trailing count byte. Its output must be read with
        /// LoadWithoutOptional, because Load would expect one more byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            if (!targetUserKey.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Reads fields in the order Save wrote them, passing bRequareByteOrder to every read. On a
        /// false return, fields read before the failure keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
            byte optCount_ = 0;
            // The count is a single byte, so at most 255 optional entries follow.
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            // Every entry is skipped because this message knows no optional fields. Entries
            // appended by a sender that defines more fields are passed over rather than rejected.
            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenField_ = 0;
                if (!StreamHelper.Load(stream, out idenField_, bRequareByteOrder)) return false;
                // The low 3 bits of the tag give the value's encoding, and the remaining bits name
                // the field, which is ignored here. For example, a tag of 0x0012 has type 2 and
                // skips 4 bytes.
                ushort type_ = (ushort)(idenField_ & 0x7);
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    // Type 4 is variable length: a 4-byte length follows the tag, and that many
                    // bytes are skipped. Types 5 to 7 match no branch, so only the tag is consumed
                    // for them.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            

            return true;
        }

        /// <summary>
        /// Reads the layout of SaveWithoutOptional: the fixed fields only, with no count byte and
        /// no optional entries.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Builds the JSON text through SaveJSON. If any nested part fails, the partial object is
        /// discarded and "{}" is returned.
        /// </summary>
        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        /// <summary>
        /// Adds seqKey as a number and each key as a named nested object. Entries added before a
        /// failing key remain in Json_root when false is returned.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            JsonObjectCollection userKeyElem_ = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(userKeyElem_))
                return false;
            Json_root.Add(userKeyElem_);

            JsonObjectCollection targetUserKeyElem_ = new JsonObjectCollection("targetUserKey");
            if (!targetUserKey.SaveJSON(targetUserKeyElem_))
                return false;
            Json_root.Add(targetUserKeyElem_);

            return true;
        }
    }

    /// <summary>
    /// Response to GetUserProfileInfo_Req, carrying seqKey, errorcode, both keys and the profile.
    /// Its wire layout is seqKey, errorcode, userKey, targetUserKey, profile, then the optional
    /// count byte.
    /// </summary>
    public class GetUserProfileInfo_Res : IDarMsg
    {
        public static UInt32 msgid_ = 1793087379;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserProfileInfo_Res";


        public UInt32 seqKey;
        public UInt32 errorcode;
        public UserKey userKey = new UserKey();
        public UserKey targetUserKey = new UserKey();
        /// <summary>
        /// Serialized last among the fixed fields. A failure in profile.Save leaves the earlier
        /// fields already in the stream.
        /// </summary>
        public ProfileInfo profile = new ProfileInfo();

        public GetUserProfileInfo_Res() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Resets only the two scalars and leaves the nested keys and profile as they are. Clear is
        /// the method that resets all of them.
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
            targetUserKey.Clear();
            profile.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserProfileInfo_Res();
        }


        /// <summary>
        /// Two 4-byte scalars, the nested lengths, and 1 count byte. With keys of k bytes and a
        /// profile of p bytes, this gives 9 + 2k + p.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            iLength += 4;
            iLength += userKey.GetLength();
            iLength += targetUserKey.GetLength();
            iLength += profile.GetLength();
            iLength += 1;
            return iLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            StreamHelper.Save(stream,  errorcode);
            if (!userKey.Save(stream)) return false;
            if (!targetUserKey.Save(stream)) return false;
            if (!profile.Save(stream)) return false;
            // Zero optional entries follow, matching the single byte counted in GetLength.
            byte optCount_ = 0;
            StreamHelper.Save(stream, optCount_);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            StreamHelper.Save(stream,  errorcode);
            if (!userKey.Save(stream)) return false;
            if (!targetUserKey.Save(stream)) return false;
            if (!profile.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Reads in Save's order. A failure at profile leaves seqKey, errorcode and both keys
        /// already overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
            if (!profile.Load(stream, bRequareByteOrder)) return false;
            byte optCount_ = 0;
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenField_ = 0;
                if (!StreamHelper.Load(stream, out idenField_, bRequareByteOrder)) return false;
                // As in the request, only the 3-bit type decides how many bytes to skip: 1, 2, 4
                // or 8 for types 0 to 3.
                ushort type_ = (ushort)(idenField_ & 0x7);
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    // The length prefix is read as an int. If the stream ends before it, the load
                    // returns false.
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            

            return true;
        }

        /// <summary>
        /// Pairs with SaveWithoutOptional, so no count byte is expected after profile.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
            if (!profile.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        /// <summary>
        /// Emits seqKey and errorcode as numbers, then userKey, targetUserKey and profile as nested
        /// objects in that order. It stops at the first nested failure.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));

            JsonObjectCollection userKeyElem_ = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(userKeyElem_))
                return false;
            Json_root.Add(userKeyElem_);

            JsonObjectCollection targetUserKeyElem_ = new JsonObjectCollection("targetUserKey");
            if (!targetUserKey.SaveJSON(targetUserKeyElem_))
                return false;
            Json_root.Add(targetUserKeyElem_);

            JsonObjectCollection profileElem_ = new JsonObjectCollection("profile");
            if (!profile.SaveJSON(profileElem_))
                return false;
            Json_root.Add(profileElem_);

            return true;
        }
    }

    /// <summary>
    /// Request carrying only seqKey and the asking user's key. Its wire layout is seqKey, userKey,
    /// then the optional count byte.
    /// </summary>
    public class GetUserSlotGameInfo_Req : IDarMsg
    {
        public static UInt32 msgid_ = 3199615410;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserSlotGameInfo_Req";


        public UInt32 seqKey;
        public UserKey userKey = new UserKey();

        public GetUserSlotGameInfo_Req() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserSlotGameInfo_Req();
        }


        /// <summary>
        /// 4 bytes for seqKey, plus the key's length, plus 1 count byte. A 12-byte key would give
        /// 17.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            iLength += userKey.GetLength();
            iLength += 1;
            return iLength;
        }

        /// <summary>
        /// Writes seqKey, the key and a zero count. It returns false only when userKey.Save fails.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            byte optCount_ = 0;
            StreamHelper.Save(stream, optCount_);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Reads the fixed fields, then steps over any optional entries by their type. The decoded
        /// seqKey and userKey are the same whatever tags follow.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            byte optCount_ = 0;
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenField_ = 0;
                if (!StreamHelper.Load(stream, out idenField_, bRequareByteOrder)) return false;
                ushort type_ = (ushort)(idenField_ & 0x7);
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            

            return true;
        }

        /// <summary>
        /// Reads the fixed fields only; no trailing count byte is read.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        /// <summary>
        /// Writes seqKey and the nested userKey object, and nothing else.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            JsonObjectCollection userKeyElem_ = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(userKeyElem_))
                return false;
            Json_root.Add(userKeyElem_);

            return true;
        }
    }

    /// <summary>
    /// Response carrying errorcode, the user's key and a GetUserSlotGameInfoResult. The result's
    /// own bytes, including its optional entry, sit inside this message before this message's own
    /// count byte.
    /// </summary>
    public class GetUserSlotGameInfo_Res : IDarMsg
    {
        public static UInt32 msgid_ = 3898953133;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserSlotGameInfo_Res";


        public UInt32 seqKey;
        public UInt32 errorcode;
        public UserKey userKey = new UserKey();
        /// <summary>
        /// Nested object that reads and writes its own optional section. Its bytes end with its own
        /// count and entry before this message's count follows.
        /// </summary>
        public GetUserSlotGameInfoResult result = new GetUserSlotGameInfoResult();

        public GetUserSlotGameInfo_Res() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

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
            result.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserSlotGameInfo_Res();
        }


        /// <summary>
        /// 8 bytes of scalars, the key, the result's full length, and 1 count byte. The result's
        /// length already includes its own optional section.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            iLength += 4;
            iLength += userKey.GetLength();
            iLength += result.GetLength();
            iLength += 1;
            return iLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            StreamHelper.Save(stream,  errorcode);
            if (!userKey.Save(stream)) return false;
            if (!result.Save(stream)) return false;
            // This count belongs to the response itself and is separate from the count written
            // inside result.
            byte optCount_ = 0;
            StreamHelper.Save(stream, optCount_);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            StreamHelper.Save(stream,  errorcode);
            if (!userKey.Save(stream)) return false;
            if (!result.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// result.Load consumes the result's optional entries, so the count read next is this
        /// message's own.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!result.Load(stream, bRequareByteOrder)) return false;
            byte optCount_ = 0;
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenField_ = 0;
                if (!StreamHelper.Load(stream, out idenField_, bRequareByteOrder)) return false;
                ushort type_ = (ushort)(idenField_ & 0x7);
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            

            return true;
        }

        /// <summary>
        /// Reads result with its full Load, not LoadWithoutOptional, so the result's optional
        /// section is still expected here. SaveWithoutOptional likewise writes it through
        /// result.Save.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            if (!result.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        /// <summary>
        /// Writes the two scalars, then userKey and result as nested objects.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", errorcode));

            JsonObjectCollection userKeyElem_ = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(userKeyElem_))
                return false;
            Json_root.Add(userKeyElem_);

            JsonObjectCollection resultElem_ = new JsonObjectCollection("result");
            if (!result.SaveJSON(resultElem_))
                return false;
            Json_root.Add(resultElem_);

            return true;
        }
    }

    /// <summary>
    /// Holds a list of SlotGameInfo entries plus a lobby option list. The list is written as fixed
    /// data, while the lobby options travel as an optional tagged entry.
    /// </summary>
    public class GetUserSlotGameInfoResult : IDarMsg
    {
        public static UInt32 msgid_ = 3168636154;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserSlotGameInfoResult";


        /// <summary>
        /// Load appends to this list without clearing it. Call Clear before loading into a reused
        /// instance to keep only the decoded entries.
        /// </summary>
        public List<SlotGameInfo> gameInfoList = new List<SlotGameInfo>();
        /// <summary>
        /// Carried only in the optional section, so SaveWithoutOptional and LoadWithoutOptional
        /// leave it out.
        /// </summary>
        public SlotLobbyOptionList slotLobbyOptionList = new SlotLobbyOptionList();

        public GetUserSlotGameInfoResult() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Has nothing to reset, because both collections come from field initializers.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
            gameInfoList.Clear();
            slotLobbyOptionList.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserSlotGameInfoResult();
        }


        /// <summary>
        /// Counts the 4-byte item count and each item, then the optional section: 1 count byte, a
        /// 2-byte tag, a 4-byte length and the option list itself. With two items of g bytes and an
        /// option list of L bytes, the total is 11 + 2g + L.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            for (int listIndex_ = 0; listIndex_ < gameInfoList.Count; listIndex_++)
            {
                iLength += gameInfoList[listIndex_].GetLength();
            }
            iLength += 1;
            iLength += 2;
            iLength += 4;
            iLength += slotLobbyOptionList.GetLength();
            return iLength;
        }

        public bool Save(BinaryWriter stream)
        {
            // The count goes out as a 4-byte int so Load knows how many items to read back.
            int gameInfoCount_ = gameInfoList.Count;
            StreamHelper.Save(stream, gameInfoCount_);
            for (int ListIndex_ = 0; ListIndex_ < gameInfoCount_; ListIndex_++)
            {
                if (!gameInfoList[ListIndex_].Save(stream)) return false;
            }
            // Exactly one optional entry is always written, so the count is always 1.
            byte optCount_ = 1;
            StreamHelper.Save(stream, optCount_);
            // The tag packs field number and encoding. 9732 >> 3 is 1216, the field id Load
            // matches, and 9732 & 7 is 4, the length-prefixed type.
            UInt16 slotLobbyOptionListType_ = 9732;

            { 
                StreamHelper.Save(stream, slotLobbyOptionListType_);
                // The length written is GetLength of the option list. A reader that does not
                // recognise field 1216 then skips exactly that many bytes, as long as the list's
                // GetLength matches what its Save writes.
                UInt32 slotLobbyOptionListLen_ = (UInt32)slotLobbyOptionList.GetLength();
                StreamHelper.Save(stream, slotLobbyOptionListLen_);            
                if (!slotLobbyOptionList.Save(stream)) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes only the count and the items; the optional count byte and the option list are
        /// omitted.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int gameInfoCount_ = gameInfoList.Count;
            StreamHelper.Save(stream, gameInfoCount_);
            for (int ListIndex_ = 0; ListIndex_ < gameInfoCount_; ListIndex_++)
            {
                if (!gameInfoList[ListIndex_].Save(stream)) return false;
            }
            return true;
        }

        /// <summary>
        /// Decoding mirrors Save: item count, items, then optional entries. Each entry is either
        /// the option list or skipped by its type.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int gameInfoCount_ = 0;
            if (!StreamHelper.Load(stream, out gameInfoCount_, bRequareByteOrder)) return false;
            // A count of zero or less reads no items.
            for (int ListIndex_ = 0; ListIndex_ < gameInfoCount_; ListIndex_++)
            {
                SlotGameInfo value_ = new SlotGameInfo();
                if (!value_.Load(stream, bRequareByteOrder)) return false;
                gameInfoList.Add(value_);
            }
            byte optCount_ = 0;
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenFieldType_ = 0;
                if (!StreamHelper.Load(stream, out idenFieldType_, bRequareByteOrder)) return false;
                
                // Splits the tag into a field id (the high 13 bits) and a type (the low 3 bits).
                UInt16 idenField_ = (ushort)(idenFieldType_ >> 3);
                ushort type_ = (ushort)(idenFieldType_ & 0x7);
                // Field 1216 is the option list. Its 4-byte length is read but not used, and the
                // list's own Load decides how many bytes to consume. The continue then moves to
                // the next entry without reaching the skip logic.
                if (idenField_ == 1216)
                {
					UInt32 messageLength = 0;
					if (!StreamHelper.Load(stream, out messageLength, bRequareByteOrder)) return false;				
					if (!slotLobbyOptionList.Load(stream, bRequareByteOrder)) return false;
                    continue;
                }
                // Any other field is skipped by type alone: 1, 2, 4 or 8 bytes for types 0 to 3,
                // length-prefixed bytes for type 4, and nothing beyond the tag for types 5 to 7.
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
                continue;
            }
            return true;
        }

        /// <summary>
        /// Reads only the item count and the items. slotLobbyOptionList keeps whatever it held
        /// before.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int gameInfoCount_ = 0;
            if (!StreamHelper.Load(stream, out gameInfoCount_, bRequareByteOrder)) return false;
            for (int ListIndex_ = 0; ListIndex_ < gameInfoCount_; ListIndex_++)
            {
                SlotGameInfo value_ = new SlotGameInfo();
                if (!value_.Load(stream, bRequareByteOrder)) return false;
                gameInfoList.Add(value_);
            }
            return true;
        }

        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // Each item becomes an unnamed object in the gameInfoList array. An empty list still
            // yields an empty array.
            JsonArrayCollection gameInfoListArray_ = new JsonArrayCollection("gameInfoList");
            for (int ListIndex_ = 0; ListIndex_ < gameInfoList.Count; ListIndex_++)
            {
                JsonObjectCollection obj_ = new JsonObjectCollection();
                if (!gameInfoList[ListIndex_].SaveJSON(obj_))
                    return false;

                gameInfoListArray_.Add(obj_);
            }
            Json_root.Add(gameInfoListArray_);

            // The option list is always written to JSON, even though it is optional on the wire.
            JsonObjectCollection slotLobbyOptionListElem_ = new JsonObjectCollection("slotLobbyOptionList");
            if (!slotLobbyOptionList.SaveJSON(slotLobbyOptionListElem_))
                return false;
            Json_root.Add(slotLobbyOptionListElem_);

            return true;
        }
    }

    /// <summary>
    /// Request with the same layout as GetUserSlotGameInfo_Req: seqKey, userKey and a zero optional
    /// count. Only the id and name differ.
    /// </summary>
    public class GetUserTutorialInfo_Req : IDarMsg
    {
        public static UInt32 msgid_ = 2435131082;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetUserTutorialInfo_Req";


        public UInt32 seqKey;
        public UserKey userKey = new UserKey();

        public GetUserTutorialInfo_Req() { Init(); }

        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetUserTutorialInfo_Req();
        }


        /// <summary>
        /// Same sizing as the other single-key request: 4 + key length + 1.
        /// </summary>
        public int GetLength()
        {
            int iLength = 0;
            iLength += 4;
            iLength += userKey.GetLength();
            iLength += 1;
            return iLength;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            byte optCount_ = 0;
            StreamHelper.Save(stream, optCount_);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,  seqKey);
            if (!userKey.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Skips every optional entry by its 3-bit type, as the other requests do.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            byte optCount_ = 0;
            if (!StreamHelper.Load(stream, out optCount_, bRequareByteOrder)) return false;

            for (UInt32 optCntIndex_ = 0; optCntIndex_ < optCount_; optCntIndex_++)
            {
                UInt16 idenField_ = 0;
                if (!StreamHelper.Load(stream, out idenField_, bRequareByteOrder)) return false;
                ushort type_ = (ushort)(idenField_ & 0x7);
                if (type_ == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type_ == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type_ == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type_ == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type_ == 4)
                {
                    int size_ = 0;
                    if (!StreamHelper.Load(stream, out size_, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, size_);
                }
            }
            

            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
            if (!userKey.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        override public string ToString()
        {

            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
               return "{}";
            return Json_root.ToString();
        }


        /// <summary>
        /// Produces seqKey and userKey only. ToString falls back to "{}" if userKey fails.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            Json_root.Add(new JsonNumericValue("seqKey", seqKey));

            JsonObjectCollection userKeyElem_ = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(userKeyElem_))
                return false;
            Json_root.Add(userKeyElem_);

            return true;
        }
    }
}
