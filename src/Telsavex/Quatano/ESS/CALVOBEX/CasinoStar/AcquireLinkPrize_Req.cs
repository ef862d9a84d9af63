/*
 * Carries one request with a sequence key, two user ids and a link token string, and converts it
 * to and from a binary stream and a JSON tree. Save writes seqKey, userId, puserId and linktoken
 * in that order and then a zero count byte; Load reads the same order, then skips as many tagged
 * optional entries as the count announces. The WithoutOptional pair leaves the count byte out, so
 * data must be read with the pair that wrote it.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AcquireLinkPrize_Req : Telsavex.Quatano.IDarMsg
	{
		public AcquireLinkPrize_Req ()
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
		/// linktoken is set to string.Empty here, not left null, before any length, save or JSON
		/// call uses it.
		/// </summary>
		public void Init ()
		{
			this.seqKey = 0;
			this.linktoken = string.Empty;
		}
		
		public void Clear ()
		{
			this.seqKey = 0;
			this.userId.Clear ();
			this.puserId.Clear ();
			this.linktoken = string.Empty;
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcquireLinkPrize_Req ();
		}
		
		/// <summary>
		/// The total is 4 for seqKey, both user ids' lengths, 4 plus the token's byte count under
		/// StreamHelper.defaultEncoder_, and 1 for the count byte.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += this.userId.GetLength ();
			_Length += this.puserId.GetLength ();
			_Length += 4 + Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount (this.linktoken);
			_Length += 1;
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			if (false == this.userId.Save (stream)) {
				return false;
			}
			if (false == this.puserId.Save (stream)) {
				return false;
			}
			// The token is the last fixed field, after both ids, and Load reads it in the same
			// place.
			Telsavex.Quatano.StreamHelper.Save (stream, this.linktoken);
			byte __byOptionalCheckCode = 0;
			Telsavex.Quatano.StreamHelper.Save (stream, __byOptionalCheckCode);
			return true;
		}
		
		public bool SaveWithoutOptional (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			if (false == this.userId.Save (stream)) {
				return false;
			}
			if (false == this.puserId.Save (stream)) {
				return false;
			}
			Telsavex.Quatano.StreamHelper.Save (stream, this.linktoken);
			return true;
		}
		
		public bool Load (BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == this.userId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == this.puserId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			// A failed string read stops the load, and seqKey and both ids already hold the newly
			// read values.
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.linktoken, bRequareByteOrder)) {
				return false;
			}
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			// Each entry starts with a UInt16 code whose low three bits say how much to skip.
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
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
					// Type 4 skips a length that is read as an int; types 5 to 7 skip nothing and
					// go straight to the next code.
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
			if (false == this.userId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == this.puserId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.linktoken, bRequareByteOrder)) {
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
		
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue ("seqKey", this.seqKey));
			JsonObjectCollection __json_Var_userId = new JsonObjectCollection ("userId");
			if (false == this.userId.SaveJSON (__json_Var_userId)) {
				return false;
			}
			Json_root.Add (__json_Var_userId);
			JsonObjectCollection __json_Var_puserId = new JsonObjectCollection ("puserId");
			if (false == this.puserId.SaveJSON (__json_Var_puserId)) {
				return false;
			}
			Json_root.Add (__json_Var_puserId);
			// linktoken becomes a JSON string, placed after the two id objects.
			Json_root.Add (new JsonStringValue ("linktoken", this.linktoken));
			return true;
		}
		
		public UInt32 seqKey;
		public string linktoken;
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId ();
		public Telsavex.Quatano.Odin.UserManager.UserId puserId = new Telsavex.Quatano.Odin.UserManager.UserId ();
		public static UInt32 msgid_ = 2715296853;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AcquireLinkPrize_Req";
	}
}
