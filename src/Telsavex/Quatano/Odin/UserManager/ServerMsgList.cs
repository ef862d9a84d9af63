/*
 * Defines two IDarMsg message types: a buy-out result holding three 64-bit values, and a cache
 * entry holding two strings and two ints. Save writes each field through StreamHelper in
 * declaration order and then one optional-field count byte, which is always zero here. Load reads
 * the fields back in that same order and then steps over any optional fields the sender appended.
 * The WithoutOptional pair leaves out the count byte on both sides, so data written by one save
 * variant must be read by its matching load. ToString renders the fields as JSON through SaveJSON.
 */
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
/// <summary>
/// Message with three 64-bit values and no optional fields of its own; the wire layout is fixed by
/// the order of the Save and Load calls below.
/// </summary>
public class BuyOutResult : IDarMsg //매수 최종 결과값
{
	public long subPotKey;
	public long buyOutMoney;
	public long mainPotMoney;
	
	/// <summary>
	/// Both statics are shared by every instance and are what GetMessageId and GetMessageName
	/// return; they are public and writable, so assigning them changes the id for all instances.
	/// </summary>
	static public uint msgid_ = 553825273;									
	static public string msgname_ = "Odin::UserManager::BuyOutResult";	
	
	public BuyOutResult()
	{
		Init();
	}
	
	public uint GetMessageId(){ return msgid_; }
	public string GetMessageName(){ return msgname_; }

	public void Init()
	{
		subPotKey = 0;
		buyOutMoney = 0;
		mainPotMoney = 0;
	}
	
	public void Clear()
	{
		subPotKey = 0;
		buyOutMoney = 0;
		mainPotMoney = 0;
	}
	
	/// <summary>
	/// Returns a new zeroed object, not a copy of this instance's fields.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new BuyOutResult();
	}
	
	public int GetLength()
	{
		// Counts 25 bytes: three 8-byte longs plus the one-byte optional count that Save writes.
		// Output from SaveWithoutOptional is one byte shorter.
		int length = 0;
		
		length += sizeof(long); //subPotKey
		length += sizeof(long); //buyOutMoney
		length += sizeof(long); //mainPotMoney

		length += sizeof(byte); // optional 개수
		
		return length;
	}

	/**
	 * @brief Save Binary
	 * 
	 * @param stream - BinaryWriter
	 * 
	 * @return Result
	 */
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, subPotKey);		//long subPotKey;
		StreamHelper.Save(stream, buyOutMoney);		//long buyOutMoney;
		StreamHelper.Save(stream, mainPotMoney);	//long mainPotMoney;

		// Writing a count of zero means a reader's optional-skipping loop runs no iterations.
		byte optby = 0;
		StreamHelper.Save(stream, optby);			// optional 개수 (현재 0개)

		return true;
	}

	/// <summary>
	/// Omits the count byte, so a reader using Load on this output would take the next byte in the
	/// stream as the optional count.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, subPotKey);		//long subPotKey;
		StreamHelper.Save(stream, buyOutMoney);		//long buyOutMoney;
		StreamHelper.Save(stream, mainPotMoney);	//long mainPotMoney;

		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{		
		// Reads must follow Save's order. The first failed read returns false at once, and any
		// fields read before it are already overwritten.
		if(false == StreamHelper.Load(stream, out subPotKey, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out buyOutMoney, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder)){ return false; }


		byte optby = 0;
		if(false == StreamHelper.Load(stream, out optby, bRequareByteOrder)){ return false; }
		// Each optional field starts with a ushort id whose payload is skipped, not stored, so
		// unknown additions from a sender do not break decoding.
		for(uint i = 0; i < optby; ++i)
		{
			ushort optid = 0;
			if(false == StreamHelper.Load(stream, out optid, bRequareByteOrder)){ return false; }

			// The low three bits of the id choose the payload width: types 0 to 3 skip 1, 2, 4 and
			// 8 bytes.
			ushort opttype = (ushort)(optid & 0x0007);
			if(0 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if(1 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if(2 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if(3 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if(4 == opttype)
			{
				// Type 4 carries an int length prefix; for example, a prefix of 6 skips the next 6
				// bytes.
				int nsz = 0;
				if(false == StreamHelper.Load(stream, out nsz, bRequareByteOrder)){ return false; }

				StreamHelper.Skip(stream, nsz);
			}			
		}
		
		return true;
	}
	
	/// <summary>
	/// Expects exactly the layout SaveWithoutOptional writes, with no count byte after the last
	/// field.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{		
		if(false == StreamHelper.Load(stream, out subPotKey, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out buyOutMoney, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder)){ return false; }
		
		return true;
	}
	
	
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		// SaveJSON as shown always returns true, so the "{}" fallback is not reached by this
		// class.
		if(false == SaveJSON(Json_root))
		{
			return "{}";
		}
		
		return Json_root.ToString();
	}
	
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		// The longs are emitted as JSON strings, not numbers, while CacheInfo below emits its ints
		// as numeric values.
		Json_root.Add(new System.Net.Json.JsonStringValue("subPotKey", subPotKey.ToString()));	//long subPotKey;
		Json_root.Add(new System.Net.Json.JsonStringValue("buyOutMoney", buyOutMoney.ToString()));	//long buyOutMoney;
		Json_root.Add(new System.Net.Json.JsonStringValue("mainPotMoney", mainPotMoney.ToString()));	//long mainPotMoney;
		
		return true;
	}
}

