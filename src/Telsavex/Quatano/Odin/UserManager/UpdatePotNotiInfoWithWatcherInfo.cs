/*
 * Wraps a list of long watcher entries together with an UpdatePotNotiInfo and a PotMoneyInfo, and
 * converts the whole to and from a binary stream and to JSON. The stream layout is an int count,
 * that many longs, notiInfo, currentPotInfo, then a one-byte trailer count, and Save, Load and
 * GetLength all follow this order. The nested objects are always written and read with their full
 * Save and Load, so the WithoutOptional pair removes only the outer trailer byte. Load appends
 * watchers to whatever the list already holds.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdatePotNotiInfoWithWatcherInfo : IDarMsg
{
	public static uint msgid_ = 3254857800;
	public static string msgname_ = "Odin::UserManager::UpdatePotNotiInfoWithWatcherInfo";
	public UpdatePotNotiInfoWithWatcherInfo()
	{
		Init();
	}

public uint GetMessageId(){ return msgid_;}
public string GetMessageName(){ return msgname_;}
/// <summary>
/// Resets only watcherList; Clear is the method that also resets the two nested objects.
/// </summary>
public void Init() {
		watcherList.Clear();
	}
public void Clear() {
		watcherList.Clear();
		notiInfo.Clear();
		currentPotInfo.Clear();
	}
public IDarMsg NewInstance() {
		return new UpdatePotNotiInfoWithWatcherInfo();
	}
/// <summary>
/// A 4-byte count, 8 bytes per watcher, the two nested lengths and the trailer byte. Two watchers
/// give 4 + 16 + 1 = 21 bytes on top of the nested parts.
/// </summary>
public int GetLength()
{
	int len = 0;
	len += sizeof(Int32);
	len += watcherList.Count * sizeof(long);
	len += notiInfo.GetLength();
	len += currentPotInfo.GetLength();
	len += sizeof(byte);
	return len;

}
public bool Save(BinaryWriter stream)
{
		// The count is written first and the loop bound is captured once, so the list has to stay
		// unchanged while Save runs for the count and entries to agree.
		StreamHelper.Save(stream, watcherList.Count);
	int watcherList_count = watcherList.Count;
	for(int ix = 0; ix < watcherList_count; ix++)
	{
	StreamHelper.Save(stream, watcherList[ix]);
	}
		if(notiInfo.Save(stream) == false)
		{
			return false;
		}
		if(currentPotInfo.Save(stream) == false)
		{
			return false;
		}
	byte TTVDataSize = 0;
	StreamHelper.Save(stream, TTVDataSize);
	return true;
}
public bool SaveWithoutOptional(BinaryWriter stream)
{
		StreamHelper.Save(stream, watcherList.Count);
	int watcherList_count = watcherList.Count;
	for(int ix = 0; ix < watcherList_count; ix++)
	{
	StreamHelper.Save(stream, watcherList[ix]);
	}
		// The nested objects still use their full Save here, so their own trailer bytes remain in
		// the stream.
		if(notiInfo.Save(stream) == false)
		{
			return false;
		}
		if(currentPotInfo.Save(stream) == false)
		{
			return false;
		}
	return true;
}
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
		int watcherList_count;
		// A zero or negative count reads no entries. Each entry read is appended after any already
		// in the list.
		if(StreamHelper.Load(stream, out watcherList_count, bRequareByteOrder) == false)
		{
			return false;
		}
		for(int ix = 0; ix < watcherList_count; ix++)
		{
		long NS_watcherList;
		if(StreamHelper.Load(stream, out NS_watcherList, bRequareByteOrder) == false)
		{
			return false;
		}
		watcherList.Add(NS_watcherList);
		}
		if(notiInfo.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		if(currentPotInfo.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
// Same trailer layout that Save writes: a count byte, then entries skipped according to the low
// three bits of each tag. Nothing read here is kept.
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
		// Only the low three bits choose the payload size; higher bits of the tag are ignored.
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
/// Matches SaveWithoutOptional: the nested objects are read with their full Load, because their
/// trailers were written with their full Save.
/// </summary>
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
		int watcherList_count;
		if(StreamHelper.Load(stream, out watcherList_count, bRequareByteOrder) == false)
		{
			return false;
		}
		for(int ix = 0; ix < watcherList_count; ix++)
		{
		long NS_watcherList;
		if(StreamHelper.Load(stream, out NS_watcherList, bRequareByteOrder) == false)
		{
			return false;
		}
		watcherList.Add(NS_watcherList);
		}
		if(notiInfo.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		if(currentPotInfo.Load(stream, bRequareByteOrder) == false)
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
/// Watchers become JSON strings in list order, and each nested object goes into its own named
/// collection. A nested failure returns false, leaving the entries added before it in Json_root.
/// </summary>
public bool SaveJSON(JsonObjectCollection Json_root)
{
		JsonArrayCollection Json_watcherList = new JsonArrayCollection("watcherList");
		for(int ix = 0; ix < watcherList.Count; ix++)
		{
			Json_watcherList.Add(new JsonStringValue(watcherList[ix].ToString()));
		}
		Json_root.Add(Json_watcherList);
		JsonObjectCollection Json_notiInfo = new JsonObjectCollection("notiInfo");
		if(notiInfo.SaveJSON(Json_notiInfo) == false)
		{
			return false;
		}
		Json_root.Add(Json_notiInfo);
		JsonObjectCollection Json_currentPotInfo = new JsonObjectCollection("currentPotInfo");
		if(currentPotInfo.SaveJSON(Json_currentPotInfo) == false)
		{
			return false;
		}
		Json_root.Add(Json_currentPotInfo);
	return true;
}
public List<long> watcherList = new List<long>();
public UpdatePotNotiInfo notiInfo = new UpdatePotNotiInfo();
public PotMoneyInfo currentPotInfo = new PotMoneyInfo();
};
}
