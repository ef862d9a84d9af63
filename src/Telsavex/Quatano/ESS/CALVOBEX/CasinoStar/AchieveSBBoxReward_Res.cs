/*
 * Carries one response holding a sequence key, an error code, a user key and a box result object,
 * and converts it to and from a binary stream and a JSON tree. Save writes the four fields in
 * declaration order followed by a zero count byte, and Load reads them in that order, reads the
 * count and skips that many tagged optional entries. The WithoutOptional methods drop the count
 * byte on both sides, so each pair must only read what the same pair wrote.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AchieveSBBoxReward_Res : Telsavex.Quatano.IDarMsg
	{
		public AchieveSBBoxReward_Res ()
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
		
		/// <summary>
		/// The nested userKey and result are left alone here because field initializers have just
		/// built them; Clear resets them for reuse.
		/// </summary>
		public void Init ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
		}
		
		public void Clear ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.userKey.Clear ();
			this.result.Clear ();
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AchieveSBBoxReward_Res ();
		}
		
		/// <summary>
		/// For example, if userKey and result each report 8 bytes, the total is 4 + 4 + 8 + 8 + 1 =
		/// 25, which matches what Save writes.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += 4;
			_Length += this.userKey.GetLength ();
			_Length += this.result.GetLength ();
			_Length += 1;
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			Telsavex.Quatano.StreamHelper.Save (stream, this.errorCode);
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			// result is written after userKey, and Load depends on this same order.
			if (false == this.result.Save (stream)) {
				return false;
			}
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
			if (false == this.result.Save (stream)) {
				return false;
			}
			return true;
		}
		
		public bool Load (BinaryReader stream, bool bRequareByteOrder)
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
			if (false == this.result.Load (stream, bRequareByteOrder)) {
				return false;
			}
			// Read even though this message defines no optional members, so tagged entries from a
			// writer that sends some are skipped rather than misread as the next message.
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
				// Only the low three bits matter here; the rest of the code is ignored because no
				// field id is matched.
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
		
		/// <summary>
		/// Reads exactly what SaveWithoutOptional writes, and a trailing count byte, if present, is
		/// left unread in the stream.
		/// </summary>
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
			if (false == this.result.Load (stream, bRequareByteOrder)) {
				return false;
			}
			return true;
		}
		
		public override string ToString ()
		{
			JsonObjectCollection __Json_root = new JsonObjectCollection ();
			if (false == this.SaveJSON (__Json_root)) {
				return "{}";
			}
			return __Json_root.ToString ();
		}
		
		/// <summary>
		/// userKey and result are each written into their own named child object, and the first
		/// failure returns false before that child is added.
		/// </summary>
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue ("seqKey", this.seqKey));
			Json_root.Add (new JsonNumericValue ("errorCode", this.errorCode));
			JsonObjectCollection __json_Var_userKey = new JsonObjectCollection ("userKey");
			if (false == this.userKey.SaveJSON (__json_Var_userKey)) {
				return false;
			}
			Json_root.Add (__json_Var_userKey);
			JsonObjectCollection __json_Var_result = new JsonObjectCollection ("result");
			if (false == this.result.SaveJSON (__json_Var_result)) {
				return false;
			}
			Json_root.Add (__json_Var_result);
			return true;
		}
		
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey ();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.SBAchieveBoxResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.SBAchieveBoxResult ();
		public static UInt32 msgid_ = 580420224;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AchieveSBBoxReward_Res";
	}
}
