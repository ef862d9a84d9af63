/*
 * A message carrying a 64-bit money amount and a string code, which it writes to and reads from a
 * binary stream and renders as JSON. Save writes both fields and then an optional-field count of
 * zero. Load reads the fields back and skips any optional fields that follow. GetLength gives the
 * byte size of Save's output.
 */
using Telsavex;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdatePotSmallInfo : IDarMsg
{
	
	public UpdatePotSmallInfo() { Init(); }
	
		
	public long addMoney;
	
		
	public string payCode;
	
	public static uint msgid_ = 2616653758U;
	public static string msgname_ = "Odin::UserManager::UpdatePotSmallInfo";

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
		addMoney = 0;
		payCode = string.Empty;
	}
	
	public void Clear()
	{
		addMoney = 0;
		payCode = string.Empty;
	}
	
	public IDarMsg NewInstance()
	{
		return new UpdatePotSmallInfo();
	}
	
	public int GetLength()
	{
		int ret = 0;
		// Counts 8 for addMoney, 4 plus the encoded bytes for payCode, and 1 for Save's count
		// byte; with a one-byte-per-character encoding, "AB" gives 8+4+2+1 = 15.
		ret += 8;
		ret += 4;
		ret += StreamHelper.defaultEncoder_.GetByteCount(payCode);
		ret += 1;
		return ret;
	}
	
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.addMoney);
		StreamHelper.Save(stream, this.payCode);
		// A zero count tells Load that no optional fields follow.
		byte target = 0;
		StreamHelper.Save(stream, target);
		return true;
	}
	
	/// <summary>
	/// No count byte is written here, so this output must be read with LoadWithoutOptional rather
	/// than Load.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.addMoney);
		StreamHelper.Save(stream, this.payCode);
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.addMoney, bRequareByteOrder)) { 
			return false;
		}
		if(!StreamHelper.Load(stream, out this.payCode, bRequareByteOrder)) { 
			return false;
		}
		byte optionalCount = 0;
		if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { 
			return false;
		}
		// Any failed read stops the load with false, and fields already read keep their new
		// values.
		for(uint i=0; i<optionalCount; ++i)
		{
			ushort extype = 0;
			if(!StreamHelper.Load(stream, out extype, bRequareByteOrder)) { 
				return false;
			}
			// The low three bits of each tag set how much to skip: 0–3 skip 1, 2, 4 or 8 bytes, 4
			// reads an int length and skips that many, and 5–7 skip nothing.
			ushort type = (ushort)(extype & 0x07);
			if(type == 0)
				StreamHelper.Skip(stream, 1);
			else if(type == 1)
				StreamHelper.Skip(stream, 2);
			else if(type == 2)
				StreamHelper.Skip(stream, 4);
			else if(type == 3)
				StreamHelper.Skip(stream, 8);
			else if(type == 4)
			{
				int len = 0;
				if(!StreamHelper.Load(stream, out len, bRequareByteOrder)) { 
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}
		return true;
	}
	
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.addMoney, bRequareByteOrder)) { 
			return false;
		}
		if(!StreamHelper.Load(stream, out this.payCode, bRequareByteOrder)) { 
			return false;
		}
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		if(!this.SaveJSON(root)) {
			return "{}";
		}
		return root.ToString();
	}
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		
		// addMoney is written as a JSON string, not as a number.
		Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
		Json_root.Add(new JsonStringValue("payCode", payCode));
		return true;
	}
};
}
