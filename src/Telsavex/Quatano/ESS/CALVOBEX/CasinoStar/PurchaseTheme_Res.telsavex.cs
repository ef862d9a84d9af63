/*
 * Carries a sequence number, an error code, a user key and a themeInfo object, and converts them
 * to and from a binary stream and to JSON. Save and Load walk the fields in one fixed order: the
 * two uints first, then userKey and themeInfo, each of which serializes itself. The full forms end
 * with a one-byte count of optional entries. Save always writes that count as zero, and Load skips
 * past any entries the count announces without keeping them. The WithoutOptional pair leaves the
 * count out entirely, so a stream written by one pair must be read by the same pair.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class PurchaseTheme_Res : IDarMsg
	{
		public static uint msgid_ = 4214124663;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::PurchaseTheme_Res";
		public PurchaseTheme_Res() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets only the two uints; the nested objects already exist from their field
		/// initializers, which run before the constructor body calls this.
		/// </summary>
		public void Init(){ seqKey = 0; errorCode = 0; }
		// Clears the properties of this instance.
		public void Clear(){
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			themeInfo.Clear();
		}
		// Creates an instance of this class.
		public IDarMsg NewInstance() { return new PurchaseTheme_Res(); }
		// Returns the length of this message. (bytes)
		public int GetLength(){
			// Adds 4 per uint, the nested objects' own lengths, and 1 for the optional-entry count
			// that Save writes; for example, nested lengths of 12 and 20 give 4 + 4 + 12 + 20 + 1
			// = 41.
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength ();
			len += themeInfo.GetLength ();
			len += 1; // optional data
			return len;
		}
		// Outputs this instance to a stream.
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			// Returns at the first nested failure, leaving the fields already written in the
			// stream.
			if (false == userKey.Save(stream)) { return false; }
			if (false == themeInfo.Save(stream)) { return false; }
			// Zero announces no optional entries, so nothing follows this byte.
			byte len = 0;
			StreamHelper.Save(stream,len);
			return true;
		}
		// Outputs this instance to a stream. (optional parameters are discard)
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if (false == userKey.Save(stream)) { return false; }
			if (false == themeInfo.Save(stream)) { return false; }
			return true;
		}
		// Inputs this instance from a stream.
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == themeInfo.Load(stream, bRequareByteOrder)) { return false; }
			byte len=0;
			// The count byte limits the loop to at most 255 entries, each a ushort key followed by
			// a payload that is skipped rather than stored.
			if (false == StreamHelper.Load(stream,out len,bRequareByteOrder)) { return false; }
			for( uint i=0;i<len;i++)
			{
				ushort key=0;
				if (false == StreamHelper.Load(stream,out key,bRequareByteOrder)) { return false; }
				// The key's low three bits choose the payload size: 0 to 3 mean 1, 2, 4 or 8
				// bytes, and 4 means an int length prefix followed by that many bytes; for
				// example, key 0x0011 gives option 1 and skips 2 bytes.
				ushort option = (ushort)(key & 0x0007);
				if(option==0){ StreamHelper.Skip(stream,1); }else
				if(option==1){ StreamHelper.Skip(stream,2); }else
				if(option==2){ StreamHelper.Skip(stream,4); }else
				if(option==3){ StreamHelper.Skip(stream,8); }else
				if(option==4)
				{
					int size=0;
					if (false == StreamHelper.Load(stream,out size,bRequareByteOrder)) { return false; }
					StreamHelper.Skip( stream, size );
				}else
				{ }
			}
			return true;
		}
		// Inputs this instance from a stream. (optional parameters are discard)
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == themeInfo.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection j = new JsonObjectCollection();
			// Any nested SaveJSON failure discards the partly filled collection, and an empty JSON
			// object is returned instead.
			if (false == SaveJSON (j)) {
				return "{}";
			}
			return j.ToString ();
		}
		public bool SaveJSON(JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue(      "seqKey",    seqKey) );
			Json_root.Add(new JsonNumericValue(      "errorCode",    errorCode) );
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (false == userKey.SaveJSON(Json_userKey)) { return false; }
				Json_root.Add( Json_userKey);
			}
			{
				JsonObjectCollection Json_themeInfo = new JsonObjectCollection("themeInfo");
				if (false == themeInfo.SaveJSON(Json_themeInfo)) { return false; }
				Json_root.Add( Json_themeInfo);
			}
			return true;
		}
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public ThemeInfo themeInfo = new ThemeInfo();
	}

}
