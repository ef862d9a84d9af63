/*
 * Defines a request message that carries a sequence key, a user key and a charge-info object, and
 * converts it to and from a binary stream and to JSON. Save and Load handle the fields in one
 * fixed order: seqKey, then userKey, then info, then a one-byte count of optional entries. That
 * order must stay identical in both methods. The WithoutOptional variants leave out the trailing
 * count. GetLength predicts how many bytes Save writes, and ToString renders the JSON form.
 */
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class JallezaStarCharge_Req : IDarMsg {
		/// <summary>
		/// GetMessageId returns this value and GetMessageName returns msgname_. Both are static but
		/// not readonly, so any code can reassign them for every instance.
		/// </summary>
		public static uint msgid_ = 4195062430u;
		public static string msgname_ = "CALVOBEX::CasinoStar::JallezaStarCharge_Req";
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey =  new Telsavex.Quatano.Odin.UserManager.UserKey();
		public JallezaStarChargeInfo info =  new JallezaStarChargeInfo();
	public JallezaStarCharge_Req() { Init(); }
	public virtual uint GetMessageId() { return msgid_; }
	public virtual string GetMessageName() { return msgname_; }
	/// <summary>
	/// Init resets only seqKey, because userKey and info already start as fresh objects from their
	/// field initializers. Clear is the method that also empties the nested objects when an
	/// instance is reused.
	/// </summary>
	public virtual void Init() {
		seqKey = 0u;
	}
	public virtual void Clear() {
		seqKey = 0u;
		userKey.Clear();
		info.Clear();
	}
	public virtual IDarMsg NewInstance() { return new JallezaStarCharge_Req(); }
	/// <summary>
	/// The total is 4 bytes for seqKey, plus the two nested sizes, plus 1 byte for the optional
	/// count that Save writes. Output from SaveWithoutOptional is therefore one byte shorter than
	/// this value.
	/// </summary>
	public virtual int GetLength() {
		int nSize = 0;
		nSize += 4; // seqKey
		nSize += userKey.GetLength(); // userKey
		nSize += info.GetLength(); // info
		nSize +=  1; // optional parameter information.
		return nSize;
	}
	public virtual bool Save(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(false == userKey.Save(stream)) { return(false); }
		if(false == info.Save(stream)) { return(false); }
		// Save always writes zero optional entries, so a Load of this output runs its skip loop no
		// times.
		byte nOptional = 0;
		StreamHelper.Save(stream, nOptional);
		return true;
	}
	public virtual bool SaveWithoutOptional(BinaryWriter stream) {
		StreamHelper.Save(stream, seqKey);
		if(false == userKey.Save(stream)) { return(false); }
		if(false == info.Save(stream)) { return(false); }
		return true;
	}
	/// <summary>
	/// Load returns false at the first failed read. Fields read before that point keep their new
	/// values, so the object can be left partly loaded.
	/// </summary>
	public virtual bool Load(BinaryReader stream, bool bRequareByteOrder) {
		if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return(false); }
		if(false == userKey.Load(stream, bRequareByteOrder)) { return(false); }
		if(false == info.Load(stream, bRequareByteOrder)) { return(false); }
		byte nOptional = 0;
		if(false == StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return(false); }
		// Each optional entry is read only so the stream can move past it; none of its data is
		// kept on this object.
		for(uint i = 0u; i < nOptional; ++i) {
			ushort nData = 0;
			if (false == StreamHelper.Load(stream, out nData, bRequareByteOrder)) { return (false); } // version data.
			// The low three bits of the header pick the payload size. Values 0 to 3 mean 1, 2, 4
			// or 8 bytes, 4 means an int length followed by that many bytes, and 5 to 7 skip
			// nothing. For example, a header of 10 gives 10 & 7 = 2, so 4 bytes are skipped.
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
		if(false == info.Load(stream, bRequareByteOrder)) { return(false); }
		return true;
	}
	public override string ToString() {
		JsonObjectCollection jsonroot = new JsonObjectCollection();
		// If SaveJSON fails partway, the entries it already added to jsonroot are discarded and
		// the fixed text "{}" is returned instead.
		if(false == SaveJSON(jsonroot)) { return "{}"; }
		return "" + jsonroot;
	}
	public virtual bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if(false == userKey.SaveJSON(Json_userKey)) { return false; }
		Json_root.Add(Json_userKey);
		JsonObjectCollection Json_info = new JsonObjectCollection("info");
		if(false == info.SaveJSON(Json_info)) { return false; }
		Json_root.Add(Json_info);
		return true;
	}
}
}
