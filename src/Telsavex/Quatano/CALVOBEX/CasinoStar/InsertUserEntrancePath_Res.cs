/*
 * Holds a response with a sequence number, an error code, a UserKey and an entrancePath string,
 * serialized to binary in that order and also to JSON. Load reads the fixed fields and then
 * discards a counted run of optional entries, while LoadWithoutOptional expects entrancePath to be
 * the last field read. GetLength sizes the Save form, including the text's encoded bytes and the
 * trailing count byte, so SaveWithoutOptional writes one byte less than it reports.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//Message classObject 
public class InsertUserEntrancePath_Res : IDarMsg
{
	public static uint	msgid_ = 1046269140;
	public static string	msgname_ = "CALVOBEX::CasinoStar::InsertUserEntrancePath_Res";
	public uint		seqKey;
	/// <summary>
	/// Placed between seqKey and userKey in the stream in every Save and Load method here.
	/// </summary>
	public uint		errorcode;
	public UserKey	userKey = new UserKey();
	public string	entrancePath;
	public InsertUserEntrancePath_Res()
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
	/// Resets the numbers and the string; userKey is left to its field initializer here and to
	/// Clear on reuse.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
		entrancePath = string.Empty;
	}
	public void Clear()
	{
		this.seqKey = 0;
		this.errorcode = 0;
		userKey.Clear();
		this.entrancePath = string.Empty;
	}
	public IDarMsg NewInstance()
	{
		return new InsertUserEntrancePath_Res();
	}
	public int GetLength()
	{
		// Two 4-byte numbers, the UserKey size, 4 bytes before the text, the text's encoded length
		// and the count byte; a 6-byte path with a 10-byte UserKey gives 4 + 4 + 10 + 4 + 6 + 1 =
		// 29.
		int length = 0;
		length += 4;
		length += 4;
		length += userKey.GetLength();
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(entrancePath);
		length += 1;
		return length;
	}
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
		StreamHelper.Save(stream
		, entrancePath
		);
		// Announces no optional entries, so a Load of this output reads just one byte past
		// entrancePath.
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
		StreamHelper.Save(stream
		, entrancePath
		);
		return true;
	}
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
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
		if (!StreamHelper.Load(stream, out entrancePath, bRequareByteOrder))
		{
			return false;
		}
////// optional
		byte _optional_code_number = 0;
		// If the count byte cannot be read, Load returns false even though the fixed fields are
		// already set.
		if (!StreamHelper.Load(stream, out _optional_code_number, bRequareByteOrder))
		{
			return false;
		}
		for(uint i=0;i<_optional_code_number; ++i)
		{
			ushort _optional_code = 0;
			if (!StreamHelper.Load(stream, out _optional_code, bRequareByteOrder))
			{
				return false;
			}
			// Each entry starts with a ushort code whose low three bits give its type; the higher
			// bits play no part in the skip.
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
		if (!StreamHelper.Load(stream, out entrancePath, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection _json_root = new JsonObjectCollection();
		// Returns "{}" whenever userKey cannot be written as JSON.
		if (!SaveJSON(_json_root))
		{
			return "{}";
		}
		return _json_root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(
		new JsonNumericValue("seqKey"
		, seqKey
		));
		// errorcode is written as a number right after seqKey, matching the binary order.
		Json_root.Add(
		new JsonNumericValue("errorcode"
		, errorcode
		));
		var node_userKeyInsertUserEntrancePathRes = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(node_userKeyInsertUserEntrancePathRes))
		{
			return false;
		}
		Json_root.Add( node_userKeyInsertUserEntrancePathRes);
		Json_root.Add(
		new JsonStringValue("entrancePath"
			, entrancePath
		));
		return true;
	}
};
}
