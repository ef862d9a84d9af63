/*
 * Defines two request messages that share one wire layout: each writes its fixed fields in order,
 * then a one-byte count of optional entries, and each entry is a ushort tag followed by its value.
 * The tag carries a type number in its upper bits and a size code in its low three bits. Load
 * reads the same order back and skips entries whose type it does not handle, using the size code.
 * The WithoutOptional pair reads and writes only the fixed fields with no count byte, so each must
 * be paired with the other.
 */
using System.IO;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.ESS.HostManager{
public class GetTable_Req: IDarMsg{
	/// <summary>
	/// The message id and name are public static fields that are not readonly, so assigning them
	/// changes them for every instance.
	/// </summary>
	public static uint msgid_ = 2477072370;
	public static string msgname_ = "ESS::HostManager::GetTable_Req";

	public GetTable_Req() {Init();}
    public uint GetMessageId() {return msgid_;}
    public string GetMessageName() {return msgname_;}

	public uint seqKey;
	public Int64 tuid;
	public bool needGameServerInfo;

	/// <summary>
	/// Clear sets the same defaults as Init, and the constructor calls Init, so a new instance and
	/// a cleared one are identical.
	/// </summary>
	public void Init() {
		seqKey= 0;
		tuid= 0;
		needGameServerInfo= false;
	}
	public void Clear() {
		seqKey= 0;
		tuid= 0;
		needGameServerInfo= false;
	}
    public IDarMsg NewInstance()
    {
        return new GetTable_Req();
    }
    public int GetLength()
	{
		int len = 0;
		// Counts 4 bytes for seqKey, 8 for tuid and 1 for the optional count byte.
		len += 4; len += 8; len++;
		// Counts the 2-byte tag and the 1-byte bool for the one optional entry, so the total is 16
		// bytes and matches what Save writes.
		len += 2; len += 1; 
		return len;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, tuid);
		byte optiCnt = (byte)1;
		StreamHelper.Save(stream , optiCnt);
		// The tag 17232 splits as 17232 >> 3 = 2154, which is the type Load matches, and 17232 & 7
		// = 0, which is the size code for a single byte, fitting the bool that follows.
		ushort val = 17232;
		StreamHelper.Save(stream , val);
		StreamHelper.Save(stream, needGameServerInfo);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, tuid);
		return true;
	}
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Each read returns false at the first failure, and fields read before that point keep
		// their new values.
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out tuid, bRequareByteOrder)) { return false; }
		byte optiCnt = 0;
		if (false == StreamHelper.Load(stream, out optiCnt , bRequareByteOrder)) {return false;}
		// Entries are handled in stream order, so a type that appears twice overwrites the earlier
		// value.
		for (uint o = 0; o < optiCnt; o++) {
			ushort val = 0;
			if (false == StreamHelper.Load(stream, out val , bRequareByteOrder)) {return false;}
			ushort typ = (ushort)(val >> 3);
			ushort loadMethod = (ushort)(val & 0x0007);
			switch (typ) {
			case 2154: if (false == StreamHelper.Load(stream, out needGameServerInfo, bRequareByteOrder)) { return false; } break;
			default: {
				    // Unknown entries are skipped by size code: 0, 1, 2 and 3 skip 1, 2, 4 and 8
				    // bytes, and 4 reads an int length and then skips that many bytes.
				    if(loadMethod == 0){StreamHelper.Skip(stream,1);}
				    else if(loadMethod == 1){StreamHelper.Skip(stream,2);}
				    else if(loadMethod == 2){StreamHelper.Skip(stream,4);}
				    else if(loadMethod == 3){StreamHelper.Skip(stream,8);}
				    else if(loadMethod == 4){int len = 0; if(StreamHelper.Load(stream,out len,bRequareByteOrder)==false) return false; StreamHelper.Skip(stream,len);}
				    break;
			}
			}
		}
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out tuid, bRequareByteOrder)) { return false; }
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		if(SaveJSON(root) == false) return "{}";
		return root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root){
	    Json_root.Add(new JsonNumericValue("seqKey", seqKey) );
	    // tuid is written as the text of its 64-bit value rather than as a JSON number.
	    Json_root.Add(new JsonStringValue("tuid", tuid.ToString()) );
	    Json_root.Add(new JsonBooleanValue("needGameServerInfo", needGameServerInfo) );
        return true;
    }
}
public class GetTableList_Req: IDarMsg{
	public static uint msgid_ = 2705711736;
	public static string msgname_ = "ESS::HostManager::GetTableList_Req";

