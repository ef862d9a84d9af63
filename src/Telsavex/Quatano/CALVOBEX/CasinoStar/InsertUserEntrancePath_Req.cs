/*
 * Holds a request with a sequence number, a UserKey and an entrancePath string, and converts it to
 * and from binary and JSON. Save writes the fields in that order, followed by an optional count of
 * zero; Load reads them back and then skips any optional entries it finds. The binary size depends
 * on how many bytes StreamHelper.defaultEncoder_ produces for entrancePath, which GetLength
 * measures directly.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//Message classObject 
public class InsertUserEntrancePath_Req : IDarMsg
{
	public static uint	msgid_ = 2545081868;
	public static string	msgname_ = "CALVOBEX::CasinoStar::InsertUserEntrancePath_Req";
	public uint		seqKey;
	public UserKey	userKey = new UserKey();
	/// <summary>
	/// Init and Clear set this to string.Empty rather than leaving it null.
	/// </summary>
	public string	entrancePath;
	public InsertUserEntrancePath_Req()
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
		entrancePath = string.Empty;
	}
	public void Clear()
	{
		this.seqKey = 0;
		userKey.Clear();
		this.entrancePath = string.Empty;
	}
	public IDarMsg NewInstance()
	{
		return new InsertUserEntrancePath_Req();
	}
	public int GetLength()
	{
		// Adds 4 bytes ahead of the encoded text plus the text's encoded byte count; if the
		// encoder gives 5 bytes for the path, the total is 4 + 4 + 5 + 1 = 14 plus the UserKey
		// size.
		int length = 0;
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
		if (!userKey.Save(stream))
		{
			return false;
		}
		// The string goes after userKey, matching the read order in Load and LoadWithoutOptional.
		StreamHelper.Save(stream
		, entrancePath
		);
		byte _optional_code_number = 0;
		StreamHelper.Save(stream, _optional_code_number);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream
		, seqKey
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
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		// A false result from the string read stops Load before the optional block.
		if (!StreamHelper.Load(stream, out entrancePath, bRequareByteOrder))
		{
			return false;
		}
////// optional
		byte _optional_code_number = 0;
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
			// Types 0 to 3 skip fixed sizes of 1, 2, 4 and 8 bytes; for example, 0x21 masks to 1,
			// so 2 bytes are skipped.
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
		var node_userKeyInsertUserEntrancePathReq = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(node_userKeyInsertUserEntrancePathReq))
		{
			return false;
		}
		Json_root.Add( node_userKeyInsertUserEntrancePathReq);
		// The path is added as a string value after the nested userKey collection.
		Json_root.Add(
		new JsonStringValue("entrancePath"
			, entrancePath
		));
		return true;
	}
};
}
