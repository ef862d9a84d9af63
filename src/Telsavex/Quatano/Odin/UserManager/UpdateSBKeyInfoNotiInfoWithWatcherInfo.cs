/*
 * Wraps a list of long watcher entries with an UpdateSBKeyInfoNotiInfo, and converts the pair to
 * and from a binary stream and to JSON. The layout is an int count, that many longs, notiInfo
 * written with its full Save, then a one-byte trailer count. Load reads the same order and skips
 * trailer entries. Watchers read by Load are appended to whatever watcherList already holds, so
 * Clear is needed to empty it before reusing an instance.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdateSBKeyInfoNotiInfoWithWatcherInfo : IDarMsg
{
	public static uint msgid_ = 3994701545;
	public static string msgname_ = "Odin::UserManager::UpdateSBKeyInfoNotiInfoWithWatcherInfo";
	public UpdateSBKeyInfoNotiInfoWithWatcherInfo()
	{
		Init();
	}

public uint GetMessageId(){ return msgid_;}
public string GetMessageName(){ return msgname_;}
/// <summary>
/// Resets only the list; Clear also resets notiInfo.
/// </summary>
public void Init() {
		watcherList.Clear();
	}
public void Clear() {
		watcherList.Clear();
		notiInfo.Clear();
	}
public IDarMsg NewInstance() {
		return new UpdateSBKeyInfoNotiInfoWithWatcherInfo();
	}
/// <summary>
/// Three watchers give 4 + 24 + 1 = 29 bytes plus the length of notiInfo.
/// </summary>
public int GetLength()
{
	int len = 0;
	len += sizeof(Int32);
	len += watcherList.Count * sizeof(long);
	len += notiInfo.GetLength();
	len += sizeof(byte);
	return len;

}
public bool Save(BinaryWriter stream)
{
		// The count goes first so that Load knows how many longs to read before notiInfo begins.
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
		if(notiInfo.Save(stream) == false)
		{
			return false;
		}
	return true;
}
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
		int watcherList_count;
		if(StreamHelper.Load(stream, out watcherList_count, bRequareByteOrder) == false)
		{
			return false;
		}
		// A count of zero or less reads no longs and goes straight to notiInfo.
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
// A count byte, then that many tagged trailer entries, all skipped rather than stored.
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
		// The mask keeps bits 0 to 2, so a tag of 0x000D gives 5. Any value outside the listed
		// types skips no payload.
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
		// The int length read here decides how many string bytes are skipped.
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
/// Mirrors SaveWithoutOptional: no outer trailer byte, while notiInfo is still read with its full
/// Load.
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
/// Each watcher becomes a JSON string in list order. If notiInfo fails, the watcher array is
/// already in Json_root when false is returned.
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
	return true;
}
/// <summary>
/// Each entry takes a fixed 8 bytes on the stream, which GetLength relies on.
/// </summary>
public List<long> watcherList = new List<long>();
public UpdateSBKeyInfoNotiInfo notiInfo = new UpdateSBKeyInfoNotiInfo();
};
}
