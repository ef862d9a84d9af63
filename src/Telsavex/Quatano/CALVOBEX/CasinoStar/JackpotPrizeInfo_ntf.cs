/*
 * Pairs a jackpot payout record with a list of 64-bit ids and moves them as one message through a
 * binary stream or a JSON object. Save calls the record's Save, then writes the id count, each id
 * and a zero optional-count byte. Load reads in that order, then skips tagged optional fields by
 * type. GetLength follows the same layout, and ToString renders through SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {

public class  JackpotPrizeInfo_ntf : IDarMsg {
	static public uint msgid_ = 859638029;
	static public string msgname_ = "CALVOBEX::CasinoStar::JackpotPrizeInfo_ntf";

	/// <summary>
	/// The nested record goes first; if its write, read or JSON step fails, the method returns
	/// false before the id list is touched.
	/// </summary>
	public	JackpotPrizeInfo			 jackpotPrizeInfo = new JackpotPrizeInfo();
	public	List<long>					 exclusiveUidList = new  List<long>();

	public			 JackpotPrizeInfo_ntf()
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
		// Only the id list is emptied here; Clear resets the nested record as well.
		exclusiveUidList.Clear();
	}

	public void Clear()
	{
		jackpotPrizeInfo.Clear();
		exclusiveUidList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new JackpotPrizeInfo_ntf();
	}

	public int GetLength()
	{
		int totalLength = 0;

		totalLength += jackpotPrizeInfo.GetLength();
		
		// The id list costs 4 bytes for its count plus 8 per id, and the trailing 1 is the
		// optional-count byte; e.g. no ids add 5 bytes.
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

		StreamHelper.Save(stream, exclusiveUidList.Count);
		for (int i = 0 ; i < exclusiveUidList.Count ; ++i)
		{
			StreamHelper.Save(stream, exclusiveUidList[i]);
		}
		
		// Zero is written here, so Load's optional loop runs no times on data from this method.
		byte OptionalCount = 0;
		StreamHelper.Save(stream, OptionalCount);
	
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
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
		int count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
		{
			return false;
		}
		// Ids are appended, so a reused instance keeps earlier ids unless Clear runs first.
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
		for (uint i = 0; i < optionalCount; ++i)
		{
			UInt16 tag = 0;
			if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
			{
				return false;
			}
			// Only the tag's low three bits decide the skip size; e.g. tag 0x09 gives 0x09 & 0x7 =
			// 1.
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
	/// Expects no optional-count byte after the ids, matching SaveWithoutOptional's output.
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
		// A failed nested write gives "{}" rather than a partial object.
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
			// Ids are stored as decimal strings, not JSON numbers.
			Json_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
		}
		Json_root.Add(Json_exclusiveUidList);
		
		return true;
	}

}

} // End of namespace
