/*
 * Defines a request to join a slot tournament game, made of a sequence key, a user key and a
 * 64-bit game id. The fields move through a binary stream in the order seqKey, userKey, gameUid,
 * followed by a one-byte optional count that only Save and Load handle. SaveJSON writes the same
 * three fields, with gameUid as a string.
 */
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class JoinSlotTournamentGame_Req : IDarMsg {
		public static uint msgid_ = 1310102833u;
		public static string msgname_ = "CALVOBEX::CasinoStar::JoinSlotTournamentGame_Req";
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey =  new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long gameUid;
	public JoinSlotTournamentGame_Req() { Init(); }
	public virtual uint GetMessageId() { return msgid_; }
	public virtual string GetMessageName() { return msgname_; }
	/// <summary>
	/// Only the scalar fields are set here; userKey already exists from its initializer. Clear
	/// resets userKey as well.
	/// </summary>
	public virtual void Init() {
		seqKey = 0u;
		gameUid = 0L;
	}
	public virtual void Clear() {
		seqKey = 0u;
		userKey.Clear();
		gameUid = 0L;
	}
	public virtual IDarMsg NewInstance() { return new JoinSlotTournamentGame_Req(); }
	/// <summary>
	/// The size is 4 for seqKey, plus userKey's size, plus 8 for the long gameUid, plus 1 for the
	/// optional count. For example, a userKey of 12 bytes gives 25.
	/// </summary>
	public virtual int GetLength() {
		int nSize = 0;
		nSize += 4; // seqKey
		nSize += userKey.GetLength(); // userKey
		nSize += 8; // gameUid
		nSize +=  1; // optional parameter information.
		return nSize;
	}
	public virtual bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(false == userKey.Save(stream)) { return(false); }
		// gameUid sits after userKey on the wire, so a reader must finish the nested key before
		// reading these 8 bytes.
		StreamHelper.Save(stream, gameUid);
		byte nOptional = 0;
		StreamHelper.Save(stream, nOptional);
		return true;
	}
	public virtual bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(false == userKey.Save(stream)) { return(false); }
		StreamHelper.Save(stream, gameUid);
		return true;
	}
	/// <summary>
	/// Load reads the fields in the same order Save writes them. It then steps past any optional
	/// entries without storing them.
	/// </summary>
	public virtual bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return(false); }
		byte nOptional = 0;
		if(false == StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return(false); }
		for(uint i = 0u; i < nOptional; ++i) {
			ushort nData = 0;
			if (false == StreamHelper.Load(stream, out nData, bRequareByteOrder)) { return (false); } // version data.
			// Header values 5 to 7 match no branch, so no bytes are skipped after such a header.
			ushort nDataType = (ushort)(nData & 7);
			if(nDataType == 0) { StreamHelper.Skip(stream, 1); }
			else if(nDataType == 1) { StreamHelper.Skip(stream, 2); }
			else if(nDataType == 2) { StreamHelper.Skip(stream, 4); }
			else if(nDataType == 3) { StreamHelper.Skip(stream, 8); }
			else if(nDataType == 4) {
				int nLength = 0;
				if (false == StreamHelper.Load(stream, out nLength, bRequareByteOrder)) { return false; }
				StreamHelper.Skip(stream, nLength);
			}
		}
		return true;
	}
	public virtual bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return(false); }
		return true;
	}
	public override string ToString() {
		JsonObjectCollection jsonroot = new JsonObjectCollection();
		if(false == SaveJSON(jsonroot)) { return "{}"; }
		return "" + jsonroot;
	}
	public virtual bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(false == userKey.SaveJSON(Json_userKey)) { return false; }
		Json_root.Add(Json_userKey);
		// gameUid is written as its decimal text, for example "123" for 123, not as a JSON number.
		// Anyone reading the JSON must parse it from a string.
		Json_root.Add(new JsonStringValue("gameUid",gameUid.ToString()));
		return true;
	}
}
}
