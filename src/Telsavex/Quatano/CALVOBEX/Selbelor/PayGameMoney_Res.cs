/*
 * Defines the response counterpart, carrying a sequence key, an error code and a list of PayEntry
 * records, with binary and JSON conversion. The wire layout is seqKey, errorcode, an int entry
 * count, the entries, then a one-byte optional-item count. Save always sets that count to zero,
 * and Load uses it to skip extra items. GetLength, Save and Load share the layout and must be
 * edited together; the WithoutOptional methods use it without the final count.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
public class PayGameMoney_Res : IDarMsg
{
	public              UInt32                seqKey;      
	public              UInt32                errorcode;   
	public              List<PayEntry>        payEntries;  

	public PayGameMoney_Res()
	{
        payEntries = new List<PayEntry>();
        Init();
	}

	public UInt32 GetMessageId() { return PayGameMoney_Res.msgid_; }
	public string GetMessageName() { return PayGameMoney_Res.msgname_; }
	
	/// <summary>
	/// Init resets only the two integers and leaves payEntries as it is; Clear is the call that
	/// also empties the list.
	/// </summary>
	public void Init()
	{
		this.seqKey                        = 0;
		this.errorcode                     = 0;
	}

	public void Clear()
	{
		this.seqKey                        = 0;
		this.errorcode                     = 0;
		this.payEntries.Clear();
	}

    public IDarMsg NewInstance()
    {
        return new PayGameMoney_Res();
    }

    public int  GetLength ()
    {
        // Example: three four-byte fields plus the count byte give 13 bytes for an empty list; one
        // entry reporting 20 bytes makes 33.
        int size = 0;
        size += sizeof(UInt32);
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
		StreamHelper.Save(stream, this.errorcode);
		{
			// Entries are written in list order after an int count; if one fails, Save returns
			// false with the partial message left in the stream.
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
		StreamHelper.Save(stream, this.errorcode);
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
		if(false == StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
		{
			return false;
		}
		{
			// Loaded entries are appended, so a reused instance must be cleared first; a count of
			// zero or below leaves the list unchanged.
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

        for(uint i = 0;i < optionalCount;++i)
        {
            UInt16 attr;
            if(false == StreamHelper.Load(stream, out attr, bRequareByteOrder))
			{
				return false;
			}

            // Example: attr 0x0003 has type 3, so eight bytes are skipped; type 4 first reads an
            // int length, e.g. 10, and then skips 10 more bytes.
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
	/// Pairs with SaveWithoutOptional, since neither reads nor writes the optional count byte.
	/// </summary>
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
		Json_root.Add(new JsonNumericValue("errorcode", this.errorcode));
		{
            // Each entry's JSON goes into its own unnamed object inside the payEntries array,
            // after seqKey and errorcode, which are written as numeric values.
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

    /// <summary>
    /// Fixed identifiers reported by GetMessageId and GetMessageName for this response type.
    /// </summary>
    static public UInt32 msgid_ = 4161257895;
    static public string msgname_ = "CALVOBEX::Selbelor::PayGameMoney_Res";
}
}
