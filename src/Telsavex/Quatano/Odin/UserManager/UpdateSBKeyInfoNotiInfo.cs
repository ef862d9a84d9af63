/*
 * Carries a long uid, a UserId and an AddSBKeyInfoListResult, serialised in that order and
 * followed by a one-byte trailer count. GetLength counts 8 bytes for uid, the two nested lengths
 * and one byte, which is what Save writes. Load reads the same order and skips any trailer
 * entries. The nested members use their full Save and Load in both the plain and the
 * WithoutOptional forms.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdateSBKeyInfoNotiInfo : IDarMsg
{
	public static uint msgid_ = 2822624265;
	public static string msgname_ = "Odin::UserManager::UpdateSBKeyInfoNotiInfo";
	public UpdateSBKeyInfoNotiInfo()
	{
		Init();
	}

public uint GetMessageId(){ return msgid_;}
public string GetMessageName(){ return msgname_;}
/// <summary>
/// Resets only uid; Clear also resets userId and result.
/// </summary>
public void Init() {
		uid = 0;
	}
public void Clear() {
		uid = 0;
		userId.Clear();
		result.Clear();
	}
public IDarMsg NewInstance() {
		return new UpdateSBKeyInfoNotiInfo();
	}
/// <summary>
/// With nested lengths a and b the total is 8 + a + b + 1; for example, 12 and 20 give 41.
/// </summary>
public int GetLength()
{
	int len = 0;
	len += sizeof(long);
	len += userId.GetLength();
	len += result.GetLength();
	len += sizeof(byte);
	return len;

}
public bool Save(BinaryWriter stream)
{
	StreamHelper.Save(stream, uid);
		if(userId.Save(stream) == false)
		{
			return false;
		}
		if(result.Save(stream) == false)
		{
			return false;
		}
	// Only a zero trailer count is ever written here.
	byte TTVDataSize = 0;
	StreamHelper.Save(stream, TTVDataSize);
	return true;
}
public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, uid);
		if(userId.Save(stream) == false)
		{
			return false;
		}
		if(result.Save(stream) == false)
		{
			return false;
		}
	return true;
}
/// <summary>
/// Returns false at the first failing read, with the fields read before it keeping their newly
/// loaded values.
/// </summary>
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
		if(StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
		{
			return false;
		}
		if(userId.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		if(result.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
// Trailer entries are read only to be skipped: a UInt16 tag, then 1, 2, 4 or 8 bytes, or an int
// length and that many bytes, depending on the tag's low three bits.
byte TTVDataSize = 0;
if(StreamHelper.Load(stream, out TTVDataSize, bRequareByteOrder) == false)
{
return false;
}
for(uint ix = 0; ix < TTVDataSize; ix++)
{
     	UInt16 TTV = 0;
     	if(StreamHelper.Load(stream, out TTV, bRequareByteOrder) == false)
     	{
     		return false;
     	}
     	UInt16 uiT;
		uiT = ((UInt16)(TTV & 0x0007));
		if((DarTagType)uiT == DarTagType.eDarUint8 )
		{
     	StreamHelper.Skip(stream, 1);
		}else if((DarTagType)uiT ==DarTagType.eDarUint16 )
		{
     	StreamHelper.Skip(stream, 2);
		}else if((DarTagType)uiT ==DarTagType.eDarUint32 )
		{
     	StreamHelper.Skip(stream, 4);
		}else if((DarTagType)uiT ==DarTagType.eDarUint64 )
		{
     	StreamHelper.Skip(stream, 8);
		}else if((DarTagType)uiT ==DarTagType.eDarString )
		{
		int datalen = 0;
     	if(StreamHelper.Load(stream, out datalen, bRequareByteOrder) == false)
     	{
     		return false;
     		}
     	StreamHelper.Skip(stream, datalen);
		}
}
	return true;
}
/// <summary>
/// Reads exactly what SaveWithoutOptional writes, with no outer trailer byte.
/// </summary>
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
		if(StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
		{
			return false;
		}
		if(userId.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		if(result.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
	return true;
}
public override string ToString()
{
	JsonObjectCollection Json_root = new JsonObjectCollection();

	if(SaveJSON(Json_root) == false)
	{
		return "{}";
	}
	return Json_root.ToString();
}
/// <summary>
/// uid is added as a JSON string, and userId and result get named nested objects. A failure returns
/// false before the later keys are added.
/// </summary>
public bool SaveJSON(JsonObjectCollection Json_root)
{
		Json_root.Add(new JsonStringValue("uid", uid.ToString()));
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if(userId.SaveJSON(Json_userId) == false)
		{
			return false;
		}
		Json_root.Add(Json_userId);
		JsonObjectCollection Json_result = new JsonObjectCollection("result");
		if(result.SaveJSON(Json_result) == false)
		{
			return false;
		}
		Json_root.Add(Json_result);
	return true;
}
public long uid;
public UserId userId = new UserId();
public AddSBKeyInfoListResult result = new AddSBKeyInfoListResult();
};
}
