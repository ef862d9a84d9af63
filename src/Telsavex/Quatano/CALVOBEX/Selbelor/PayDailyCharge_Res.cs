/*
 * Moves a response with a sequence key, an error code and three nested records between object
 * form, a binary stream and JSON text. Save writes seqKey, errorcode, userKey, gameIdInfo and
 * dailyChargeInfo in that order and ends with an optional-item count of zero. Load reads the same
 * order, then skips any optional items that follow. GetLength predicts the byte size Save
 * produces, so all three must change together when a field is added. The WithoutOptional pair
 * leaves out the trailing count, so a stream written by one must be read by the other.
 */
using System;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
public class PayDailyCharge_Res : IDarMsg
{
	public              UInt32          seqKey;           
	public              UInt32          errorcode;        
	public              UserKey         userKey;          
	public              GameIdInfo      gameIdInfo;       
	public              DailyChargeInfo dailyChargeInfo;  

	/// <summary>
	/// The nested records are created before Init because Init resets only the two integers, while
	/// Clear, GetLength and Save call into the nested objects directly.
	/// </summary>
	public PayDailyCharge_Res()
	{
        userKey = new UserKey();
        gameIdInfo = new GameIdInfo();
        dailyChargeInfo = new DailyChargeInfo();
        Init();
	}

	public UInt32 GetMessageId() { return PayDailyCharge_Res.msgid_; }
	public string GetMessageName() { return PayDailyCharge_Res.msgname_; }
	
	public void Init()
	{
		this.seqKey                        = 0;
		this.errorcode                     = 0;
	}

	public void Clear()
	{
		this.seqKey                        = 0;
		this.errorcode                     = 0;
        this.userKey.Clear();
        this.gameIdInfo.Clear();
        this.dailyChargeInfo.Clear();
	}

    public IDarMsg NewInstance()
    {
        return new PayDailyCharge_Res();
    }

    /// <summary>
    /// Example: seqKey 4 + errorcode 4 + count byte 1 gives 9 bytes, plus whatever the three nested
    /// GetLength calls report; the total must match exactly what Save writes.
    /// </summary>
    public int  GetLength ()
    {
        int size = 0;
        size += sizeof(UInt32);
		size += sizeof(UInt32);
		size += this.userKey.GetLength();
		size += this.gameIdInfo.GetLength();
		size += this.dailyChargeInfo.GetLength();
		size++; // Optional Item Count

		return size;
    }

    public bool Save(BinaryWriter stream)
    {
		StreamHelper.Save(stream, this.seqKey);
		StreamHelper.Save(stream, this.errorcode);
		// A failed nested Save returns false at once, but the bytes already written for earlier
		// fields stay in the stream, so the caller should discard that buffer.
		if(false == this.userKey.Save(stream))
		{
			return false;
		}
		if(false == this.gameIdInfo.Save(stream))
		{
			return false;
		}
		if(false == this.dailyChargeInfo.Save(stream))
		{
			return false;
		}
        byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);

		return true;
    }

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.seqKey);
		StreamHelper.Save(stream, this.errorcode);
		if(false == this.userKey.Save(stream))
		{
			return false;
		}
		if(false == this.gameIdInfo.Save(stream))
		{
			return false;
		}
		if(false == this.dailyChargeInfo.Save(stream))
		{
			return false;
		}

		return true;
	}

    /// <summary>
    /// Fills this instance in Save's field order and returns false on the first failed read, with
    /// earlier fields already overwritten; bRequareByteOrder is forwarded unchanged to every
    /// primitive and nested load.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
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
		if(false == this.gameIdInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if(false == this.dailyChargeInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
        byte optionalCount = 0;
		if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}

        // Optional items are consumed but not stored, so the loaded object holds none of their
        // values.
        for(uint i = 0;i < optionalCount;++i)
        {
            UInt16 attr;
            if(false == StreamHelper.Load(stream, out attr, bRequareByteOrder))
			{
				return false;
			}

            // Example: attr 0x0012 gives 0x12 & 0x7 = 2, so four bytes are skipped; the higher
            // bits of attr are not examined here.
            UInt16 type = (UInt16)(attr & 0x7);
			if(0 == type)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if(1 == type)
			{
				StreamHelper.Skip(stream, sizeof(UInt16));
			}
			else if(2 == type)
			{
				StreamHelper.Skip(stream, sizeof(UInt32));
			}
			else if(3 == type)
			{
				StreamHelper.Skip(stream, sizeof(UInt64));
			}
			else if(4 == type)
			{
				// Type 4 items carry an int length before their payload, e.g. vlb 6 consumes 4 + 6
				// bytes after the attribute.
				int vlb;
				if(false == StreamHelper.Load(stream, out vlb, bRequareByteOrder))
				{
					return false;
				}
                StreamHelper.Skip(stream, vlb);
			}
        }

        return true;
    }

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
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
		if(false == this.gameIdInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if(false == this.dailyChargeInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

        return true;
	}

    /// <summary>
    /// Returns "{}" when any nested SaveJSON fails, and the partly filled collection is discarded.
    /// </summary>
    public override string ToString() 
    {
        JsonObjectCollection rootJson = new JsonObjectCollection();
        if(false == SaveJSON(rootJson))
        {
            return "{}";
        }

        return rootJson.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
	{
        
		Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", this.errorcode));
		JsonObjectCollection sub_userKey = new JsonObjectCollection("userKey");
		if(false == this.userKey.SaveJSON(sub_userKey))
		{
			return false;
		}
		Json_root.Add(sub_userKey);
		JsonObjectCollection sub_gameIdInfo = new JsonObjectCollection("gameIdInfo");
		if(false == this.gameIdInfo.SaveJSON(sub_gameIdInfo))
		{
			return false;
		}
		Json_root.Add(sub_gameIdInfo);
		JsonObjectCollection sub_dailyChargeInfo = new JsonObjectCollection("dailyChargeInfo");
		if(false == this.dailyChargeInfo.SaveJSON(sub_dailyChargeInfo))
		{
			return false;
		}
		Json_root.Add(sub_dailyChargeInfo);

		return true;
	}

    /// <summary>
    /// Returned by GetMessageId and GetMessageName; as public non-readonly statics, reassigning
    /// them changes the result for every instance at once.
    /// </summary>
    static public UInt32 msgid_ = 1356543151;
    static public string msgname_ = "CALVOBEX::Selbelor::PayDailyCharge_Res";
}
}
