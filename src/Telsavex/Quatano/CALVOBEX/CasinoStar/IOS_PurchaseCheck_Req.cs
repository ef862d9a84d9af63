/*
 * Holds one request message made of a sequence number, a UserKey and an IOS_ReceiptInfo, and
 * converts it to and from a binary stream and to JSON. Save and Load walk the fields in the same
 * fixed order, so writes and reads must stay in step. Load also reads and throws away a trailing
 * block of optional entries, while the WithoutOptional pair leaves that block out entirely.
 * GetLength sizes the Save form, not the SaveWithoutOptional form.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
//Message classObject 
public class IOS_PurchaseCheck_Req : IDarMsg
{
	/// <summary>
	/// Shared by all instances; GetMessageId and GetMessageName return these two values unchanged.
	/// </summary>
	public static uint	msgid_ = 1651631241;
	public static string	msgname_ = "CALVOBEX::CasinoStar::IOS_PurchaseCheck_Req";
	public uint		seqKey;
	public UserKey	userKey = new UserKey();
	public IOS_ReceiptInfo	receiptInfo = new IOS_ReceiptInfo();
	public IOS_PurchaseCheck_Req()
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
	/// Resets only seqKey, because the nested objects are already fresh from their field
	/// initializers; Clear is the method that also empties them for reuse.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
	}
	public void Clear()
	{
		this.seqKey = 0;
		userKey.Clear();
		receiptInfo.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new IOS_PurchaseCheck_Req();
	}
	public int GetLength()
	{
		// Sums 4 bytes for seqKey, the nested sizes and 1 byte for the optional count that Save
		// writes; if userKey takes 8 and receiptInfo 20, the result is 4 + 8 + 20 + 1 = 33.
		int length = 0;
		length += 4;
		length += userKey.GetLength();
		length += receiptInfo.GetLength();
		length += 1;
		return length;
	}
	public bool Save(BinaryWriter stream)
	{
		// The result of the scalar write is not checked; only a failed nested Save ends the method
		// early, and bytes already written stay in the stream.
		StreamHelper.Save(stream
		, seqKey
		);
		if (!userKey.Save(stream))
		{
			return false;
		}
		if (!receiptInfo.Save(stream))
		{
			return false;
		}
		// Writes a count of zero, so a reader using Load finds an empty optional block.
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
		if (!receiptInfo.Save(stream))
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
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!receiptInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
////// optional
		byte _optional_code_number = 0;
		// The count is one byte, so at most 255 optional entries can follow.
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
			// The low three bits pick the payload shape; a code of 0x12 gives 2, so 4 bytes are
			// skipped. Values 5 to 7 match no branch and skip nothing after the code.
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
				// A string entry is an int byte length followed by that many bytes, and all of
				// them are skipped.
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
		if (!receiptInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection _json_root = new JsonObjectCollection();
		// If a nested object cannot be written, the partly filled collection is dropped and "{}"
		// is returned.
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
		// Each nested collection is added to the root only after its own SaveJSON succeeds.
		var node_userKeyIOSPurchaseCheckReq = new JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(node_userKeyIOSPurchaseCheckReq))
		{
			return false;
		}
		Json_root.Add( node_userKeyIOSPurchaseCheckReq);
		var node_receiptInfoIOSPurchaseCheckReq = new JsonObjectCollection("receiptInfo");
		if (!receiptInfo.SaveJSON(node_receiptInfoIOSPurchaseCheckReq))
		{
			return false;
		}
		Json_root.Add( node_receiptInfoIOSPurchaseCheckReq);
		return true;
	}
};
}
