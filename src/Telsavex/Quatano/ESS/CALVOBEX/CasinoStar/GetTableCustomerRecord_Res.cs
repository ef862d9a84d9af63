/*
 * Defines a response message holding a sequence key, an error code, a table id and a list of table
 * customer records. Save writes these in order and adds a zero count byte for optional entries.
 * Load reads them in the same order and then skips whatever optional entries the count announces.
 * GetLength mirrors Save, and SaveJSON renders the same fields as a JSON object for ToString.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetTableCustomerRecord_Res : IDarMsg
{

public uint seqKey;
public uint errorCode;
/// <summary>
/// An 8-byte signed value on the wire; in JSON it is written as a string.
/// </summary>
public long tableUid;
public Telsavex.Quatano.CALVOBEX.CasinoStar.TableCustomerRecordList customerRecordList = new Telsavex.Quatano.CALVOBEX.CasinoStar.TableCustomerRecordList();

public static uint msgid_ = 3226408831;
public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableCustomerRecord_Res";

public GetTableCustomerRecord_Res()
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
	tableUid = 0;
}

public void Clear()
{
	seqKey = 0;
	errorCode = 0;
	tableUid = 0;
	customerRecordList.Clear();
}

public IDarMsg NewInstance()
{
	return new GetTableCustomerRecord_Res();
}

/// <summary>
/// Example: the fixed part is 4 + 4 + 8 = 16 bytes, then the list's own length, then 1 for the
/// count byte, so an empty list adds only what customerRecordList.GetLength reports.
/// </summary>
public int GetLength()
{
	int len=0;
	len += sizeof(uint);					// seqKey
	len += sizeof(uint);					// errorCode
	len += sizeof(long);					// tableUid
	len += customerRecordList.GetLength();				// customerRecordList
	len++;						// optSize

	return len;
}

public bool Save(BinaryWriter stream)
{
	byte optSize=0;
	StreamHelper.Save(stream, seqKey);

	StreamHelper.Save(stream, errorCode);

	StreamHelper.Save(stream, tableUid);

	if (!customerRecordList.Save(stream))
		return false;

	StreamHelper.Save(stream, optSize);

	return true;
}

public bool SaveWithoutOptional(BinaryWriter stream)
{
	StreamHelper.Save(stream, seqKey);

	StreamHelper.Save(stream, errorCode);

	StreamHelper.Save(stream, tableUid);

	if (!customerRecordList.Save(stream))
		return false;

	return true;
}

/// <summary>
/// Each read must succeed before the next is tried; a short stream returns false with the fields
/// read so far already overwritten.
/// </summary>
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
	if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
		return false;

	if (!customerRecordList.Load(stream, bRequareByteOrder))
		return false;

	byte optSize=0;
	if (!StreamHelper.Load(stream, out optSize, bRequareByteOrder))
		return false;

	for(uint i=0;i<optSize;i++)
	{
		ushort head_optValue=0;
		if (!StreamHelper.Load(stream, out head_optValue, bRequareByteOrder))
			return false;
// Masking with 7 keeps the low three bits: types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 reads
// an int length first.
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

	if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		return false;

	if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
		return false;

	if (!customerRecordList.Load(stream, bRequareByteOrder))
		return false;

	return true;
}

/// <summary>
/// Builds the JSON text through SaveJSON and falls back to "{}" when the nested list cannot write
/// itself.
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
	// Written as a decimal string, unlike the uint fields, so a value beyond 2^53 keeps every
	// digit for readers that hold JSON numbers as doubles.
	Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
	JsonObjectCollection Json_customerRecordList = new JsonObjectCollection("customerRecordList");
	if (!customerRecordList.SaveJSON(Json_customerRecordList))
		return false;
	Json_root.Add(Json_customerRecordList);
	return true;
}

} // class GetTableCustomerRecord_Res

} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
