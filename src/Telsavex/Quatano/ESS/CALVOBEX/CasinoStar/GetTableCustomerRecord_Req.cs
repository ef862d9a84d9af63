namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public class GetTableCustomerRecord_Req : IDarMsg
{
	public GetTableCustomerRecord_Req()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return msgid_;
	}

	public string GetMessageName()
	{
		return msgname_;
	}
	public void Init()
	{
		seqKey = 0;
		tableUid = 0;
	}
	public void Clear()
	{
		seqKey = 0;
		tableUid = 0;
	}
	public IDarMsg NewInstance()
	{
		return new GetTableCustomerRecord_Req();
	}

	public int GetLength()
	{
		// Must match what Save writes: 4 (seqKey) + 8 (tableUid) + 1 (optional count) = 13 bytes.
		int len = 0;
		len += 4;
		len += 8;
		len += 1;	// optional data block
		return len;
	}
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, tableUid);
		// Save always writes an optional count of zero, so Load reads no optional fields back from
		// it.
		byte optionalData = 0;
		StreamHelper.Save(stream, optionalData);
		return true;
	}
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, tableUid);
		return true;
	}
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
			return false;
		// A single byte, so at most 255 optional fields can follow.
		byte opTlvCount = 0;
		if (!StreamHelper.Load(stream, out opTlvCount, bRequareByteOrder))
			return false;
		for (uint i = 0; i < opTlvCount; ++i) {
			ushort usTlvFlag = 0;
			if (!StreamHelper.Load(stream, out usTlvFlag, bRequareByteOrder))
				return false;
			// Only the low three bits of the flag give the field's type: 0–3 skip fixed 1, 2, 4 or
			// 8 byte values, 4 reads an int length and skips that many bytes, and 5–7 skip
			// nothing.
			ushort tlvType = (ushort)(usTlvFlag & 0x07);
			switch (tlvType) {
				case 0: StreamHelper.Skip(stream, 1); break;
				case 1: StreamHelper.Skip(stream, 2); break;
				case 2: StreamHelper.Skip(stream, 4); break;
				case 3:	StreamHelper.Skip (stream, 8); break;
				case 4: {
						int opTlvLun = 0;
						if (!StreamHelper.Load(stream, out opTlvLun, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, opTlvLun);
						break;
					}
				default: break;
			}	
		}
		return true;
	}
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
			return false;
		return true;
	}
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json))
			return "{}";
		return json.ToString();
	}
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
		// tableUid is written as a string while seqKey is a number.
		Json_root.Add(new System.Net.Json.JsonStringValue("tableUid", tableUid.ToString()));
		return true;
	}

	public uint seqKey;
	public long tableUid;
	public static uint msgid_ = 4076465331;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableCustomerRecord_Req";
}
}
