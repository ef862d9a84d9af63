/*
 * Defines a request and response message pair, each serialized to and from a binary stream and
 * dumped as JSON by ToString. Save writes the fixed fields in declaration order, then a zero count
 * byte for variable-count elements. Load reads the same fixed fields, then reads that count and
 * skips each optional element. The WithoutOptional variants write and read only the fixed fields
 * with no count byte, so a stream must be read with the variant matching how it was written. The
 * static msgid_ and msgname_ fields identify each type.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class UnRegisterPlayTogether_Req : IDarMsg
{
	public uint	seqKey;

	public UnRegisterPlayTogether_Req()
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

	public void Clear()
	{
		seqKey = 0;
	}

	public IDarMsg NewInstance()
	{
		return new UnRegisterPlayTogether_Req();
	}

	/// <summary>
	/// Matches Save, not SaveWithoutOptional: 4 bytes for seqKey plus 1 count byte gives 5.
	/// </summary>
	public int GetLength()
	{
		int len = 0;

		len += 4;	// sizeof(uint);

		len++; // 可変個要素の数

		return len;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);

		// A zero count tells Load that no optional elements follow.
		byte cnt = 0;
		StreamHelper.Save(stream, cnt);

		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);

		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out seqKey,bRequareByteOrder)) { return false; }

		byte cnt = 0;
		if(!StreamHelper.Load(stream, out cnt, bRequareByteOrder)) { return false; }

		// Each optional element starts with a 16-bit header whose low three bits pick its size.
		// Types 0 to 3 skip 1, 2, 4 or 8 bytes, so header 0x0012 gives type 2 and skips 4 bytes.
		// Type 4 reads an int length and skips that many bytes. Types 5 to 7 skip nothing past the
		// header.
		for(uint i=0; i<cnt; ++i)
		{
			ushort OIU16;
			if(!StreamHelper.Load(stream, out OIU16, bRequareByteOrder)) { return false; }
			ushort type = (ushort)(OIU16 & 0x07);

			if(type == 0x00)			{ StreamHelper.Skip(stream, 1);		}
			else if(type == 0x01)	{ StreamHelper.Skip(stream, 2);		}
			else if(type == 0x02)	{ StreamHelper.Skip(stream, 4);		}
			else if(type == 0x03)	{ StreamHelper.Skip(stream, 8);		}
			else if(type == 0x04)
			{
				int skip = 0;
				// The int read here is the byte length of the variable-size payload that follows
				// it.
				if(!StreamHelper.Load(stream, out skip,bRequareByteOrder)) { return false; }
				StreamHelper.Skip(stream, skip);
 			}
		}

		return true;
	}
	/// <summary>
	/// Reads only seqKey, so it suits streams written by SaveWithoutOptional, which lack the count
	/// byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out seqKey,bRequareByteOrder)) { return false; }	

		return true;
	}

	public override string ToString()
	{
		var Json_root = new JsonObjectCollection();
		// SaveJSON as shown always returns true, so the "{}" fallback is not reached.
		if( !SaveJSON(Json_root) ){ return "{}"; }
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		return true;
	}

	// Set _[METHOD_KEY] for dispatching IMsg
	public static uint msgid_ = 1962292031;
	// Set MESSAGE_NAME for searching msgid_.
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UnRegisterPlayTogether_Req";
}



public class UnRegisterPlayTogether_Res : IDarMsg
{
	public uint	seqKey;
	public uint	errorCode;

	public UnRegisterPlayTogether_Res()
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
		errorCode = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		errorCode = 0;
	}

	public IDarMsg NewInstance()
	{
		return new UnRegisterPlayTogether_Res();
	}

	/// <summary>
	/// 4 bytes each for seqKey and errorCode plus the count byte gives 9, the size Save writes.
	/// </summary>
	public int GetLength()
	{
		int len = 0;

		len += 4;	// sizeof(uint);
		len += 4;	// sizeof(uint);

		len++; // 可変個要素の数

		return len;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);

		// As in the request, the count is always zero, so Load's skip loop finds nothing to skip
		// for data written here.
		byte cnt = 0;
		StreamHelper.Save(stream, cnt);

		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorCode);

		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out seqKey,bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out errorCode,bRequareByteOrder)) { return false; }

		byte cnt = 0;
		if(!StreamHelper.Load(stream, out cnt, bRequareByteOrder)) { return false; }

		// Uses the same skip scheme as the request's Load, so unknown optional elements are passed
		// over by size.
		for(uint i=0; i<cnt; ++i)
		{
			ushort OIU16;
			if(!StreamHelper.Load(stream, out OIU16, bRequareByteOrder)) { return false; }
			ushort type = (ushort)(OIU16 & 0x07);

			if(type == 0x00)			{ StreamHelper.Skip(stream, 1);		}
			else if(type == 0x01)	{ StreamHelper.Skip(stream, 2);		}
			else if(type == 0x02)	{ StreamHelper.Skip(stream, 4);		}
			else if(type == 0x03)	{ StreamHelper.Skip(stream, 8);		}
			else if(type == 0x04)
			{
				int skip = 0;
				if(!StreamHelper.Load(stream, out skip,bRequareByteOrder)) { return false; }
				StreamHelper.Skip(stream, skip);
 			}
		}

		return true;
	}
	/// <summary>
	/// Reads seqKey then errorCode in the same order SaveWithoutOptional writes them.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out seqKey,bRequareByteOrder)) { return false; }	
		if(!StreamHelper.Load(stream, out errorCode,bRequareByteOrder)) { return false; }	

		return true;
	}

	public override string ToString()
	{
		var Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ){ return "{}"; }
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));
		return true;
	}

	// Set _[METHOD_KEY] for dispatching IMsg
	public static uint msgid_ = 2299432711;
	// Set MESSAGE_NAME for searching msgid_.
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UnRegisterPlayTogether_Res";
}
}
