/*
 * Defines a request message carrying a sequence key, a user key, a game id string, two ints and a
 * list of target user keys. Save writes them in declaration order, followed by a zero byte
 * counting optional entries. Load reads them back in the same order and skips any optional
 * entries. The WithoutOptional methods omit that byte and must be used together. GetLength counts
 * the game id by its encoded byte length, so that field's size varies with content.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetTableListByFriendList_Req : IDarMsg
{

public uint seqKey;
public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
/// <summary>
/// Must not be null: GetLength passes it to GetByteCount, which throws on null, so Init and Clear
/// set it to an empty string.
/// </summary>
public string gameId;
/// <summary>
/// startRankIndex and then getCnt are each written as a 4-byte int, in that order.
/// </summary>
public int startRankIndex;
public int getCnt;
public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();

public static uint msgid_ = 1043495538;
public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByFriendList_Req";

public GetTableListByFriendList_Req()
{
Init();
}

public uint GetMessageId()
{return msgid_;}

public string GetMessageName()
{return msgname_;}

/// <summary>
/// userKey and targetUserKeyList are not touched here because the field initializers have already
/// created them.
/// </summary>
public void Init()
{
	seqKey = 0;
	gameId = string.Empty;
	startRankIndex = 0;
	getCnt = 0;
}

public void Clear()
{
	seqKey = 0;
	userKey.Clear();
	gameId = string.Empty;
	startRankIndex = 0;
	getCnt = 0;
	targetUserKeyList.Clear();
}

public IDarMsg NewInstance()
{
	return new GetTableListByFriendList_Req();
}

public int GetLength()
{
	int len=0;
	len += sizeof(uint);					// seqKey
	len += userKey.GetLength();				// userKey
	// Counts the string as an int prefix plus its encoded bytes; for example, if the encoder gives
	// one byte per ASCII character, "ab" adds 4 + 2 = 6, and an empty string adds 4.
	len += sizeof(int);						// gameId length
	len += StreamHelper.defaultEncoder_.GetByteCount(gameId);						// string length
	len += sizeof(int);					// startRankIndex
	len += sizeof(int);					// getCnt
	len += targetUserKeyList.GetLength();				// targetUserKeyList
	len++;						// optSize

	return len;
}

public bool Save(BinaryWriter stream)
{
	byte optSize=0;
	StreamHelper.Save(stream, seqKey);

	if (!userKey.Save(stream))
		return false;

	StreamHelper.Save(stream, gameId);

	StreamHelper.Save(stream, startRankIndex);

	StreamHelper.Save(stream, getCnt);

	if (!targetUserKeyList.Save(stream))
		return false;

	StreamHelper.Save(stream, optSize);

	return true;
}

public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, seqKey);

	if (!userKey.Save(stream))
		return false;

	StreamHelper.Save(stream, gameId);

	StreamHelper.Save(stream, startRankIndex);

	StreamHelper.Save(stream, getCnt);

	if (!targetUserKeyList.Save(stream))
		return false;

	return true;
}

/// <summary>
/// The read order must match Save exactly: seqKey, userKey, gameId, startRankIndex, getCnt,
/// targetUserKeyList, then the count byte.
/// </summary>
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
		return false;

	if (!targetUserKeyList.Load(stream, bRequareByteOrder))
		return false;

	byte optSize=0;
	if (!StreamHelper.Load(stream, out optSize, bRequareByteOrder))
		return false;

	for(uint i=0;i<optSize;i++)
	{
		ushort head_optValue=0;
		if (!StreamHelper.Load(stream, out head_optValue, bRequareByteOrder))
			return false;
// The header's low three bits select the skip size; for example, a header of 12 gives 12 & 7 = 4,
// so an int length is read and that many bytes are skipped.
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

/// <summary>
/// Stops after targetUserKeyList without reading a count byte, so it only fits streams written by
/// SaveWithoutOptional.
/// </summary>
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!userKey.Load(stream, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
		return false;

	if (!targetUserKeyList.Load(stream, bRequareByteOrder))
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

/// <summary>
/// Each nested object goes into its own named collection, which is added to the root only after its
/// SaveJSON succeeds; on failure, false is returned and the nested object is left out.
/// </summary>
public bool SaveJSON(JsonObjectCollection Json_root)
{
	Json_root.Add(new JsonNumericValue("seqKey", seqKey));
	JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
	if (!userKey.SaveJSON(Json_userKey))
		return false;
	Json_root.Add(Json_userKey);
	Json_root.Add(new JsonStringValue("gameId", gameId));
	Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
	Json_root.Add(new JsonNumericValue("getCnt", getCnt));
	JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
	if (!targetUserKeyList.SaveJSON(Json_targetUserKeyList))
		return false;
	Json_root.Add(Json_targetUserKeyList);
	return true;
}

} // class GetTableListByFriendList_Req

} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
