/*
 * Defines the response that matches the charge request. It carries the same seqKey, userKey and
 * info, plus an errorcode and a result object. Binary order is seqKey, errorcode, userKey, info,
 * result, then a one-byte optional count. Save, Load, GetLength and both WithoutOptional methods
 * must all follow that order. SaveJSON emits the same fields, and ToString falls back to "{}" when
 * SaveJSON fails.
 */
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class JallezaStarCharge_Res : IDarMsg {
		/// <summary>
		/// This id differs from the request's id, so a receiver can tell the two message types
		/// apart by GetMessageId alone.
		/// </summary>
		public static uint msgid_ = 4268353875u;
		public static string msgname_ = "CALVOBEX::CasinoStar::JallezaStarCharge_Res";
		public uint seqKey;
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey =  new Telsavex.Quatano.Odin.UserManager.UserKey();
		public JallezaStarChargeInfo info =  new JallezaStarChargeInfo();
		public JallezaStarChargeResult result =  new JallezaStarChargeResult();
	public JallezaStarCharge_Res() { Init(); }
	public virtual uint GetMessageId() { return msgid_; }
	public virtual string GetMessageName() { return msgname_; }
	/// <summary>
	/// Init resets only the two scalar fields; the three nested objects come fresh from their
	/// initializers. Clear resets all five fields.
	/// </summary>
	public virtual void Init() {
		seqKey = 0u;
		errorcode = 0u;
	}
	public virtual void Clear() {
		seqKey = 0u;
		errorcode = 0u;
		userKey.Clear();
		info.Clear();
		result.Clear();
	}
	public virtual IDarMsg NewInstance() { return new JallezaStarCharge_Res(); }
	/// <summary>
	/// For example, if the nested objects report sizes u, i and r, the total is 4 + 4 + u + i + r +
	/// 1. The final 1 is the optional count, which SaveWithoutOptional does not write.
	/// </summary>
	public virtual int GetLength() {
		int nSize = 0;
		nSize += 4; // seqKey
		nSize += 4; // errorcode
		nSize += userKey.GetLength(); // userKey
		nSize += info.GetLength(); // info
		nSize += result.GetLength(); // result
		nSize +=  1; // optional parameter information.
		return nSize;
	}
	public virtual bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		// errorcode is written directly after seqKey. Load reads it in the same position, so
		// moving it in only one method shifts every later field.
		StreamHelper.Save(stream, errorcode);
		if(false == userKey.Save(stream)) { return(false); }
		if(false == info.Save(stream)) { return(false); }
		if(false == result.Save(stream)) { return(false); }
		byte nOptional = 0;
		StreamHelper.Save(stream, nOptional);
		return true;
	}
	public virtual bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if(false == userKey.Save(stream)) { return(false); }
		if(false == info.Save(stream)) { return(false); }
		if(false == result.Save(stream)) { return(false); }
		return true;
	}
	/// <summary>
	/// Both scalar reads pass bRequareByteOrder on, and each nested Load receives the same flag, so
	/// the whole message is decoded under one setting.
	/// </summary>
	public virtual bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == info.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == result.Load(stream, bRequareByteOrder)) { return(false); }
		byte nOptional = 0;
		if(false == StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return(false); }
		// The loop runs nOptional times, which is at most 255 because the count is a byte. A count
		// of 0 ends the method at once.
		for(uint i = 0u; i < nOptional; ++i) {
			ushort nData = 0;
			if (false == StreamHelper.Load(stream, out nData, bRequareByteOrder)) { return (false); } // version data.
			ushort nDataType = (ushort)(nData & 7);
			if(nDataType == 0) { StreamHelper.Skip(stream, 1); }
			else if(nDataType == 1) { StreamHelper.Skip(stream, 2); }
			else if(nDataType == 2) { StreamHelper.Skip(stream, 4); }
			else if(nDataType == 3) { StreamHelper.Skip(stream, 8); }
			else if(nDataType == 4) {
				int nLength = 0;
				if (false == StreamHelper.Load(stream, out nLength, bRequareByteOrder)) { return false; }
				// Type 4 entries carry their own int length, so an entry of any size can be
				// stepped over. For example, a header of 12 gives 12 & 7 = 4, and the length read
				// next decides how many bytes are skipped.
				StreamHelper.Skip(stream, nLength);
			}
		}
		return true;
	}
	public virtual bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == info.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == result.Load(stream, bRequareByteOrder)) { return(false); }
		return true;
	}
	public override string ToString() {
		JsonObjectCollection jsonroot = new JsonObjectCollection();
		if(false == SaveJSON(jsonroot)) { return "{}"; }
		return "" + jsonroot;
	}
	public virtual bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
		// The uint is widened to long, so values above int range still appear as positive numbers
		// in the JSON.
		Json_root.Add(new JsonNumericValue("errorcode",(long)errorcode));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(false == userKey.SaveJSON(Json_userKey)) { return false; }
		Json_root.Add(Json_userKey);
		JsonObjectCollection Json_info = new JsonObjectCollection("info");
		if(false == info.SaveJSON(Json_info)) { return false; }
		Json_root.Add(Json_info);
		JsonObjectCollection Json_result = new JsonObjectCollection("result");
		if(false == result.SaveJSON(Json_result)) { return false; }
		Json_root.Add(Json_result);
		return true;
	}
}
}
