/*
 * Carries one request holding a sequence key and a user key, and converts it to and from a binary
 * stream and a JSON tree. Save writes seqKey, then userKey, then a zero count byte, and Load reads
 * them back in that order and skips any optional entries the count announces. The WithoutOptional
 * pair omits the count byte and must be used on both ends together.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AchieveSBBoxReward_Req : Telsavex.Quatano.IDarMsg
	{
		public AchieveSBBoxReward_Req ()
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
		/// Only seqKey is a scalar; userKey is created by its field initializer before this runs.
		/// </summary>
		public void Init ()
		{
			this.seqKey = 0;
		}
		
		public void Clear ()
		{
			this.seqKey = 0;
			this.userKey.Clear ();
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AchieveSBBoxReward_Req ();
		}
		
		/// <summary>
		/// 4 for seqKey, userKey's own length, and 1 for the count byte that Save writes and
		/// SaveWithoutOptional does not.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += this.userKey.GetLength ();
			_Length += 1;
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			byte __byOptionalCheckCode = 0;
			Telsavex.Quatano.StreamHelper.Save (stream, __byOptionalCheckCode);
			return true;
		}
		
		public bool SaveWithoutOptional (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			return true;
		}
		
		public bool Load (BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == this.userKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			// The count and any entries must be consumed even though none are known, so later
			// reads from the same stream start after this message.
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
				// Type 4 entries carry their own int length; types 0 to 3 have fixed sizes of 1,
				// 2, 4 and 8 bytes.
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
			if (false == this.userKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			return true;
		}
		
		public override string ToString ()
		{
			JsonObjectCollection __Json_root = new JsonObjectCollection ();
			// Returns "{}" when userKey cannot write itself to JSON.
			if (false == this.SaveJSON (__Json_root)) {
				return "{}";
			}
			return __Json_root.ToString ();
		}
		
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue ("seqKey", this.seqKey));
			JsonObjectCollection __json_Var_userKey = new JsonObjectCollection ("userKey");
			if (false == this.userKey.SaveJSON (__json_Var_userKey)) {
				return false;
			}
			Json_root.Add (__json_Var_userKey);
			return true;
		}
		
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey ();
		public static UInt32 msgid_ = 3993085006;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AchieveSBBoxReward_Req";
	}
}
