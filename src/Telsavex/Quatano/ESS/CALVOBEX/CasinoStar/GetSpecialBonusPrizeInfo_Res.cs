/*
 * Defines a response message with a sequence key, an error code, a user key and special bonus
 * info, laid out the same way as the other bonus response. Save and Load walk the fields in
 * declaration order, and Save ends with a zero byte counting optional entries. Load reads that
 * count and skips each entry by a size taken from its header. The WithoutOptional methods drop the
 * count byte, so output from one pair cannot be read by the other.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetSpecialBonusPrizeInfo_Res : IDarMsg
{

public uint seqKey;
public uint errorCode;
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
/// <summary>
/// Built by the field initializer, so it is never null after construction; Clear resets it in place
/// rather than replacing it.
/// </summary>
public Telsavex.Quatano.CALVOBEX.CasinoStar.SpecialBonusInfo specialBonusInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.SpecialBonusInfo();

public static uint msgid_ = 523700551;
public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSpecialBonusPrizeInfo_Res";

public GetSpecialBonusPrizeInfo_Res()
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
	return new GetSpecialBonusPrizeInfo_Res();
}

/// <summary>
/// Example: 4 for seqKey, 4 for errorCode, the two nested lengths, and 1 for the count byte gives 9
/// bytes plus whatever userKey and specialBonusInfo report.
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

/// <summary>
/// StreamHelper.Save results are not checked; only the nested Save calls can end the write early
/// with false, after the earlier fields are already in the stream.
/// </summary>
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

	// One pass per optional entry: a ushort header is read, and its low three bits decide how far
	// to move forward in the stream.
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
// For type 4 the entry carries its own int length, read before skipping that many bytes.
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

/// <summary>
/// When any nested SaveJSON fails, the partly filled collection is dropped and "{}" is returned
/// instead.
/// </summary>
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

} // class GetSpecialBonusPrizeInfo_Res

} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