	public GetTableList_Req() {Init();}
    public uint GetMessageId() {return msgid_;}
    public string GetMessageName() {return msgname_;}

	public uint seqKey;
	public string gameId;
	public int channelCode;
	public int startRank;
	public int getCnt;

	public void Init() {
		seqKey= 0;
		gameId= System.String.Empty;
		channelCode= 0;
		startRank= 0;
		getCnt= 0;
	}
	public void Clear() {
		seqKey= 0;
		gameId= System.String.Empty;
		channelCode= 0;
		startRank= 0;
		getCnt= 0;
	}
    public IDarMsg NewInstance()
    {
        return new GetTableList_Req();
    }
    public int GetLength()
	{
		int len = 0;
		// Adds 4 bytes for seqKey, 4 more bytes, and then the count of gameId's bytes under the
		// shared encoder, so the result changes with the string's content.
		len += 4; len += 4; len += StreamHelper.defaultEncoder_.GetByteCount(gameId); 
		// Adds 4 bytes each for channelCode, startRank and getCnt, plus 1 byte for the optional
		// count.
		len += 4; len += 4; len += 4; len += 1; 
		return len;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, startRank);
		StreamHelper.Save(stream, getCnt);
		// This message defines no optional entries, so Save writes a count of zero.
		byte optiCnt = (byte)0;
		StreamHelper.Save(stream , optiCnt);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, startRank);
		StreamHelper.Save(stream, getCnt);
		return true;
	}
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out startRank, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) { return false; }
		byte optiCnt = 0;
		if (false == StreamHelper.Load(stream, out optiCnt , bRequareByteOrder)) {return false;}
		for (uint o = 0; o < optiCnt; o++) {
			ushort val = 0;
			if (false == StreamHelper.Load(stream, out val , bRequareByteOrder)) {return false;}
			ushort typ = (ushort)(val >> 3);
			ushort loadMethod = (ushort)(val & 0x0007);
			// Only the default branch exists here, so every optional entry in the input is read
			// past and discarded, and the fields keep the values from the fixed section.
			switch (typ) {
			default: {
				    if(loadMethod == 0){StreamHelper.Skip(stream,1);}
				    else if(loadMethod == 1){StreamHelper.Skip(stream,2);}
				    else if(loadMethod == 2){StreamHelper.Skip(stream,4);}
				    else if(loadMethod == 3){StreamHelper.Skip(stream,8);}
				    else if(loadMethod == 4){int len = 0; if(StreamHelper.Load(stream,out len,bRequareByteOrder)==false) return false; StreamHelper.Skip(stream,len);}
				    break;
			}
			}
		}
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out startRank, bRequareByteOrder)) { return false; }
		if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) { return false; }
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		// The "{}" fallback is unreachable with the SaveJSON shown, because it always returns
		// true.
		if(SaveJSON(root) == false) return "{}";
		return root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root){
	    Json_root.Add(new JsonNumericValue("seqKey", seqKey) );
	    Json_root.Add(new JsonStringValue("gameId", gameId) );
	    Json_root.Add(new JsonNumericValue("channelCode", channelCode) );
	    Json_root.Add(new JsonNumericValue("startRank", startRank) );
	    Json_root.Add(new JsonNumericValue("getCnt", getCnt) );
        return true;
    }
}
}
