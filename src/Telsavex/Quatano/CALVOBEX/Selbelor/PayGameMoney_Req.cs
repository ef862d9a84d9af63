/*
 * Defines a request holding a sequence key and a variable-length list of PayEntry records, with
 * binary and JSON conversion. Save writes seqKey, then an int count followed by each entry, then a
 * zero optional-item count. Load rebuilds the list from the same layout and skips any trailing
 * optional items. GetLength must agree with Save, counting four bytes for the list count and
 * asking each entry for its own size.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
public class PayGameMoney_Req : IDarMsg
{
	public              UInt32                seqKey;      
	public              List<PayEntry>        payEntries;  

	/// <summary>
	/// The list is created once here and kept for the object's life; Clear empties it but never
	/// replaces it.
	/// </summary>
	public PayGameMoney_Req()
	{
        payEntries = new List<PayEntry>();
        Init();
	}

	public UInt32 GetMessageId() { return PayGameMoney_Req.msgid_; }
	public string GetMessageName() { return PayGameMoney_Req.msgname_; }
	
	public void Init()
	{
		this.seqKey                        = 0;
	}

	public void Clear()
	{
		this.seqKey                        = 0;
		this.payEntries.Clear();
	}

    public IDarMsg NewInstance()
    {
        return new PayGameMoney_Req();
    }

    public int  GetLength ()
    {
        // Example: an empty list gives 4 + 4 + 1 = 9 bytes; with two entries each reporting 12, it
        // gives 9 + 24 = 33.
        int size = 0;
        size += sizeof(UInt32);
		size += sizeof(UInt32);
		for(int i = 0,max = this.payEntries.Count;i < max;++i)
		{
			size += this.payEntries[i].GetLength();
		}
		size++; // Optional Item Count

		return size;
    }

    public bool Save(BinaryWriter stream)
    {
		StreamHelper.Save(stream, this.seqKey);
		{
			// The count is written as an int, which takes the same four bytes GetLength reserves
			// for it; a failing entry aborts with the count and the earlier entries already in the
			// stream.
			int max = this.payEntries.Count;
			StreamHelper.Save(stream, max);
			for(int i = 0; i < max; ++i)
			{
				if(false == this.payEntries[i].Save(stream))
				{
					return false;
				}
			}
		}
        byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);

		return true;
    }

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.seqKey);
		{
			int max = this.payEntries.Count;
			StreamHelper.Save(stream, max);
			for(int i = 0; i < max; ++i)
			{
				if(false == this.payEntries[i].Save(stream))
				{
					return false;
				}
			}
		}

		return true;
	}

    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
		if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
		{
			return false;
		}
		{
			// Entries are appended to payEntries without clearing it first, so call Clear before
			// reusing an instance or old entries remain ahead of the new ones; a zero or negative
			// count reads no entries.
			int max;
			if(false == StreamHelper.Load(stream, out max, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0;i < max;++i)
			{
				PayEntry item = new PayEntry();
				if(false == item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.payEntries.Add(item);
			}
		}
        byte optionalCount = 0;
		if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}

        // Optional items are skipped by the low three bits of each attribute: types 0 to 3 skip 1,
        // 2, 4 or 8 bytes, and type 4 skips a run whose length is given by an int.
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

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
		{
			return false;
		}
		{
			int max;
			if(false == StreamHelper.Load(stream, out max, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0;i < max;++i)
			{
				PayEntry item = new PayEntry();
				if(false == item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				this.payEntries.Add(item);
			}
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
		{
            // Entries become JSON objects inside an array named payEntries; one failing entry
            // makes SaveJSON return false and ToString fall back to "{}".
            JsonArrayCollection sub_payEntries = new JsonArrayCollection ("payEntries");
			int max = this.payEntries.Count;
			for (int i = 0; i < max; ++i) 
			{
				JsonObjectCollection payEntries_array = new JsonObjectCollection();
				if(false == this.payEntries[i].SaveJSON(payEntries_array))
				{
					return false;
				}
				sub_payEntries.Add(payEntries_array);
			}
			Json_root.Add(sub_payEntries);
		}

		return true;
	}

    static public UInt32 msgid_ = 806043967;
    static public string msgname_ = "CALVOBEX::Selbelor::PayGameMoney_Req";
}
}
