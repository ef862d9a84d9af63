/*
 * Defines the response to a join request. It carries the request's seqKey, userKey and gameUid,
 * plus an errorcode and a join result object. Binary order is seqKey, errorcode, userKey, gameUid,
 * result, then a one-byte optional count. Save, Load and GetLength must agree on that order, while
 * the WithoutOptional pair drops the count. The JSON form lists the same fields and writes gameUid
 * as text.
 */
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.SlotTournament;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class JoinSlotTournamentGame_Res : IDarMsg {
		public static uint msgid_ = 3595710919u;
		public static string msgname_ = "CALVOBEX::CasinoStar::JoinSlotTournamentGame_Res";
		public uint seqKey;
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey =  new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long gameUid;
		/// <summary>
		/// This result is declared with its full namespace name, which identifies it as the
		/// SlotTournament type.
		/// </summary>
		public Telsavex.Quatano.Odin.SlotTournament.JoinGameResult result =  new Telsavex.Quatano.Odin.SlotTournament.JoinGameResult();
	public JoinSlotTournamentGame_Res() { Init(); }
	public virtual uint GetMessageId() { return msgid_; }
	public virtual string GetMessageName() { return msgname_; }
	/// <summary>
	/// Init sets the three scalar fields to zero. Clear also empties userKey and result, which are
	/// otherwise left as created by their initializers.
	/// </summary>
	public virtual void Init() {
		seqKey = 0u;
		errorcode = 0u;
		gameUid = 0L;
	}
	public virtual void Clear() {
		seqKey = 0u;
		errorcode = 0u;
		userKey.Clear();
		gameUid = 0L;
		result.Clear();
	}
	public virtual IDarMsg NewInstance() { return new JoinSlotTournamentGame_Res(); }
	/// <summary>
	/// For example, with a 12-byte userKey and a 5-byte result, the total is 4 + 4 + 12 + 8 + 5 + 1
	/// = 34. Save writes exactly that, and SaveWithoutOptional writes 33.
	/// </summary>
	public virtual int GetLength() {
		int nSize = 0;
		nSize += 4; // seqKey
		nSize += 4; // errorcode
		nSize += userKey.GetLength(); // userKey
		nSize += 8; // gameUid
		nSize += result.GetLength(); // result
		nSize +=  1; // optional parameter information.
		return nSize;
	}
	public virtual bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(false == userKey.Save(stream)) { return(false); }
		StreamHelper.Save(stream, gameUid);
		// result is the last fixed field, so it comes right before the optional count.
		if(false == result.Save(stream)) { return(false); }
		byte nOptional = 0;
		StreamHelper.Save(stream, nOptional);
		return true;
	}
	public virtual bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(false == userKey.Save(stream)) { return(false); }
		StreamHelper.Save(stream, gameUid);
		if(false == result.Save(stream)) { return(false); }
		return true;
	}
	/// <summary>
	/// A false return can leave seqKey, errorcode, userKey or gameUid already overwritten,
	/// depending on which read failed.
	/// </summary>
	public virtual bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return(false); }
		if(false == result.Load(stream, bRequareByteOrder)) { return(false); }
		byte nOptional = 0;
		if(false == StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return(false); }
		for(uint i = 0u; i < nOptional; ++i) {
			ushort nData = 0;
			if (false == StreamHelper.Load(stream, out nData, bRequareByteOrder)) { return (false); } // version data.
			// Only the low three bits decide the skip. For example, headers 3 and 11 both mean an
			// 8-byte payload.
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
		if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return(false); }
		if(false == result.Load(stream, bRequareByteOrder)) { return(false); }
		return true;
	}
	public override string ToString() {
		JsonObjectCollection jsonroot = new JsonObjectCollection();
		// The fallback "{}" hides which nested SaveJSON call failed.
		if(false == SaveJSON(jsonroot)) { return "{}"; }
		return "" + jsonroot;
	}
	public virtual bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
		Json_root.Add(new JsonNumericValue("errorcode",(long)errorcode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(false == userKey.SaveJSON(Json_userKey)) { return false; }
		Json_root.Add(Json_userKey);
		// Unlike seqKey and errorcode, gameUid goes out as a string. A value of -1 therefore
		// becomes "-1" rather than a number.
		Json_root.Add(new JsonStringValue("gameUid",gameUid.ToString()));
		JsonObjectCollection Json_result = new JsonObjectCollection("result");
		if(false == result.SaveJSON(Json_result)) { return false; }
		Json_root.Add(Json_result);
		return true;
	}
}
}
