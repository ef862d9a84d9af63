/*
 * Holds a list of UpdatePotSmallInfo items and serialises it as an int count, each item's own Save
 * output, then a one-byte trailer count. Load builds a new UpdatePotSmallInfo for each entry and
 * appends it, so items present before the call are kept. GetLength adds up the items' own lengths,
 * so the total matches the stream only while each item's GetLength matches what its Save writes.
 */
using Telsavex.Quatano.Odin.UserManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdatePotSmallInfoList : IDarMsg
{
	public static uint msgid_ = 3034738036;
	public static string msgname_ = "Odin::UserManager::UpdatePotSmallInfoList";
	public UpdatePotSmallInfoList()
	{
		Init();
	}

public uint GetMessageId(){ return msgid_;}
public string GetMessageName(){ return msgname_;}
/// <summary>
/// Nothing to reset: the list comes from its field initialiser, and only Clear empties it.
/// </summary>
public void Init() {
	}
public void Clear() {
		smallInfoList.Clear();
	}
public IDarMsg NewInstance() {
		return new UpdatePotSmallInfoList();
	}
/// <summary>
/// An empty list gives 4 + 1 = 5 bytes; each item adds its own GetLength.
/// </summary>
public int GetLength()
{
	int len = 0;
	len += sizeof(Int32);
	for(int ix = 0; ix < smallInfoList.Count; ix++)
	{
	len += smallInfoList[ix].GetLength();
	}
	len += sizeof(byte);
	return len;

}
/// <summary>
/// Returns false at the first item whose Save fails, with the count and the earlier items already
/// written.
/// </summary>
public bool Save(BinaryWriter stream)
{
	int count;
	byte TTVDataSize = 0;
	count = smallInfoList.Count;
	StreamHelper.Save(stream, count);
	int smallInfoList_count = smallInfoList.Count;
	for(int ix = 0; ix < smallInfoList_count; ix++)
	{
		if(smallInfoList[ix].Save(stream) == false)
		{
			return false;
		}
	}
	StreamHelper.Save(stream, TTVDataSize);
	return true;
}
public bool SaveWithoutOptional(BinaryWriter stream)
{
	int count;
	count = smallInfoList.Count;
	StreamHelper.Save(stream, count);
	int smallInfoList_count = smallInfoList.Count;
	for(int ix = 0; ix < smallInfoList_count; ix++)
	{
		if(smallInfoList[ix].Save(stream) == false)
		{
			return false;
		}
	}
	return true;
}
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
	int smallInfoList_count;
		if(StreamHelper.Load(stream, out smallInfoList_count, bRequareByteOrder) == false)
		{
			return false;
		}
	// An item is added only after its Load succeeds, so on failure the list holds the items read
	// so far and not the partly read one.
	for(int ix = 0; ix < smallInfoList_count; ix++)
	{
		UpdatePotSmallInfo NS_smallInfoList = new UpdatePotSmallInfo();
		if(NS_smallInfoList.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		smallInfoList.Add(NS_smallInfoList);
	}
// Trailer: a count byte, then that many tagged entries. Each is skipped by the size its tag's low
// three bits select, with strings skipping an int-prefixed length.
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
/// Paired with SaveWithoutOptional: no trailer byte is read, though each item is still read with
/// its full Load.
/// </summary>
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
	int smallInfoList_count;
		if(StreamHelper.Load(stream, out smallInfoList_count, bRequareByteOrder) == false)
		{
			return false;
		}
	for(int ix = 0; ix < smallInfoList_count; ix++)
	{
		UpdatePotSmallInfo NS_smallInfoList = new UpdatePotSmallInfo();
		if(NS_smallInfoList.Load(stream, bRequareByteOrder) == false)
		{
			return false;
		}
		smallInfoList.Add(NS_smallInfoList);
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
/// Each item goes into its own unnamed object inside the smallInfoList array. On any item failure
/// the array is never attached to Json_root.
/// </summary>
public bool SaveJSON(JsonObjectCollection Json_root)
{
		JsonArrayCollection Json_smallInfoList = new JsonArrayCollection("smallInfoList");
		for(int ix = 0; ix < smallInfoList.Count; ix++)
		{
		JsonObjectCollection jo_smallInfoList = new JsonObjectCollection();
				if(smallInfoList[ix].SaveJSON(jo_smallInfoList) == false)
		{
			return false;
		}
			Json_smallInfoList.Add(jo_smallInfoList);
		}
		Json_root.Add(Json_smallInfoList);
	return true;
}
public List<UpdatePotSmallInfo> smallInfoList = new List<UpdatePotSmallInfo>();
};
}
