/*
 * Holds a pot update made of five long values plus a nested UpdatePotSmallInfoList, and converts
 * it to and from a binary stream and to JSON. Save writes the five longs in declaration order,
 * then the list, then a one-byte trailer count of zero. Load reads the same order and then skips
 * any trailer entries it finds, so Save, Load and GetLength must keep the same field order. The
 * WithoutOptional pair drops only this object's own trailer byte, and ToString is built on
 * SaveJSON.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdatePotNotiInfo : IDarMsg
{
	/// <summary>
	/// Static identifiers returned by GetMessageId and GetMessageName; every instance, including
	/// those made by NewInstance, reports the same pair.
	/// </summary>
	public static uint msgid_ = 2927738965;
	public static string msgname_ = "Odin::UserManager::UpdatePotNotiInfo";
	public UpdatePotNotiInfo()
	{
		Init();
	}

public uint GetMessageId(){ return msgid_;}
public string GetMessageName(){ return msgname_;}
public void Init() {
		uid = 0;
		addMainPotMoney = 0;
		addTotalPotMoney = 0;
		mainPotMoney = 0;
		totPotMoney = 0;
	}
/// <summary>
/// Unlike Init, this also empties infoList, which matters before reusing an instance because the
/// list's Load appends items rather than replacing them.
/// </summary>
public void Clear() {
		uid = 0;
		addMainPotMoney = 0;
		addTotalPotMoney = 0;
		mainPotMoney = 0;
		totPotMoney = 0;
		infoList.Clear();
	}
public IDarMsg NewInstance() {
		return new UpdatePotNotiInfo();
	}
/// <summary>
/// Byte count of what Save writes: five 8-byte longs, the list's own length and one trailer byte.
/// With an empty list that is 40 + (4 + 1) + 1 = 46.
/// </summary>
public int GetLength()
{
	int len = 0;
	len += sizeof(long);
	len += sizeof(long);
	len += sizeof(long);
	len += sizeof(long);
	len += sizeof(long);
	len += infoList.GetLength();
	len += sizeof(byte);
	return len;

}
public bool Save(BinaryWriter stream)
{
	StreamHelper.Save(stream, uid);
	StreamHelper.Save(stream, addMainPotMoney);
	StreamHelper.Save(stream, addTotalPotMoney);
	StreamHelper.Save(stream, mainPotMoney);
	StreamHelper.Save(stream, totPotMoney);
		if(infoList.Save(stream) == false)
		{
			return false;
		}
	// No trailer entries are written, only a zero count; this byte is the final sizeof(byte)
	// counted in GetLength.
	byte TTVDataSize = 0;
	StreamHelper.Save(stream, TTVDataSize);
	return true;
}
public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, uid);
	StreamHelper.Save(stream, addMainPotMoney);
	StreamHelper.Save(stream, addTotalPotMoney);
	StreamHelper.Save(stream, mainPotMoney);
	StreamHelper.Save(stream, totPotMoney);
		if(infoList.Save(stream) == false)
		{
			return false;
		}
	return true;
}
/// <summary>
/// Reads fields in Save's order and returns false at the first failed read, leaving the fields read
/// before it already overwritten.
/// </summary>
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
		if(StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out addMainPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out addTotalPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(infoList.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
// Trailer: a count byte, then that many entries, each a UInt16 tag followed by a payload whose
// size the tag decides. Everything read here is discarded.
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
		// The mask keeps bits 0 to 2, so a tag of 0x000B gives 3 and 0x0010 gives 0. A value
		// matching none of the listed types skips nothing after the tag.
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
		// String entries carry an int length prefix, and exactly that many bytes are skipped after
		// it.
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
/// Counterpart of SaveWithoutOptional: no trailer byte is read, so given Save output it leaves that
/// byte unread in the stream.
/// </summary>
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
		if(StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out addMainPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out addTotalPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) == false)
		{
			return false;
		}
		if(infoList.Load(stream, bRequareByteOrder) == false)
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
/// Every number is added as a JSON string through ToString rather than as a JSON number. If the
/// nested list fails, false is returned with the earlier keys already added to Json_root.
/// </summary>
public bool SaveJSON(JsonObjectCollection Json_root)
{
		Json_root.Add(new JsonStringValue("uid", uid.ToString()));
		Json_root.Add(new JsonStringValue("addMainPotMoney", addMainPotMoney.ToString()));
		Json_root.Add(new JsonStringValue("addTotalPotMoney", addTotalPotMoney.ToString()));
		Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
		Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
		JsonObjectCollection Json_infoList = new JsonObjectCollection("infoList");
		if(infoList.SaveJSON(Json_infoList) == false)
		{
			return false;
		}
		Json_root.Add(Json_infoList);
	return true;
}
public long uid;
public long addMainPotMoney;
public long addTotalPotMoney;
public long mainPotMoney;
public long totPotMoney;
public UpdatePotSmallInfoList infoList = new UpdatePotSmallInfoList();
};
}
