using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar 
{
/// <summary>
/// This message carries a list of FBFriend entries. The wire format is an int count, each entry in
/// order, then the optional-field section.
/// </summary>
public class FBFriends : IDarMsg
{
    public static uint msgid_ = 119645017;
    public static string msgname_ = "CALVOBEX::CasinoStar::FBFriends";
    public List<FBFriend> fbFriends = new List<FBFriend>();
    public FBFriends()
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
    }

    public void Clear()
    {
        fbFriends.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new FBFriends();
    }

    /// <summary>
    /// The length is the 4-byte count, each friend's own length, and 1 byte for the empty optional
    /// count. With no friends it is 5.
    /// </summary>
    public int GetLength()
    {
        int totalByte = 0;

        totalByte += 4;
        for(int i=0; i<fbFriends.Count; i++)
        {
            totalByte += fbFriends[i].GetLength();
        }

        totalByte += 1;

        return totalByte;
    }
    
    public bool Save(System.IO.BinaryWriter stream)
    {
        int localVar00000000 = fbFriends.Count; 
        StreamHelper.Save(stream, localVar00000000);
        for (int i = 0; i < localVar00000000; i++)
		{
            // Writing stops at the first friend that fails. The bytes already written stay in the
            // stream.
            if (false == fbFriends[i].Save(stream))
            {
                return false;
            }
		}
        // A zero count still takes one byte, so Load on the other side finds an empty optional
        // section. This byte is the +1 in GetLength.
        byte opcode_size = 0;
        StreamHelper.Save(stream, opcode_size);

        return true;
    }

    /// <summary>
    /// This writes the mandatory fields only, with no optional count byte. Read the result with
    /// LoadWithoutOptional, not Load, or the next bytes will be taken as the count.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        int localVar00000000 = fbFriends.Count; 
        StreamHelper.Save(stream, localVar00000000);
        for (int i = 0; i < localVar00000000; i++)
		{
            if (false == fbFriends[i].Save(stream))
            {
                return false;
            }
		}
        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        int localVar00000000 = 0;
        // A count of zero or below adds no entries.
        if(false == StreamHelper.Load(stream, out localVar00000000, bRequareByteOrder))
        {
            return false;
        }
        // Loaded entries are appended to the current list. A reused instance needs Clear first to
        // hold only what was read.
        for(int i=0; i<localVar00000000; i++)
        {
            FBFriend localv0 = new FBFriend();
            if(false == localv0.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            this.fbFriends.Add(localv0);
        }
        byte opcode_size = 0;
        if (false == StreamHelper.Load(stream, out opcode_size, bRequareByteOrder))
        {
            return false;
        }
        // The count is a single byte, so a message carries at most 255 optional fields.
        for (uint i = 0; i < opcode_size; i++)
        {
            ushort opcode = 0;
            if (false == StreamHelper.Load(stream, out opcode, bRequareByteOrder))
            {
                return false;
            }
            // Only the low 3 bits are used here, because this message defines no optional keys of
            // its own. Every optional field is skipped by its wire type.
            ushort key_type = ((ushort)(opcode & ((1 << 3) - 1)));
            // Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes. Type 4 has an int length
            // prefix. Types 5 to 7 skip no bytes.
            if (key_type == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (key_type == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (key_type == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (key_type == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (key_type == 4)
            {
                // The skip length comes from the stream itself. The next opcode is read right
                // after the skipped bytes.
                int skip_size = 0;
                if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                {
                    return false;
                }
                StreamHelper.Skip(stream, skip_size);
            } // end if type
            
        }
        return true;
    }

    /// <summary>
    /// This counterpart of SaveWithoutOptional reads no optional count byte after the list.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        int localVar00000000 = 0;
        if(false == StreamHelper.Load(stream, out localVar00000000, bRequareByteOrder))
        {
            return false;
        }
        for(int i=0; i<localVar00000000; i++)
        {
            FBFriend localv0 = new FBFriend();
            if(false == localv0.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            this.fbFriends.Add(localv0);
        }
        return true;
    }

    /// <summary>
    /// This returns "{}" when any nested SaveJSON fails, so partial output is never returned.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (false == SaveJSON(Json_root))
        {
            return "{}";
        }
        return Json_root.ToString();
    }

    /// <summary>
    /// The JSON holds a "fbFriends" array with one object per friend, in list order.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        

        // array
        {
            JsonArrayCollection localc0000 = new JsonArrayCollection("fbFriends");
            for(int i=0; i<fbFriends.Count; i++)
            {
                JsonObjectCollection localc = new JsonObjectCollection();
                if (false == fbFriends[i].SaveJSON(localc))
                {
                    return false;
                }
                localc0000.Add(localc);
            }
            Json_root.Add(localc0000);
        }

        return true;

    }

    
}

/// <summary>
/// This message carries one GameUser, followed by an optional section. This version always writes
/// that section empty.
/// </summary>
public class FindUserByUserIdResult : IDarMsg
{
    public static uint msgid_ = 2193510806;
    public static string msgname_ = "CALVOBEX::CasinoStar::FindUserByUserIdResult";
    public Telsavex.Quatano.Odin.UserManager.GameUser gameUser = new Telsavex.Quatano.Odin.UserManager.GameUser();
    public FindUserByUserIdResult()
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
    }

    public void Clear()
    {
        gameUser.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new FindUserByUserIdResult();
    }

    /// <summary>
    /// The length is the GameUser's own length plus 1 byte for the optional count.
    /// </summary>
    public int GetLength()
    {
        int totalByte = 0;

        totalByte += gameUser.GetLength();
        totalByte += 1;

        return totalByte;
    }
    
    public bool Save(System.IO.BinaryWriter stream)
    {
        if (false == gameUser.Save(stream))
        {
            return false;
        }
        byte opcode_size = 0;
        StreamHelper.Save(stream, opcode_size);

        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        if (false == gameUser.Save(stream))
        {
            return false;
        }
        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        // gameUser is loaded in place, so it must be read before the optional section that follows
        // it.
        if(false == gameUser.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        byte opcode_size = 0;
        if (false == StreamHelper.Load(stream, out opcode_size, bRequareByteOrder))
        {
            return false;
        }
        for (uint i = 0; i < opcode_size; i++)
        {
            ushort opcode = 0;
            if (false == StreamHelper.Load(stream, out opcode, bRequareByteOrder))
            {
                return false;
            }
            ushort key_type = ((ushort)(opcode & ((1 << 3) - 1)));
            if (key_type == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (key_type == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (key_type == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (key_type == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (key_type == 4)
            {
                int skip_size = 0;
                if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                {
                    return false;
                }
                StreamHelper.Skip(stream, skip_size);
            } // end if type
            
        }
        return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == gameUser.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (false == SaveJSON(Json_root))
        {
            return "{}";
        }
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        

        

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("gameUser");
            if (false == gameUser.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        return true;

    }

    
}

/// <summary>
/// This is the request to get a product for free. The field order on the wire is seqKey, userKey,
/// productId, then the optional section.
/// </summary>
public class Free_PurchaseItem_Req : IDarMsg
{
    public static uint msgid_ = 2865804279;
    public static string msgname_ = "CALVOBEX::CasinoStar::Free_PurchaseItem_Req";
    public uint	seqKey;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
    public string	productId;
    public Free_PurchaseItem_Req()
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
    /// Strings start empty rather than null, so GetLength and Save can count and write them right
    /// after construction.
    /// </summary>
    public void Init()
    {
        this.seqKey = 0;
        this.productId = string.Empty;
    }

    public void Clear()
    {
        this.seqKey = 0;
        this.userKey.Clear();
        this.productId = string.Empty;
    }

    public IDarMsg NewInstance()
    {
        return new Free_PurchaseItem_Req();
    }

    /// <summary>
    /// For example, productId "ab" with a 1-byte-per-char encoder gives 4 + userKey + 4 + 2 + 1.
    /// Each string costs a 4-byte prefix plus its encoded bytes.
    /// </summary>
    public int GetLength()
    {
        int totalByte = 0;

        totalByte += 4;
        totalByte += userKey.GetLength();
        totalByte += 4;
        // The count comes from the same encoder StreamHelper uses, so the length stays equal to
        // the bytes written.
        totalByte += StreamHelper.defaultEncoder_.GetByteCount(this.productId);
        totalByte += 1;

        return totalByte;
    }
    
    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        if (false == this.userKey.Save(stream))
        {
            return false;
        }
        StreamHelper.Save(stream, this.productId);
        byte opcode_size = 0;
        StreamHelper.Save(stream, opcode_size);

        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        if (false == this.userKey.Save(stream))
        {
            return false;
        }
        StreamHelper.Save(stream, this.productId);
        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == this.userKey.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.productId, bRequareByteOrder))
        {
            return false;
        }
        byte opcode_size = 0;
        if (false == StreamHelper.Load(stream, out opcode_size, bRequareByteOrder))
        {
            return false;
        }
        for (uint i = 0; i < opcode_size; i++)
        {
            ushort opcode = 0;
            if (false == StreamHelper.Load(stream, out opcode, bRequareByteOrder))
            {
                return false;
            }
            ushort key_type = ((ushort)(opcode & ((1 << 3) - 1)));
            if (key_type == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (key_type == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (key_type == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (key_type == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (key_type == 4)
            {
                int skip_size = 0;
                if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                {
                    return false;
                }
                StreamHelper.Skip(stream, skip_size);
            } // end if type
            
        }
        return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == this.userKey.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.productId, bRequareByteOrder))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (false == SaveJSON(Json_root))
        {
            return "{}";
        }
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("userKey");
            if (false == userKey.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        Json_root.Add(new JsonStringValue("productId", this.productId));

        return true;

    }

    
}

/// <summary>
/// This is the reply to Free_PurchaseItem_Req. It repeats seqKey, userKey and productId, and adds
/// errorcode and itemCount.
/// </summary>
public class Free_PurchaseItem_Res : IDarMsg
{
    public static uint msgid_ = 4218116840;
    public static string msgname_ = "CALVOBEX::CasinoStar::Free_PurchaseItem_Res";
    public uint	seqKey;
    public uint	errorcode;
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
    public string	productId;
    public long	itemCount;
    public Free_PurchaseItem_Res()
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
        this.seqKey = 0;
        this.errorcode = 0;
        this.productId = string.Empty;
        this.itemCount = 0;
    }

    public void Clear()
    {
        this.seqKey = 0;
        this.errorcode = 0;
        this.userKey.Clear();
        this.productId = string.Empty;
        this.itemCount = 0;
    }

    public IDarMsg NewInstance()
    {
        return new Free_PurchaseItem_Res();
    }

    /// <summary>
    /// The fixed parts are seqKey 4, errorcode 4, the string prefix 4, itemCount 8 and the optional
    /// count 1. With an empty productId that is 21 bytes plus userKey.
    /// </summary>
    public int GetLength()
    {
        int totalByte = 0;

        totalByte += 4;
        totalByte += 4;
        totalByte += userKey.GetLength();
        totalByte += 4;
        totalByte += StreamHelper.defaultEncoder_.GetByteCount(this.productId);
        totalByte += 8;
        totalByte += 1;

        return totalByte;
    }
    
    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.errorcode);
        if (false == this.userKey.Save(stream))
        {
            return false;
        }
        StreamHelper.Save(stream, this.productId);
        StreamHelper.Save(stream, this.itemCount);
        byte opcode_size = 0;
        StreamHelper.Save(stream, opcode_size);

        return true;
    }

    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.errorcode);
        if (false == this.userKey.Save(stream))
        {
            return false;
        }
        StreamHelper.Save(stream, this.productId);
        StreamHelper.Save(stream, this.itemCount);
        return true;
    }

    /// <summary>
    /// The fields must be read in the same order Save writes them. Any reorder changes every later
    /// offset.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
        {
            return false;
        }
        if(false == this.userKey.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.productId, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.itemCount, bRequareByteOrder))
        {
            return false;
        }
        byte opcode_size = 0;
        if (false == StreamHelper.Load(stream, out opcode_size, bRequareByteOrder))
        {
            return false;
        }
        for (uint i = 0; i < opcode_size; i++)
        {
            ushort opcode = 0;
            if (false == StreamHelper.Load(stream, out opcode, bRequareByteOrder))
            {
                return false;
            }
            ushort key_type = ((ushort)(opcode & ((1 << 3) - 1)));
            if (key_type == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (key_type == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (key_type == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (key_type == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (key_type == 4)
            {
                int skip_size = 0;
                if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                {
                    return false;
                }
                StreamHelper.Skip(stream, skip_size);
            } // end if type
            
        }
        return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
        {
            return false;
        }
        if(false == this.userKey.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.productId, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.itemCount, bRequareByteOrder))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (false == SaveJSON(Json_root))
        {
            return "{}";
        }
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));

        Json_root.Add(new JsonNumericValue("errorcode", this.errorcode));

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("userKey");
            if (false == userKey.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        Json_root.Add(new JsonStringValue("productId", this.productId));

        // The long is written as a JSON string, which keeps all 64 bits for readers that parse
        // JSON numbers as doubles.
        Json_root.Add(new JsonStringValue("itemCount", this.itemCount.ToString()));

        return true;

    }

    
}

/// <summary>
/// This message is the end-of-game report. channelCode and gameCALVOBEXReport travel as optional fields,
/// keys 809 and 1406, after the mandatory fields.
/// </summary>
public class GameEndReport_Req : IDarMsg
{
    public static uint msgid_ = 3845709823;
    public static string msgname_ = "CALVOBEX::CasinoStar::GameEndReport_Req";
    public uint	seqKey;
    public long	tuid;
    public string	gameId;
    public string	subGameId;
    public Telsavex.Quatano.Odin.HostManager.GameEndReport gameReport = new Telsavex.Quatano.Odin.HostManager.GameEndReport();
    public Telsavex.Quatano.Odin.UserManager.GameUserEndReport gameUserReport = new Telsavex.Quatano.Odin.UserManager.GameUserEndReport();
    public int	channelCode;
    public GameEndUserReportList gameCALVOBEXReport = new GameEndUserReportList();
    public GameEndReport_Req()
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
    /// Nested report objects are set by their field initializers, so Init resets only the scalar
    /// and string fields. Clear resets the nested ones too.
    /// </summary>
    public void Init()
    {
        this.seqKey = 0;
        this.tuid = 0;
        this.gameId = string.Empty;
        this.subGameId = string.Empty;
        this.channelCode = 0;
    }

    public void Clear()
    {
        this.seqKey = 0;
        this.tuid = 0;
        this.gameId = string.Empty;
        this.subGameId = string.Empty;
        this.gameReport.Clear();
        this.gameUserReport.Clear();
        this.channelCode = 0;
        this.gameCALVOBEXReport.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new GameEndReport_Req();
    }

    /// <summary>
    /// The length assumes Save always writes both optional fields.
    /// </summary>
    public int GetLength()
    {
        int totalByte = 0;

        totalByte += 4;
        totalByte += 8;
        totalByte += 4;
        totalByte += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
        totalByte += 4;
        totalByte += StreamHelper.defaultEncoder_.GetByteCount(this.subGameId);
        totalByte += gameReport.GetLength();
        totalByte += gameUserReport.GetLength();
        // These are the optional-section sizes. There is 1 count byte, then 2 opcode bytes and the
        // 4-byte channelCode, then 2 opcode bytes, the 4-byte length prefix, and the gameCALVOBEXReport
        // body.
        totalByte += 1;
        totalByte += 2;
        totalByte += 4;
        totalByte += 2;
        totalByte += 4;
        totalByte += gameCALVOBEXReport.GetLength();

        return totalByte;
    }
    
    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.tuid);
        StreamHelper.Save(stream, this.gameId);
        StreamHelper.Save(stream, this.subGameId);
        if (false == this.gameReport.Save(stream))
        {
            return false;
        }
        if (false == this.gameUserReport.Save(stream))
        {
            return false;
        }
        // The count must match the number of opcode/value pairs written below. Load reads exactly
        // this many pairs after the mandatory fields.
        byte opcode_size = 2;
        StreamHelper.Save(stream, opcode_size);

        // Opcode 6474 is key 809 with type 2 (809 * 8 + 2). Type 2 is a 4-byte value, which
        // matches the int channelCode written next. Load looks for key 809 to read it back.
        ushort opcode_0 = 6474;
        StreamHelper.Save(stream, opcode_0);
        StreamHelper.Save(stream, this.channelCode);
        // Opcode 11252 is key 1406 with type 4 (1406 * 8 + 4). Type 4 means a length-prefixed
        // block, so a reader that does not know key 1406 can skip it using the length.
        ushort opcode_1 = 11252;
        StreamHelper.Save(stream, opcode_1);
        // The length prefix must equal the bytes gameCALVOBEXReport.Save writes. Readers that skip this
        // field jump exactly this many bytes, so a mismatch shifts every later read.
        uint localVar00000000 = ((uint)(gameCALVOBEXReport.GetLength()));
        StreamHelper.Save(stream, localVar00000000);
        if (false == gameCALVOBEXReport.Save(stream))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// This leaves out channelCode and gameCALVOBEXReport entirely. A LoadWithoutOptional reader keeps
    /// their Init or earlier values.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.seqKey);
        StreamHelper.Save(stream, this.tuid);
        StreamHelper.Save(stream, this.gameId);
        StreamHelper.Save(stream, this.subGameId);
        if (false == this.gameReport.Save(stream))
        {
            return false;
        }
        if (false == this.gameUserReport.Save(stream))
        {
            return false;
        }
        return true;
    }

    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.tuid, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.gameId, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder))
        {
            return false;
        }
        if(false == gameReport.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == gameUserReport.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        byte opcode_size = 0;
        if (false == StreamHelper.Load(stream, out opcode_size, bRequareByteOrder))
        {
            return false;
        }
        for (uint i = 0; i < opcode_size; i++)
        {
            ushort opcode = 0;
            if (false == StreamHelper.Load(stream, out opcode, bRequareByteOrder))
            {
                return false;
            }
            // Each opcode packs the field's key code in the upper 13 bits and its wire type in the
            // low 3 bits. For example, 6474 gives key 809 (6474 >> 3) and type 2 (6474 & 7).
            ushort key_code = ((ushort)(opcode >> 3));
	    ushort key_type = ((ushort)(opcode & ((1 << 3) - 1)));
	    switch (key_code)
            {
                // Key 809 is read as a 4-byte int, matching type 2 in the opcode that Save writes.
                case 809:
                {
                    if (false == StreamHelper.Load(stream, out this.channelCode, bRequareByteOrder))
                    {
                        return false;
                    }
                }
                break;
                // The length prefix is read only to move past it. gameCALVOBEXReport.Load then consumes
                // the body itself, so the prefix value is not checked here.
                case 1406:
                {
                    uint skip_size = 0;
                    if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                    {
                        return false;
                    }
                    if (false == this.gameCALVOBEXReport.Load(stream, bRequareByteOrder))
                    {
                        return false;
                    }
                }
                break;
                // Unknown keys are skipped by wire type so that fields added by newer senders do
                // not break parsing.
                default:
                {
                    if (key_type == 0)
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (key_type == 1)
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (key_type == 2)
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (key_type == 3)
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (key_type == 4)
                    {
                        int skip_size = 0;
                        if (false == StreamHelper.Load(stream, out skip_size, bRequareByteOrder))
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, skip_size);
                    } // end if type
                }
                break;
            } // end switch name

            
        }
        return true;
    }

    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.tuid, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.gameId, bRequareByteOrder))
        {
            return false;
        }
        if(false == StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder))
        {
            return false;
        }
        if(false == gameReport.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        if(false == gameUserReport.Load(stream, bRequareByteOrder))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (false == SaveJSON(Json_root))
        {
            return "{}";
        }
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));

        // tuid is a long, so it is written as text to keep all 64 bits in JSON.
        Json_root.Add(new JsonStringValue("tuid", this.tuid.ToString()));

        Json_root.Add(new JsonStringValue("gameId", this.gameId));

        Json_root.Add(new JsonStringValue("subGameId", this.subGameId));

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("gameReport");
            if (false == gameReport.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("gameUserReport");
            if (false == gameUserReport.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        Json_root.Add(new JsonNumericValue("channelCode", this.channelCode));

        // class
        {
            JsonObjectCollection localc0000 = new JsonObjectCollection("gameCALVOBEXReport");
            if (false == gameCALVOBEXReport.SaveJSON(localc0000))
            {
                return false;
            }
            Json_root.Add(localc0000);
        }

        return true;

    }

    
}
} // end namspace
