/*
 * Defines four binary messages that implement IDarMsg. Each writes its fields in a fixed order,
 * through StreamHelper or the nested object's own Save, and Load reads them back in that same
 * order. Save adds a one-byte optional-area count that is always zero, while Load reads that count
 * and skips any optional entries a sender supplied. The WithoutOptional variants drop that byte on
 * both sides, so they must be paired with each other. GetLength predicts the byte size of Save,
 * and SaveJSON and ToString render the same fields as JSON; UseAppFriendGameInfoList wraps a
 * count-prefixed sequence of UseAppFriendGameInfo entries.
 */
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.UserManager;

#pragma warning disable 0219

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Carries a user key plus two unsigned 32-bit values; the wire order is userKey, webAccessKey,
    /// updateType, then the optional-area count byte.
    /// </summary>
    public class UpdateUserGameFlowLog_Dlv : IDarMsg
    {
        public uint webAccessKey;
        public uint updateType;
        public UserKey userKey = new UserKey();

        /// <summary>
        /// Init zeroes only the scalars; userKey is already a fresh object from its field
        /// initializer.
        /// </summary>
        public UpdateUserGameFlowLog_Dlv()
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
            webAccessKey = 0;
            updateType = 0;
        }

        /// <summary>
        /// Unlike Init, Clear also resets the nested userKey, which makes it the call that fully
        /// empties an instance before reuse.
        /// </summary>
        public void Clear()
        {
            userKey.Clear();

            webAccessKey = 0;
            updateType = 0;
        }

        /// <summary>
        /// Gives a caller holding only an IDarMsg a blank object of the same concrete type.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new UpdateUserGameFlowLog_Dlv();
        }

        /// <summary>
        /// The sum matches the bytes Save writes: if userKey.GetLength() returned 12, the total
        /// would be 12 + 4 + 4 + 1 = 21, and SaveWithoutOptional would write 20.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += userKey.GetLength();
            length += 4;								// CUInt32 webAccessKey
            length += 4;								// CUInt32 updateType
            length += 1;								// OPTAREA
            return length;

        }

        public bool Save(BinaryWriter stream)
        {
            // A failed nested save returns false at once; bytes already written to the stream stay
            // there.
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, webAccessKey);
            StreamHelper.Save(stream, updateType);
            // No optional fields are produced, so the count written is always zero, which Load
            // reads back as an empty loop.
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;

        }

        /// <summary>
        /// Omits the trailing count byte, so output from here must be read with
        /// LoadWithoutOptional; Load would take whatever byte follows as the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if (userKey.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, webAccessKey);
            StreamHelper.Save(stream, updateType);
            return true;

        }

        /// <summary>
        /// Reads in exactly the order Save writes and passes the byte-order flag unchanged to every
        /// StreamHelper and nested Load call; the first failed read returns false, with fields read
        /// before it already overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (userKey.Load(stream, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out webAccessKey, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out updateType, bRequareByteOrder) == false) { return false; }
            byte optlen = 0;
            if (StreamHelper.Load(stream, out optlen, bRequareByteOrder) == false) { return false; }
            // Each optional entry starts with a 16-bit header whose low three bits pick how much
            // value data follows: types 0 to 3 skip 1, 2, 4 and 8 bytes, type 4 reads a 32-bit
            // length and skips that many, and 5 to 7 skip nothing. A header of 0x000B gives 0x000B
            // & 7 = 3, so 8 bytes are skipped. All values are discarded.
            for (uint i = 0; i < optlen; i++) {
                ushort opt_info_tmp = 0;
                if (StreamHelper.Load(stream, out opt_info_tmp, bRequareByteOrder) == false) { return false; }
                ushort opt_type = (ushort)(opt_info_tmp & 7);
                // A negative length in a type-4 entry ends the load with false instead of reaching
                // Skip.
                if (opt_type == 0) { StreamHelper.Skip(stream, 1); } else if (opt_type == 1) { StreamHelper.Skip(stream, 2); } else if (opt_type == 2) { StreamHelper.Skip(stream, 4); } else if (opt_type == 3) { StreamHelper.Skip(stream, 8); } else if (opt_type == 4) { int optv_len = 0; if (StreamHelper.Load(stream, out optv_len, bRequareByteOrder) == false) { return false; }; if (optv_len < 0) { return false; } StreamHelper.Skip(stream, optv_len); }
            }
            return true;

        }

        /// <summary>
        /// Reads only the fixed fields; the stream must come from SaveWithoutOptional, otherwise
        /// its count byte is left unread for the next reader.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (userKey.Load(stream, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out webAccessKey, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out updateType, bRequareByteOrder) == false) { return false; }
            return true;

        }

        /// <summary>
        /// If SaveJSON fails part way, the partly filled root is dropped and the fixed text {} is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if(!SaveJSON(root))return"{}"; 
            return root.ToString();
        }
        
        /// <summary>
        /// The userKey object is added to the root only after its own SaveJSON succeeds, so a
        /// failure leaves the root without a userKey entry.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(userKey.SaveJSON(Json_userKey)==false){return false;}
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonNumericValue("webAccessKey", webAccessKey));
			Json_root.Add(new JsonNumericValue("updateType", updateType));
			return true;
		}
		
        /// <summary>
        /// GetMessageId and GetMessageName return these statics, so every instance reports the same
        /// id and name, and assigning them changes it for all instances.
        /// </summary>
        public static uint msgid_ = 708313964;
        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateUserGameFlowLog_Dlv";
    }

    /// <summary>
    /// Request holding a sequence key, a device-master key and update data; seqKey is written
    /// first, ahead of both nested objects.
    /// </summary>
    public class UpdateUserMobileDeviceMaster_Req : IDarMsg
    {
        public uint seqKey;
        public UserMobileDeviceMasterKey key = new UserMobileDeviceMasterKey();
        public UpdateUserMobileDeviceMasterInfo updateInfo = new UpdateUserMobileDeviceMasterInfo();

        public UpdateUserMobileDeviceMaster_Req()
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
        /// Resets the nested key and updateInfo as well as seqKey, while Init touches only seqKey.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            key.Clear();
            updateInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new UpdateUserMobileDeviceMaster_Req();
        }

        /// <summary>
        /// Four bytes for seqKey plus both nested lengths plus one count byte; with key at 8 bytes
        /// and updateInfo at 20 this gives 33.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;								// CUInt32 seqKey
            length += key.GetLength();
            length += updateInfo.GetLength();
            length += 1;								// OPTAREA
            return length;

        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (key.Save(stream) == false) { return false; }
            if (updateInfo.Save(stream) == false) { return false; }
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;

        }

        /// <summary>
        /// Same fields as Save without the count byte; pair it with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (key.Save(stream) == false) { return false; }
            if (updateInfo.Save(stream) == false) { return false; }
            return true;

        }

        /// <summary>
        /// Order is seqKey, key, updateInfo, count byte; swapping any two reads would misplace
        /// every later field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) { return false; }
            if (key.Load(stream, bRequareByteOrder) == false) { return false; }
            if (updateInfo.Load(stream, bRequareByteOrder) == false) { return false; }
            byte optlen = 0;
            if (StreamHelper.Load(stream, out optlen, bRequareByteOrder) == false) { return false; }
            // Skips optional entries by the same three-bit header rule as the other messages,
            // discarding their values.
            for (uint i = 0; i < optlen; i++) {
                ushort opt_info_tmp = 0;
                if (StreamHelper.Load(stream, out opt_info_tmp, bRequareByteOrder) == false) { return false; }
                ushort opt_type = (ushort)(opt_info_tmp & 7);
                if (opt_type == 0) { StreamHelper.Skip(stream, 1); } else if (opt_type == 1) { StreamHelper.Skip(stream, 2); } else if (opt_type == 2) { StreamHelper.Skip(stream, 4); } else if (opt_type == 3) { StreamHelper.Skip(stream, 8); } else if (opt_type == 4) { int optv_len = 0; if (StreamHelper.Load(stream, out optv_len, bRequareByteOrder) == false) { return false; }; if (optv_len < 0) { return false; } StreamHelper.Skip(stream, optv_len); }
            }
            return true;

        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) { return false; }
            if (key.Load(stream, bRequareByteOrder) == false) { return false; }
            if (updateInfo.Load(stream, bRequareByteOrder) == false) { return false; }
            return true;

        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if(!SaveJSON(root))return"{}"; 
            return root.ToString();
        }
        
        /// <summary>
        /// seqKey is added before the nested objects, so a later failure returns false with seqKey
        /// already in the root; ToString then discards the root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection Json_key = new JsonObjectCollection("key");
			if(key.SaveJSON(Json_key)==false){return false;}
			Json_root.Add(Json_key);
            JsonObjectCollection Json_updateInfo = new JsonObjectCollection("updateInfo");
			if(updateInfo.SaveJSON(Json_updateInfo)==false){return false;}
			Json_root.Add(Json_updateInfo);
			return true;
		}
		
        public static uint msgid_ = 323480157;
        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateUserMobileDeviceMaster_Req";
    }

    /// <summary>
    /// Repeats the request layout with errorcode inserted after seqKey, so for the same key and
    /// updateInfo its encoded form is 4 bytes longer than the request's.
    /// </summary>
    public class UpdateUserMobileDeviceMaster_Res : IDarMsg
    {
        public uint seqKey;
        public uint errorcode;
        public UserMobileDeviceMasterKey key = new UserMobileDeviceMasterKey();
        public UpdateUserMobileDeviceMasterInfo updateInfo = new UpdateUserMobileDeviceMasterInfo();

        public UpdateUserMobileDeviceMaster_Res()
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
        /// Zeroes only the two scalars; key and updateInfo come from their field initializers.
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
            key.Clear();
            updateInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new UpdateUserMobileDeviceMaster_Res();
        }

        /// <summary>
        /// With key at 8 bytes and updateInfo at 20, the total is 4 + 4 + 8 + 20 + 1 = 37.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;								// CUInt32 seqKey
            length += 4;								// CUInt32 errorcode
            length += key.GetLength();
            length += updateInfo.GetLength();
            length += 1;								// OPTAREA
            return length;

        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (key.Save(stream) == false) { return false; }
            if (updateInfo.Save(stream) == false) { return false; }
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;

        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if (key.Save(stream) == false) { return false; }
            if (updateInfo.Save(stream) == false) { return false; }
            return true;

        }

        /// <summary>
        /// Reads seqKey, errorcode, key, updateInfo, then the count byte, matching Save byte for
        /// byte.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) { return false; }
            if (key.Load(stream, bRequareByteOrder) == false) { return false; }
            if (updateInfo.Load(stream, bRequareByteOrder) == false) { return false; }
            byte optlen = 0;
            if (StreamHelper.Load(stream, out optlen, bRequareByteOrder) == false) { return false; }
            // Optional entries are skipped by their header type and never stored.
            for (uint i = 0; i < optlen; i++) {
                ushort opt_info_tmp = 0;
                if (StreamHelper.Load(stream, out opt_info_tmp, bRequareByteOrder) == false) { return false; }
                ushort opt_type = (ushort)(opt_info_tmp & 7);
                if (opt_type == 0) { StreamHelper.Skip(stream, 1); } else if (opt_type == 1) { StreamHelper.Skip(stream, 2); } else if (opt_type == 2) { StreamHelper.Skip(stream, 4); } else if (opt_type == 3) { StreamHelper.Skip(stream, 8); } else if (opt_type == 4) { int optv_len = 0; if (StreamHelper.Load(stream, out optv_len, bRequareByteOrder) == false) { return false; }; if (optv_len < 0) { return false; } StreamHelper.Skip(stream, optv_len); }
            }
            return true;

        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) { return false; }
            if (key.Load(stream, bRequareByteOrder) == false) { return false; }
            if (updateInfo.Load(stream, bRequareByteOrder) == false) { return false; }
            return true;

        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if(!SaveJSON(root))return"{}"; 
            return root.ToString();
        }
        
        /// <summary>
        /// Both scalars are added before the nested objects, so a nested failure leaves them in the
        /// root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
            JsonObjectCollection Json_key = new JsonObjectCollection("key");
			if(key.SaveJSON(Json_key)==false){return false;}
			Json_root.Add(Json_key);
            JsonObjectCollection Json_updateInfo = new JsonObjectCollection("updateInfo");
			if(updateInfo.SaveJSON(Json_updateInfo)==false){return false;}
			Json_root.Add(Json_updateInfo);
			return true;
		}
		
        public static uint msgid_ = 1751011461;
        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateUserMobileDeviceMaster_Res";
    }

    /// <summary>
    /// Pairs a GameUser with a signed 32-bit value; the nested gameUser is written first and the
    /// integer after it.
    /// </summary>
    public class UseAppFriendGameInfo : IDarMsg
    {
        public int lastSentDateGiftInvateFriend;
        public GameUser gameUser = new GameUser();

        public UseAppFriendGameInfo()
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
            lastSentDateGiftInvateFriend = 0;
        }

        /// <summary>
        /// Clears the nested gameUser too, which Init leaves alone.
        /// </summary>
        public void Clear()
        {
            gameUser.Clear();
            lastSentDateGiftInvateFriend = 0;
        }

        public IDarMsg NewInstance()
        {
            return new UseAppFriendGameInfo();
        }

        /// <summary>
        /// Four bytes for the signed value plus gameUser's length plus one count byte; with
        /// gameUser at 16 bytes this gives 21.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += gameUser.GetLength();
            length += 4;								// CInt32 lastSentDateGiftInvateFriend
            length += 1;								// OPTAREA
            return length;

        }

        /// <summary>
        /// This full form, including its zero count byte, is also what UseAppFriendGameInfoList
        /// writes for every entry.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            if (gameUser.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, lastSentDateGiftInvateFriend);
            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;

        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            if (gameUser.Save(stream) == false) { return false; }
            StreamHelper.Save(stream, lastSentDateGiftInvateFriend);
            return true;

        }

        /// <summary>
        /// Consumes this entry's own optional area, which keeps the stream aligned for the next
        /// entry when read inside a list.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (gameUser.Load(stream, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out lastSentDateGiftInvateFriend, bRequareByteOrder) == false) { return false; }
            byte optlen = 0;
            if (StreamHelper.Load(stream, out optlen, bRequareByteOrder) == false) { return false; }
            // Each header's low three bits decide how many value bytes to skip before the next
            // header.
            for (uint i = 0; i < optlen; i++) {
                ushort opt_info_tmp = 0;
                if (StreamHelper.Load(stream, out opt_info_tmp, bRequareByteOrder) == false) { return false; }
                ushort opt_type = (ushort)(opt_info_tmp & 7);
                if (opt_type == 0) { StreamHelper.Skip(stream, 1); } else if (opt_type == 1) { StreamHelper.Skip(stream, 2); } else if (opt_type == 2) { StreamHelper.Skip(stream, 4); } else if (opt_type == 3) { StreamHelper.Skip(stream, 8); } else if (opt_type == 4) { int optv_len = 0; if (StreamHelper.Load(stream, out optv_len, bRequareByteOrder) == false) { return false; }; if (optv_len < 0) { return false; } StreamHelper.Skip(stream, optv_len); }
            }
            return true;

        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (gameUser.Load(stream, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out lastSentDateGiftInvateFriend, bRequareByteOrder) == false) { return false; }
            return true;

        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if(!SaveJSON(root))return"{}"; 
            return root.ToString();
        }
        
        /// <summary>
        /// gameUser becomes a nested object and lastSentDateGiftInvateFriend a number beside it.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
            JsonObjectCollection Json_gameUser = new JsonObjectCollection("gameUser");
			if(gameUser.SaveJSON(Json_gameUser)==false){return false;}
			Json_root.Add(Json_gameUser);
			Json_root.Add(new JsonNumericValue("lastSentDateGiftInvateFriend", lastSentDateGiftInvateFriend));
			return true;
		}
		
        public static uint msgid_ = 3051844381;
        public static string msgname_ = "CALVOBEX::CasinoStar::UseAppFriendGameInfo";
    }

    /// <summary>
    /// Wraps a sequence of UseAppFriendGameInfo entries, written as a signed 32-bit count, the
    /// entries, then this list's own count byte.
    /// </summary>
    public class UseAppFriendGameInfoList : IDarMsg
    {
        /// <summary>
        /// Load appends to this list; entries already present stay in front of loaded ones.
        /// </summary>
        public List<UseAppFriendGameInfo> useAppFriendGameInfos = new List<UseAppFriendGameInfo>();

        public UseAppFriendGameInfoList()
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
        /// Nothing to set; the list starts empty from its field initializer.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
            useAppFriendGameInfos.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new UseAppFriendGameInfoList();
        }

        /// <summary>
        /// Each entry adds its full GetLength, including its own count byte, since entries are
        /// written with Save; two 21-byte entries give 4 + 42 + 1 = 47.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;								// CInt32 len_useAppFriendGameInfos
            foreach (UseAppFriendGameInfo v in useAppFriendGameInfos)
            {
                length += v.GetLength();
            }

            length += 1;								// OPTAREA
            return length;

        }

        public bool Save(BinaryWriter stream)
        {
            // The count is taken once and written before the entries; an empty list writes a zero
            // count and nothing else before the count byte.
            int len_useAppFriendGameInfos = useAppFriendGameInfos.Count;
            StreamHelper.Save(stream, len_useAppFriendGameInfos);
            for (int i = 0; i < len_useAppFriendGameInfos; i++)
            {
                if (useAppFriendGameInfos[i].Save(stream) == false) { return false; }
            }

            byte optlen = 0;
            StreamHelper.Save(stream, optlen);
            return true;

        }

        /// <summary>
        /// Drops only the list's own trailing byte; every entry still carries its own count byte
        /// from Save.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int len_useAppFriendGameInfos = useAppFriendGameInfos.Count;
            StreamHelper.Save(stream, len_useAppFriendGameInfos);
            for (int i = 0; i < len_useAppFriendGameInfos; i++)
            {
                if (useAppFriendGameInfos[i].Save(stream) == false) { return false; }
            }

            return true;

        }

        /// <summary>
        /// Entries are appended as they decode; call Clear first to reuse an instance without
        /// keeping old entries.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            int cnt_useAppFriendGameInfos = 0;
            if (StreamHelper.Load(stream, out cnt_useAppFriendGameInfos, bRequareByteOrder) == false) { return false; }
            // A zero or negative count runs no iterations and moves on to the count byte; a failed
            // entry returns false with earlier entries already added.
            for (int i = 0; i < cnt_useAppFriendGameInfos; i++)
            {
                // A fresh instance per entry keeps entries separate, and its full Load also
                // consumes that entry's optional area.
                UseAppFriendGameInfo value = new UseAppFriendGameInfo();
                if (value.Load(stream, bRequareByteOrder) == false) { return false; }
                useAppFriendGameInfos.Add(value);
            }

            byte optlen = 0;
            if (StreamHelper.Load(stream, out optlen, bRequareByteOrder) == false) { return false; }
            // Optional entries after the list are skipped by header type and discarded.
            for (uint i = 0; i < optlen; i++) {
                ushort opt_info_tmp = 0;
                if (StreamHelper.Load(stream, out opt_info_tmp, bRequareByteOrder) == false) { return false; }
                ushort opt_type = (ushort)(opt_info_tmp & 7);
                if (opt_type == 0) { StreamHelper.Skip(stream, 1); } else if (opt_type == 1) { StreamHelper.Skip(stream, 2); } else if (opt_type == 2) { StreamHelper.Skip(stream, 4); } else if (opt_type == 3) { StreamHelper.Skip(stream, 8); } else if (opt_type == 4) { int optv_len = 0; if (StreamHelper.Load(stream, out optv_len, bRequareByteOrder) == false) { return false; }; if (optv_len < 0) { return false; } StreamHelper.Skip(stream, optv_len); }
            }
            return true;

        }

        /// <summary>
        /// Entries are still read with the full Load, matching SaveWithoutOptional, which writes
        /// them with Save.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            int cnt_useAppFriendGameInfos = 0;
            if (StreamHelper.Load(stream, out cnt_useAppFriendGameInfos, bRequareByteOrder) == false) { return false; }
            for (int i = 0; i < cnt_useAppFriendGameInfos; i++)
            {
                UseAppFriendGameInfo value = new UseAppFriendGameInfo();
                if (value.Load(stream, bRequareByteOrder) == false) { return false; }
                useAppFriendGameInfos.Add(value);
            }

            return true;

        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if(!SaveJSON(root))return"{}"; 
            return root.ToString();
        }
        
        /// <summary>
        /// Entries become unnamed objects in a JSON array named useAppFriendGameInfos, and an empty
        /// list yields an empty array; the array joins the root only after every entry succeeds.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
            JsonArrayCollection Json_useAppFriendGameInfos = new JsonArrayCollection("useAppFriendGameInfos");
			foreach (UseAppFriendGameInfo v in useAppFriendGameInfos) 
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if(v.SaveJSON(Json_tmp)==false){return false;}
				Json_useAppFriendGameInfos.Add(Json_tmp);
			}
			Json_root.Add(Json_useAppFriendGameInfos);
			return true;
		}
		
        /// <summary>
        /// Shared by all instances through GetMessageId and GetMessageName, like the ids of the
        /// other messages.
        /// </summary>
        public static uint msgid_ = 1505200917;
        public static string msgname_ = "CALVOBEX::CasinoStar::UseAppFriendGameInfoList";
    }

}
