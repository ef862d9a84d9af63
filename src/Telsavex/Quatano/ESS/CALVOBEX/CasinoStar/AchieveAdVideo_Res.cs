/*
 * Holds one response message with a sequence key, error code, user key, Int16 index and ad info,
 * and moves it between its fields and a binary stream or a JSON tree. Save and Load form one pair:
 * Save writes the fixed fields in declaration order and then a count byte of zero, and Load reads
 * the same fields in the same order, reads the count byte, then skips that many tagged optional
 * entries. SaveWithoutOptional and LoadWithoutOptional form a second pair with no count byte, so
 * data written by one pair cannot be read by the other. ToString builds its text through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AchieveAdVideo_Res : Telsavex.Quatano.IDarMsg
	{
		/// <summary>
		/// Field initializers have already created userKey and adInfo before Init runs, so Init
		/// only zeroes the three scalars.
		/// </summary>
		public AchieveAdVideo_Res ()
		{
			Init ();
		}
		
		public uint GetMessageId ()
		{
			return msgid_;
		}
		
		public string GetMessageName ()
		{
			return msgname_;
		}
		
		public void Init ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.index = 0;
		}
		
		/// <summary>
		/// Unlike Init, this also clears the nested userKey and adInfo objects in place, so an
		/// instance can be reused for another Load.
		/// </summary>
		public void Clear ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.userKey.Clear ();
			this.index = 0;
			this.adInfo.Clear ();
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AchieveAdVideo_Res ();
		}
		
		/// <summary>
		/// Matches Save byte for byte: 4 for seqKey, 4 for errorCode, userKey's length, 2 for the
		/// Int16 index, adInfo's length and 1 for the count byte. SaveWithoutOptional writes one
		/// byte less than this.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += 4;
			_Length += this.userKey.GetLength ();
			_Length += 2;
			_Length += this.adInfo.GetLength ();
			_Length += 1;
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			Telsavex.Quatano.StreamHelper.Save (stream, this.errorCode);
			// A nested save failure returns false at once, and bytes already written stay in the
			// stream.
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			Telsavex.Quatano.StreamHelper.Save (stream, this.index);
			if (false == this.adInfo.Save (stream)) {
				return false;
			}
			// Zero optional entries are written, so the reader's skip loop runs no times.
			byte __byOptionalCheckCode = 0;
			Telsavex.Quatano.StreamHelper.Save (stream, __byOptionalCheckCode);
			return true;
		}
		
		public bool SaveWithoutOptional (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			Telsavex.Quatano.StreamHelper.Save (stream, this.errorCode);
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			Telsavex.Quatano.StreamHelper.Save (stream, this.index);
			if (false == this.adInfo.Save (stream)) {
				return false;
			}
			return true;
		}
		
		public bool Load (BinaryReader stream, bool bRequareByteOrder)
		{
			// Each step returns false on the first failed read, and fields read before it keep
			// their new values.
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.errorCode, bRequareByteOrder)) {
				return false;
			}
			if (false == this.userKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.index, bRequareByteOrder)) {
				return false;
			}
			if (false == this.adInfo.Load (stream, bRequareByteOrder)) {
				return false;
			}
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
				// The low three bits give each entry's size: 0 skips 1 byte, 1 skips 2, 2 skips 4,
				// 3 skips 8, and 4 reads an int length and skips that many bytes; 5 to 7 skip
				// nothing. For example, a code of 12 has type 4, so a length is read and then
				// passed over.
				UInt16 __Type = (UInt16)(__Code & 0x7);
				if (__Type == 0) {
					Telsavex.Quatano.StreamHelper.Skip (stream, 1);
				} else if (__Type == 1) {
					Telsavex.Quatano.StreamHelper.Skip (stream, 2);
				} else if (__Type == 2) {
					Telsavex.Quatano.StreamHelper.Skip (stream, 4);
				} else if (__Type == 3) {
					Telsavex.Quatano.StreamHelper.Skip (stream, 8);
				} else if (__Type == 4) {
					int __OptionalMemberLength = 0;
					if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __OptionalMemberLength, bRequareByteOrder)) {
						return false;
					}
					Telsavex.Quatano.StreamHelper.Skip (stream, __OptionalMemberLength);
				}
			}
			return true;
		}
		
		public bool LoadWithoutOptional (BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.errorCode, bRequareByteOrder)) {
				return false;
			}
			if (false == this.userKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.index, bRequareByteOrder)) {
				return false;
			}
			if (false == this.adInfo.Load (stream, bRequareByteOrder)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// If SaveJSON fails partway, the partly filled object is dropped and the text is "{}".
		/// </summary>
		public override string ToString ()
		{
			JsonObjectCollection __Json_root = new JsonObjectCollection ();
			if (false == this.SaveJSON (__Json_root)) {
				return "{}";
			}
			return __Json_root.ToString ();
		}
		
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue ("seqKey", this.seqKey));
			Json_root.Add (new JsonNumericValue ("errorCode", this.errorCode));
			JsonObjectCollection __json_Var_userKey = new JsonObjectCollection ("userKey");
			if (false == this.userKey.SaveJSON (__json_Var_userKey)) {
				return false;
			}
			Json_root.Add (__json_Var_userKey);
			Json_root.Add (new JsonNumericValue ("index", this.index));
			JsonObjectCollection __json_Var_adInfo = new JsonObjectCollection ("adInfo");
			if (false == this.adInfo.SaveJSON (__json_Var_adInfo)) {
				return false;
			}
			Json_root.Add (__json_Var_adInfo);
			return true;
		}
		
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey ();
		public Int16 index;
		public Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo adInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.AdInfo ();
		/// <summary>
		/// Static and writable: GetMessageId returns it for every instance, so changing it changes
		/// the id of all of them.
		/// </summary>
		public static UInt32 msgid_ = 108473745;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AchieveAdVideo_Res";
	}
}
