/*
 * Wraps a jackpot payout record together with a list of 64-bit ids into one message for binary and
 * JSON transfer. Save writes the nested record through its own Save, then the id list as a count
 * and entries, then an optional-count byte. Load reads back in the same order and skips any tagged
 * optional fields it finds. GetLength adds the record's length to the list size and that byte.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {

public class  JackpotPrizeInfo_dlv : IDarMsg {
	static public uint msgid_ = 955495883;
	static public string msgname_ = "CALVOBEX::CasinoStar::JackpotPrizeInfo_dlv";

	/// <summary>
	/// The nested record is serialized first and its result gates the rest of Save, Load and
	/// SaveJSON.
	/// </summary>
	public	JackpotPrizeInfo			 jackpotPrizeInfo = new JackpotPrizeInfo();
	public	List<long>					 exclusiveUidList = new  List<long>();

	public			 JackpotPrizeInfo_dlv()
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
		// Init empties only the id list; Clear also resets the nested record.
		exclusiveUidList.Clear();
	}

	public void Clear()
	{
		jackpotPrizeInfo.Clear();
		exclusiveUidList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new JackpotPrizeInfo_dlv();
	}

	public int GetLength()
	{
		int totalLength = 0;

		totalLength += jackpotPrizeInfo.GetLength();
		
		// Four bytes for the count, 8 per id and 1 for the optional byte; e.g. three ids add 4 +
		// 24 + 1 = 29 to the record's length.
		totalLength += 4;
		totalLength += exclusiveUidList.Count * 8;
		totalLength += 1;
		return totalLength;
	}


	public bool Save(BinaryWriter stream)
	{
		if (!jackpotPrizeInfo.Save(stream))
		{
			return false;
		}

		// The count precedes the ids so Load knows how many 8-byte values follow.
		StreamHelper.Save(stream, exclusiveUidList.Count);
		for (int i = 0 ; i < exclusiveUidList.Count ; ++i)
		{
			StreamHelper.Save(stream, exclusiveUidList[i]);
		}
		
		byte OptionalCount = 0;
		StreamHelper.Save(stream, OptionalCount);
	
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		// The nested record is written with its full Save, optional-count byte included.
		if (!jackpotPrizeInfo.Save(stream))
		{
			return false;
		}
		StreamHelper.Save(stream, exclusiveUidList.Count);
		for (int i = 0 ; i < exclusiveUidList.Count ; ++i)
		{
			StreamHelper.Save(stream, exclusiveUidList[i]);
		}
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!jackpotPrizeInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		// A count of zero or less adds no ids; loaded ids are appended after any already in the
		// list.
		int count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
		{
			return false;
		}
		for (int i = 0 ; i < count ; ++i)
		{
			long v = 0;
			if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
			{
				return false;
			}
			exclusiveUidList.Add(v);
		}
		byte optionalCount = 0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}
		// Optional entries are skipped by the size named in the low three bits of their tag, with
		// strings skipped by their own 32-bit length.
		for (uint i = 0; i < optionalCount; ++i)
		{
			UInt16 tag = 0;
			if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
			{
				return false;
			}
			UInt16 nType = (UInt16)(tag & 0x7);
			if (nType == (UInt16)DarValueType.VALTYPE_INT8)
			{
				StreamHelper.Skip(stream, 1);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT16)
			{
				StreamHelper.Skip(stream, 2);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT32)
			{
				StreamHelper.Skip(stream, 4);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT64)
			{
				StreamHelper.Skip(stream, 8);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_STR)
			{
				Int32 len = 0;
				if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}
	
		
		return true;
	}

	/// <summary>
	/// Stops after the id list without reading an optional-count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!jackpotPrizeInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		int count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
		{
			return false;
		}
		for (int i = 0 ; i < count ; ++i)
		{
			long v = 0;
			if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
			{
				return false;
			}
			exclusiveUidList.Add(v);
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

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		
		JsonObjectCollection Json_jackpotPrizeInfo = new JsonObjectCollection("jackpotPrizeInfo");
		if (!jackpotPrizeInfo.SaveJSON(Json_jackpotPrizeInfo))
		{
			return false;
		}
		Json_root.Add(Json_jackpotPrizeInfo);

		JsonArrayCollection Json_exclusiveUidList = new JsonArrayCollection("exclusiveUidList");
		for (int i = 0 ; i < exclusiveUidList.Count ; ++i)
		{
			// Each id is added as a decimal string rather than a JSON number.
			Json_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
		}
		Json_root.Add(Json_exclusiveUidList);
		
		return true;
	}

}

} // End of namespace
