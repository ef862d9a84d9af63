/*
 * Defines a binary message carrying a sequence key, an error code, a user key and special bonus
 * info, with matching write, read and JSON routines. Save writes the four fields in declaration
 * order and then a zero count byte. Load reads them back in the same order and then skips any
 * optional entries the count announces. The WithoutOptional pair leaves out that count byte, so
 * each writer must be paired with its own reader. GetLength predicts the byte count that Save
 * produces.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetSpecialBonusInfo_Res : IDarMsg
{

public uint seqKey;
public uint errorCode;
/// <summary>
/// Created by the field initializer, so this and specialBonusInfo are never null on a new object;
/// Init leaves them alone and Clear resets them in place.
/// </summary>
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
public Telsavex.Quatano.CALVOBEX.CasinoStar.SpecialBonusInfo specialBonusInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.SpecialBonusInfo();

public static uint msgid_ = 3726804893;
public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSpecialBonusInfo_Res";

public GetSpecialBonusInfo_Res()
{
Init();
}

public uint GetMessageId()
{return msgid_;}

public string GetMessageName()
{return msgname_;}

public void Init()
{
	seqKey = 0;
	errorCode = 0;
}

public void Clear()
{
	seqKey = 0;
	errorCode = 0;
	userKey.Clear();
	specialBonusInfo.Clear();
}

public IDarMsg NewInstance()
{
	return new GetSpecialBonusInfo_Res();
}

/// <summary>
/// The sum matches Save byte for byte, including the trailing count byte: 4 + 4 + the two nested
/// lengths + 1. SaveWithoutOptional writes one byte fewer.
/// </summary>
public int GetLength()
{
	int len=0;
	len += sizeof(uint);					// seqKey
	len += sizeof(uint);					// errorCode
	len += userKey.GetLength();				// userKey
	len += specialBonusInfo.GetLength();				// specialBonusInfo
	len++;						// optSize

	return len;
}

public bool Save(BinaryWriter stream)
{
	byte optSize=0;
	StreamHelper.Save(stream, seqKey);

	StreamHelper.Save(stream, errorCode);

	if (!userKey.Save(stream))
		return false;

	if (!specialBonusInfo.Save(stream))
		return false;

	StreamHelper.Save(stream, optSize);

	return true;
}

public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, seqKey);

	StreamHelper.Save(stream, errorCode);

	if (!userKey.Save(stream))
		return false;

	if (!specialBonusInfo.Save(stream))
		return false;

	return true;
}

/// <summary>
/// Stops at the first field that fails and returns false; fields read before that keep their new
/// values, and later ones keep their old ones.
/// </summary>
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	if (!specialBonusInfo.Load(stream, bRequareByteOrder))
		return false;

	byte optSize=0;
	if (!StreamHelper.Load(stream, out optSize, bRequareByteOrder))
		return false;

	for(uint i=0;i<optSize;i++)
	{
		ushort head_optValue=0;
		if (!StreamHelper.Load(stream, out head_optValue, bRequareByteOrder))
			return false;
// The low three bits of the header pick how many bytes to skip; for example, a header of 10 gives
// 10 & 7 = 2, so four bytes are skipped.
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
// Type 4 is length-prefixed: an int size is read first, then that many bytes are skipped.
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

	if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	if (!specialBonusInfo.Load(stream, bRequareByteOrder))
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
	Json_root.Add(new JsonNumericValue("errorCode", errorCode));
	JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
	if (!userKey.SaveJSON(Json_userKey))
		return false;
	Json_root.Add(Json_userKey);
	JsonObjectCollection Json_specialBonusInfo = new JsonObjectCollection("specialBonusInfo");
	if (!specialBonusInfo.SaveJSON(Json_specialBonusInfo))
		return false;
	Json_root.Add(Json_specialBonusInfo);
	return true;
}

} // class GetSpecialBonusInfo_Res

} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
