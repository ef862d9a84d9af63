/*
 * Holds a request that pairs a sequence number and a UserKey with a JallezaAccountInfo, and moves
 * it between binary streams and JSON. Save writes seqKey, userKey, jallezaInfo and a one-byte
 * optional count of zero. Load reads the same order and then consumes whatever optional entries
 * the count announces, without keeping them. SaveWithoutOptional and LoadWithoutOptional stop
 * after jallezaInfo, so each side of a connection must use the matching pair.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//Message classObject 
public class InsertJallezaAccountInfo_Req : IDarMsg
{
	/// <summary>
	/// Static, so every instance reports the same id and name through GetMessageId and
	/// GetMessageName.
	/// </summary>
	public static uint	msgid_ = 434564452;
	public static string	msgname_ = "CALVOBEX::CasinoStar::InsertJallezaAccountInfo_Req";
	public uint		seqKey;
	public UserKey	userKey = new UserKey();
	public JallezaAccountInfo	jallezaInfo = new JallezaAccountInfo();
	/// <summary>
	/// Construction runs Init for seqKey; userKey and jallezaInfo are already fresh from their
	/// initializers.
	/// </summary>
	public InsertJallezaAccountInfo_Req()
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
	/// <summary>
	/// Unlike Init, this also clears both nested objects, returning a reused instance to its
	/// starting state.
	/// </summary>
	public void Clear()
	{
		this.seqKey = 0;
		userKey.Clear();
		jallezaInfo.Clear();
	}
	public IDarMsg NewInstance()
	{
		// Gives a blank object of the same type to code that holds only an IDarMsg.
		return new InsertJallezaAccountInfo_Req();
	}
	public int GetLength()
	{
		// Size of the Save output: 4 for seqKey, the nested sizes, and 1 for the optional count;
		// SaveWithoutOptional writes one byte fewer than this.
		int length = 0;
		length += 4;
		length += userKey.GetLength();
		length += jallezaInfo.GetLength();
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
		if (!jallezaInfo.Save(stream))
		{
			return false;
		}
		// Zero entries, so the optional loop in Load does not run when this object is read back.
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
		if (!jallezaInfo.Save(stream))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// bRequareByteOrder is passed unchanged to every scalar and nested read; the first failed read
	/// returns false and leaves the fields read so far set.
	/// </summary>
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
		for(uint i=0;i<_optional_code_number; ++i)
		{
			ushort _optional_code = 0;
			if (!StreamHelper.Load(stream, out _optional_code, bRequareByteOrder))
			{
				return false;
			}
			// Only the low three bits matter: a code of 0x0B has type 3, so 8 bytes are skipped,
			// and the upper bits are ignored.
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
				// Reads the int length of the string payload before skipping it.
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
		if (!jallezaInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection _json_root = new JsonObjectCollection();
		// A failed nested SaveJSON yields "{}" instead of a partial object.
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
		var node_userKeyInsertJallezaAccountInfoReq = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(node_userKeyInsertJallezaAccountInfoReq))
		{
			return false;
		}
		Json_root.Add( node_userKeyInsertJallezaAccountInfoReq);
		// The child collection is named after the field and attached only once it has been filled.
		var node_jallezaInfoInsertJallezaAccountInfoReq = new JsonObjectCollection("jallezaInfo");
		if (!jallezaInfo.SaveJSON(node_jallezaInfoInsertJallezaAccountInfoReq))
		{
			return false;
		}
		Json_root.Add( node_jallezaInfoInsertJallezaAccountInfoReq);
		return true;
	}
};
}
