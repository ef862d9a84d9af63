/*
 * Holds a response carrying a sequence number, an error code, a UserKey and a JallezaAccountInfo,
 * with conversion to binary and to JSON. It differs from InsertJallezaAccountInfo_Req only by the
 * errorcode field placed right after seqKey, which moves every later field 4 bytes further into
 * the stream. Load reads the fixed fields and then skips a counted block of optional entries. The
 * WithoutOptional methods omit that block, and GetLength sizes the form that includes it.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//Message classObject 
public class InsertJallezaAccountInfo_Res : IDarMsg
{
	public static uint	msgid_ = 920836300;
	public static string	msgname_ = "CALVOBEX::CasinoStar::InsertJallezaAccountInfo_Res";
	public uint		seqKey;
	/// <summary>
	/// Zero after Init and Clear; written and read as a 4-byte value right after seqKey.
	/// </summary>
	public uint		errorcode;
	public UserKey	userKey = new UserKey();
	public JallezaAccountInfo	jallezaInfo = new JallezaAccountInfo();
	public InsertJallezaAccountInfo_Res()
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
	/// Resets the two numbers only; the nested objects are built by field initializers before the
	/// constructor body runs.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}
	public void Clear()
	{
		this.seqKey = 0;
		this.errorcode = 0;
		userKey.Clear();
		jallezaInfo.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new InsertJallezaAccountInfo_Res();
	}
	public int GetLength()
	{
		// Counts 4 for seqKey, 4 for errorcode, the nested sizes and 1 for the optional count;
		// with nested sizes of 8 and 30 the total is 4 + 4 + 8 + 30 + 1 = 47.
		int length = 0;
		length += 4;
		length += 4;
		length += userKey.GetLength();
		length += jallezaInfo.GetLength();
		length += 1;
		return length;
	}
	/// <summary>
	/// Write order must match Load exactly: seqKey, errorcode, userKey, jallezaInfo, then the
	/// optional count.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream
		, seqKey
		);
		StreamHelper.Save(stream
		, errorcode
		);
		if (!userKey.Save(stream))
		{
			return false;
		}
		if (!jallezaInfo.Save(stream))
		{
			return false;
		}
		// Load expects this trailing count byte after jallezaInfo; SaveWithoutOptional leaves it
		// out.
		byte _optional_code_number = 0;
		StreamHelper.Save(stream, _optional_code_number);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream
		, seqKey
		);
		StreamHelper.Save(stream
		, errorcode
		);
		if (!userKey.Save(stream))
		{
			return false;
		}
		if (!jallezaInfo.Save(stream))
		{
			return false;
		}
		return true;
	}
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		// errorcode must be read here, before userKey, or every later field would be read from the
		// wrong offset.
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!jallezaInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
////// optional
		byte _optional_code_number = 0;
		if (!StreamHelper.Load(stream, out _optional_code_number, bRequareByteOrder))
		{
			return false;
		}
		// Runs once per announced entry; a count byte of 0 ends Load immediately with true.
		for(uint i=0;i<_optional_code_number; ++i)
		{
			ushort _optional_code = 0;
			if (!StreamHelper.Load(stream, out _optional_code, bRequareByteOrder))
			{
				return false;
			}
			// Masks the code to its low three bits to choose how much to skip: type 0 skips one
			// byte, 1 two, 2 four, 3 eight, and 4 a length-prefixed string.
			ushort _optional_code_type = (ushort)(_optional_code & 0x7);
			// 0:byte
			if ( _optional_code_type==0)
			{
			StreamHelper.Skip(stream, 1);
			}
			// 1:short
			else if ( _optional_code_type==1)
			{
			StreamHelper.Skip(stream, 2);
			}
			// 2:int
			else if ( _optional_code_type==2)
			{
			StreamHelper.Skip(stream, 4);
			}
			// 3:long
			else if ( _optional_code_type==3)
			{
			StreamHelper.Skip(stream, 8);
			}
			// 4:string
			else if ( _optional_code_type==4)
			{
				int _strlen = 0;
				if (!StreamHelper.Load(stream, out _strlen, bRequareByteOrder))
				{
					return false;
				}
				// The string bytes are skipped, not decoded, so optional values never reach any
				// field.
				StreamHelper.Skip(stream, _strlen);
			}
		}
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!jallezaInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection _json_root = new JsonObjectCollection();
		if (!SaveJSON(_json_root))
		{
			return "{}";
		}
		return _json_root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// Numbers are added first, so a later nested failure leaves them in the root while
		// SaveJSON returns false.
		Json_root.Add(
		new JsonNumericValue("seqKey"
		, seqKey
		));
		Json_root.Add(
		new JsonNumericValue("errorcode"
		, errorcode
		));
		var node_userKeyInsertJallezaAccountInfoRes = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(node_userKeyInsertJallezaAccountInfoRes))
		{
			return false;
		}
		Json_root.Add( node_userKeyInsertJallezaAccountInfoRes);
		var node_jallezaInfoInsertJallezaAccountInfoRes = new JsonObjectCollection("jallezaInfo");
		if (!jallezaInfo.SaveJSON(node_jallezaInfoInsertJallezaAccountInfoRes))
		{
			return false;
		}
		Json_root.Add( node_jallezaInfoInsertJallezaAccountInfoRes);
		return true;
	}
};
}
