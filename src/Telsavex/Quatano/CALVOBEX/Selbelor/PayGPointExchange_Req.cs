/*
 * Builds a request carrying a sequence key, two nested records, a 64-bit charge amount and two
 * strings, and converts it to and from a binary stream and JSON. Save and Load walk the fields in
 * the same fixed order. Save closes with a zero optional-item count, and Load skips whatever
 * optional items follow that count. GetLength mirrors Save byte for byte, including a four-byte
 * prefix for each string. The WithoutOptional variants drop the trailing count and must be used as
 * a pair.
 */
using System;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
public class PayGPointExchange_Req : IDarMsg
{
	public              UInt32         seqKey;        
	public              UserKey        userKey;       
	public              GameIdInfo     gameIdInfo;    
	public              Int64          chargeMoney;   
	public              string         payCode;       
	public              string         payDesc;       

	/// <summary>
	/// Only userKey and gameIdInfo need allocating; Init then supplies the scalar and string
	/// defaults, leaving both strings non-null so that GetByteCount in GetLength can encode them.
	/// </summary>
	public PayGPointExchange_Req()
	{
        userKey = new UserKey();
        gameIdInfo = new GameIdInfo();
        Init();
	}

	public UInt32 GetMessageId() { return PayGPointExchange_Req.msgid_; }
	public string GetMessageName() { return PayGPointExchange_Req.msgname_; }
	
	public void Init()
	{
		this.seqKey                        = 0;
		this.chargeMoney                   = 0;
		this.payCode                       = string.Empty;
		this.payDesc                       = string.Empty;
	}

	public void Clear()
	{
		this.seqKey                        = 0;
        this.userKey.Clear();
        this.gameIdInfo.Clear();
		this.chargeMoney                   = 0;
		this.payCode                       = string.Empty;
		this.payDesc                       = string.Empty;
	}

    public IDarMsg NewInstance()
    {
        return new PayGPointExchange_Req();
    }

    /// <summary>
    /// Each string counts a four-byte length prefix plus its bytes under
    /// StreamHelper.defaultEncoder_; e.g. payCode at 5 encoded bytes and payDesc at 10 give 4 + 8 +
    /// 9 + 14 + 1 = 36 bytes plus the nested lengths.
    /// </summary>
    public int  GetLength ()
    {
        int size = 0;
        size += sizeof(UInt32);
		size += this.userKey.GetLength();
		size += this.gameIdInfo.GetLength();
		size += sizeof(Int64);
		size += sizeof(UInt32) + StreamHelper.defaultEncoder_.GetByteCount(this.payCode);
		size += sizeof(UInt32) + StreamHelper.defaultEncoder_.GetByteCount(this.payDesc);
		size++; // Optional Item Count

		return size;
    }

    public bool Save(BinaryWriter stream)
    {
		StreamHelper.Save(stream, this.seqKey);
		if(false == this.userKey.Save(stream))
		{
			return false;
		}
		if(false == this.gameIdInfo.Save(stream))
		{
			return false;
		}
		// chargeMoney goes on the wire as a signed eight-byte value, matching sizeof(Int64) in
		// GetLength.
		StreamHelper.Save(stream, this.chargeMoney);
		StreamHelper.Save(stream, this.payCode);
		StreamHelper.Save(stream, this.payDesc);
        byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);

		return true;
    }

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.seqKey);
		if(false == this.userKey.Save(stream))
		{
			return false;
		}
		if(false == this.gameIdInfo.Save(stream))
		{
			return false;
		}
		StreamHelper.Save(stream, this.chargeMoney);
		StreamHelper.Save(stream, this.payCode);
		StreamHelper.Save(stream, this.payDesc);

		return true;
	}

    /// <summary>
    /// Fills this instance in Save's field order and stops at the first failed read, with earlier
    /// fields already replaced; bRequareByteOrder is passed unchanged to every read.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
		if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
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
		if(false == StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder))
		{
			return false;
		}
		if(false == StreamHelper.Load(stream, out this.payCode, bRequareByteOrder))
		{
			return false;
		}
		if(false == StreamHelper.Load(stream, out this.payDesc, bRequareByteOrder))
		{
			return false;
		}
        byte optionalCount = 0;
		if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}

        // Optional items are consumed and thrown away: the low three bits of each UInt16 attribute
        // pick 1, 2, 4 or 8 bytes for types 0 to 3, and type 4 reads an int length, then skips
        // that many bytes.
        for(uint i = 0;i < optionalCount;++i)
        {
            UInt16 attr;
            if(false == StreamHelper.Load(stream, out attr, bRequareByteOrder))
			{
				return false;
			}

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

	/// <summary>
	/// Reads exactly what SaveWithoutOptional writes; on a stream from Save it would leave the
	/// optional count byte and any items unread.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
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
		if(false == StreamHelper.Load(stream, out this.chargeMoney, bRequareByteOrder))
		{
			return false;
		}
		if(false == StreamHelper.Load(stream, out this.payCode, bRequareByteOrder))
		{
			return false;
		}
		if(false == StreamHelper.Load(stream, out this.payDesc, bRequareByteOrder))
		{
			return false;
		}

        return true;
	}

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
		// chargeMoney is emitted as a JSON string through ToString rather than as a number, so
		// readers of this output receive quoted text.
		Json_root.Add(new JsonStringValue("chargeMoney", this.chargeMoney.ToString()));
		Json_root.Add(new JsonStringValue("payCode", this.payCode));
		Json_root.Add(new JsonStringValue("payDesc", this.payDesc));

		return true;
	}

    /// <summary>
    /// Returned by GetMessageId and GetMessageName for every instance of this class.
    /// </summary>
    static public UInt32 msgid_ = 3861850646;
    static public string msgname_ = "CALVOBEX::Selbelor::PayGPointExchange_Req";
}
}