/// <summary>
/// Cache entry message holding two strings and two ints, with the same save, load and
/// optional-skipping scheme as BuyOutResult.
/// </summary>
public class CacheInfo : IDarMsg //캐쉬인포
{
	public string key;
	public string value;
	public int regDate;
	public int cacheExpire;
	
	static public uint msgid_ = 662959466;									
	static public string msgname_ = "Odin::UserManager::CacheInfo";	
	
	public CacheInfo()
	{
		Init();
	}
	
	public uint GetMessageId(){ return msgid_; }
	public string GetMessageName(){ return msgname_; }

	public void Init()
	{
		key = string.Empty;
		value = string.Empty;
		regDate = 0;
		cacheExpire = 0;
	}
	
	public void Clear()
	{
		key = string.Empty;
		value = string.Empty;
		regDate = 0;
		cacheExpire = 0;
	}
	
	public IDarMsg NewInstance()
	{
		return new CacheInfo();
	}
	
	public int GetLength()
	{
		// Each string costs a 4-byte prefix plus its encoded byte count from the shared encoder.
		// If key encodes to 2 bytes and value to 3, the total is 4+2+4+3+4+4+1 = 22.
		int length = 0;
		
		length += sizeof(int);	//	string		key
		// GetByteCount is called on the current key, so the length depends on key not being null;
		// Init and Clear set it to string.Empty.
		length += StreamHelper.defaultEncoder_.GetByteCount(key);
		length += sizeof(int);	//	string		value
		length += StreamHelper.defaultEncoder_.GetByteCount(value);
		length += sizeof(int); //regDate
		length += sizeof(int); //cacheExpire

		length += sizeof(byte); // optional 개수
		
		return length;
	}

	/**
	 * @brief Save Binary
	 * 
	 * @param stream - BinaryWriter
	 * 
	 * @return Result
	 */
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, key);	//	string		key
		StreamHelper.Save(stream, value);	//	string		value
		StreamHelper.Save(stream, regDate);	//int regDate;
		StreamHelper.Save(stream, cacheExpire);	//int cacheExpire;

		byte optby = 0;
		StreamHelper.Save(stream, optby);			// optional 개수 (현재 0개)

		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, key);	//	string		key
		StreamHelper.Save(stream, value);	//	string		value
		StreamHelper.Save(stream, regDate);	//int regDate;
		StreamHelper.Save(stream, cacheExpire);	//int cacheExpire;

		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{		
		// Strings are read before the ints, matching Save; a failed read leaves the fields read so
		// far already replaced.
		if(false == StreamHelper.Load(stream, out key, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out value, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out regDate, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out cacheExpire, bRequareByteOrder)){ return false; }


		byte optby = 0;
		if(false == StreamHelper.Load(stream, out optby, bRequareByteOrder)){ return false; }
		// Same optional-skipping loop as BuyOutResult: each id's low three bits decide how many
		// bytes to pass over.
		for(uint i = 0; i < optby; ++i)
		{
			ushort optid = 0;
			if(false == StreamHelper.Load(stream, out optid, bRequareByteOrder)){ return false; }

			ushort opttype = (ushort)(optid & 0x0007);
			if(0 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(byte));
			}
			else if(1 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(ushort));
			}
			else if(2 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(uint));
			}
			else if(3 == opttype)
			{
				StreamHelper.Skip(stream, sizeof(ulong));
			}
			else if(4 == opttype)
			{
				int nsz = 0;
				if(false == StreamHelper.Load(stream, out nsz, bRequareByteOrder)){ return false; }

				StreamHelper.Skip(stream, nsz);
			}			
		}
		
		return true;
	}
	
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{		
		// Pairs only with SaveWithoutOptional, which writes no count byte.
		if(false == StreamHelper.Load(stream, out key, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out value, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out regDate, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out cacheExpire, bRequareByteOrder)){ return false; }
		
		return true;
	}
	
	
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if(false == SaveJSON(Json_root))
		{
			return "{}";
		}
		
		return Json_root.ToString();
	}
	
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		// The strings are added as they are, and regDate and cacheExpire are added as JSON
		// numbers.
		Json_root.Add(new System.Net.Json.JsonStringValue("key", key));	//	string		key
		Json_root.Add(new System.Net.Json.JsonStringValue("value", value));	//	string		value
		Json_root.Add(new System.Net.Json.JsonNumericValue("regDate", regDate));	//int regDate;
		Json_root.Add(new System.Net.Json.JsonNumericValue("cacheExpire", cacheExpire));	//int cacheExpire;
		
		return true;
	}
}
}
