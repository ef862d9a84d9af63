/*
 * Carries a jackpot key, the remaining jackpot money and a nested sub-info list as one message,
 * and converts it to and from a binary stream and a JSON object. Save and Load handle the three
 * fields in one fixed order, then an optional-field count byte; the WithoutOptional pair stops
 * after the list. GetLength sums per-field sizes in that same order, and ToString builds its text
 * through SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
public class  JackpotInfo : IDarMsg {
	static public uint msgid_ = 944427378;
	static public string msgname_ = "CALVOBEX::CasinoStar::JackpotInfo";

	public  string						 JackpotKey;
	public	long						 remainJackpotMoney;
	public	JackpotSubInfoList			 jackPotSubInfoList = new JackpotSubInfoList();

	public			 JackpotInfo()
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
		// Init leaves jackPotSubInfoList as it is; Clear is the call that also empties it.
		JackpotKey = string.Empty;
		remainJackpotMoney = 0;
	}

	public void Clear()
	{
		JackpotKey = string.Empty;
		remainJackpotMoney = 0;
		jackPotSubInfoList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new JackpotInfo();
	}

	public int GetLength()
	{
		int totalLength = 0;
		
		// Four bytes are counted ahead of the key's encoded bytes, then 8 for the long, the list's
		// own length and 1 for the optional-count byte; e.g. a key encoding to K bytes and a list
		// of length L give 13 + K + L.
		totalLength += 4;
		totalLength += StreamHelper.defaultEncoder_.GetByteCount( (string)JackpotKey);	
		totalLength += 8;
		totalLength += jackPotSubInfoList.GetLength();
		totalLength += 1;
		return totalLength;
	}


	public bool Save(BinaryWriter stream)
	{

		StreamHelper.Save(stream, JackpotKey);
		StreamHelper.Save(stream, remainJackpotMoney);
		
		if (!jackPotSubInfoList.Save(stream))
		{
			return false;
		}
		
		// A zero count is written here, so Load's optional loop runs no times on data from this
		// method.
		byte OptionalCount = 0;
		StreamHelper.Save(stream, OptionalCount);
	
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, JackpotKey);
		StreamHelper.Save(stream, remainJackpotMoney);
		if (!jackPotSubInfoList.Save(stream))
		{
			return false;
		}
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		
		if (!StreamHelper.Load(stream, out JackpotKey, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out remainJackpotMoney, bRequareByteOrder))
		{
			return false;
		}
		if (!jackPotSubInfoList.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		// Each optional entry starts with a 16-bit tag whose low three bits pick how much to skip;
		// e.g. tag 0x0B gives 0x0B & 0x7 = 3. A type matched by none of the branches consumes only
		// its tag.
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
				// A string entry carries its own 32-bit length, read first; that many bytes are
				// then skipped.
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
	/// Reads no optional-count byte after the list, so it lines up only with data written by
	/// SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out JackpotKey, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out remainJackpotMoney, bRequareByteOrder))
		{
			return false;
		}
		if (!jackPotSubInfoList.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// If the nested list fails to serialize, the partly filled collection is dropped and "{}"
		// is returned.
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		
		Json_root.Add(new JsonStringValue("JackpotKey" , JackpotKey));
		// The 64-bit amount goes out as a decimal string, not a JSON number.
		Json_root.Add(new JsonStringValue("remainJackpotMoney" , remainJackpotMoney.ToString()));

		JsonObjectCollection Json_jackPotSubInfoList = new JsonObjectCollection("jackPotSubInfoList");
		if (!jackPotSubInfoList.SaveJSON(Json_jackPotSubInfoList))
		{
			return false;
		}
		Json_root.Add(Json_jackPotSubInfoList);
		
		return true;
	}

}

} // End of namespace
