/*
 * Defines a request message that carries a sequence key and a user key, with binary and JSON
 * serialization. Save writes seqKey, then userKey, then a zero count byte. Load reads in that
 * order and then skips any optional entries the count names. The WithoutOptional variants omit the
 * count byte and must be used as a pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetSpecialBonusPrizeInfo_Req : IDarMsg
{

public uint seqKey;
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

public static uint msgid_ = 1506350324;
public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSpecialBonusPrizeInfo_Req";

public GetSpecialBonusPrizeInfo_Req()
{
Init();
}

public uint GetMessageId()
{return msgid_;}

public string GetMessageName()
{return msgname_;}

/// <summary>
/// Only seqKey is reset here; userKey is already built by its field initializer, and Clear also
/// resets it.
/// </summary>
public void Init()
{
	seqKey = 0;
}

public void Clear()
{
	seqKey = 0;
	userKey.Clear();
}

public IDarMsg NewInstance()
{
	return new GetSpecialBonusPrizeInfo_Req();
}

/// <summary>
/// 4 bytes for seqKey, plus userKey's own length, plus 1 for the count byte that only Save writes.
/// </summary>
public int GetLength()
{
	int len=0;
	len += sizeof(uint);					// seqKey
	len += userKey.GetLength();				// userKey
	len++;						// optSize

	return len;
}

public bool Save(BinaryWriter stream)
{
	byte optSize=0;
	StreamHelper.Save(stream, seqKey);

	if (!userKey.Save(stream))
		return false;

	StreamHelper.Save(stream, optSize);

	return true;
}

public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, seqKey);

	if (!userKey.Save(stream))
		return false;

	return true;
}

public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	byte optSize=0;
	if (!StreamHelper.Load(stream, out optSize, bRequareByteOrder))
		return false;

	// Save always writes a count of 0, so this loop skips nothing in its own output and only moves
	// past entries written by other senders. Each header's low three bits choose a skip of 1, 2, 4
	// or 8 bytes, or, for type 4, an int length followed by that many bytes.
	for(uint i=0;i<optSize;i++)
	{
		ushort head_optValue=0;
		if (!StreamHelper.Load(stream, out head_optValue, bRequareByteOrder))
			return false;
ushort type=(ushort)(head_optValue & 7);
if(type == 0) {
StreamHelper.Skip(stream, 1);
}
else if(type == 1) {
StreamHelper.Skip(stream, 2);
}
else if(type == 2) {
StreamHelper.Skip(stream, 4);
}
else if(type == 3) {
StreamHelper.Skip(stream, 8);
}
else if(type == 4) {
int size=0;
if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
return false;
StreamHelper.Skip(stream, size);
}

	} // for

	return true;
}

public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	return true;
}

public override string ToString()
{
	JsonObjectCollection Json_root = new JsonObjectCollection();
	if (!SaveJSON(Json_root))
		return "{}";
	return Json_root.ToString();
}

public bool SaveJSON(JsonObjectCollection Json_root)
{
	Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
	if (!userKey.SaveJSON(Json_userKey))
		return false;
	Json_root.Add(Json_userKey);
	return true;
}

} // class GetSpecialBonusPrizeInfo_Req

} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
