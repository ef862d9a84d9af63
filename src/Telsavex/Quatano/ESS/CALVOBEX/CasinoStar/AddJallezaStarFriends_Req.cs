/*
 * Carries one request holding a sequence key, a user key and a target user key, and converts it to
 * and from a binary stream and a JSON tree. Save writes seqKey, userKey and targetUserKey in that
 * order followed by a zero count byte, and Load reads the same order and skips the tagged optional
 * entries the count announces. The WithoutOptional pair omits the count byte, and ToString goes
 * through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AddJallezaStarFriends_Req : Telsavex.Quatano.IDarMsg
	{
		public AddJallezaStarFriends_Req ()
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
		}
		
		/// <summary>
		/// Resets both nested keys in place so they can be loaded again; Init does not touch them.
		/// </summary>
		public void Clear ()
		{
			this.seqKey = 0;
			this.userKey.Clear ();
			this.targetUserKey.Clear ();
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AddJallezaStarFriends_Req ();
		}
		
		/// <summary>
		/// For example, if each user key reports 12 bytes, the total is 4 + 12 + 12 + 1 = 29, the
		/// bytes Save writes; SaveWithoutOptional writes 28.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += this.userKey.GetLength ();
			_Length += this.targetUserKey.GetLength ();
			_Length += 1;
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			if (false == this.userKey.Save (stream)) {
				return false;
			}
			// targetUserKey always follows userKey; swapping them here without changing Load would
			// mix the two keys up.
			if (false == this.targetUserKey.Save (stream)) {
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
			if (false == this.targetUserKey.Save (stream)) {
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
			if (false == this.targetUserKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			// The loop bound is a byte, so at most 255 entries are skipped.
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
				// The low three bits pick the skip size, and the upper bits are ignored because
				// this message defines no optional members.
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
		/// Pairs with SaveWithoutOptional and reads no count byte.
		/// </summary>
		public bool LoadWithoutOptional (BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == this.userKey.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == this.targetUserKey.Load (stream, bRequareByteOrder)) {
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
			JsonObjectCollection __json_Var_userKey = new JsonObjectCollection ("userKey");
			if (false == this.userKey.SaveJSON (__json_Var_userKey)) {
				return false;
			}
			Json_root.Add (__json_Var_userKey);
			// targetUserKey becomes its own named child object after userKey; if it fails, the
			// root already holds seqKey and userKey, but ToString still returns "{}".
			JsonObjectCollection __json_Var_targetUserKey = new JsonObjectCollection ("targetUserKey");
			if (false == this.targetUserKey.SaveJSON (__json_Var_targetUserKey)) {
				return false;
			}
			Json_root.Add (__json_Var_targetUserKey);
			return true;
		}
		
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey ();
		public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey ();
		public static UInt32 msgid_ = 3256363768;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AddJallezaStarFriends_Req";
	}
}
