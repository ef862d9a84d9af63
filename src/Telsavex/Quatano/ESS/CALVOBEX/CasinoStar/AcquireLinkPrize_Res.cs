/*
 * Carries one response with a sequence key, error code, two user ids, a link token, a state and a
 * 64-bit prize, plus two tagged optional members, bonusType and linkPrizeInfo. Save writes the
 * fixed fields, then a count byte of 2, then each optional member as a UInt16 code followed by its
 * data, and linkPrizeInfo is also preceded by its UInt32 length. Load reads the fixed fields, then
 * dispatches each tagged entry by the field id in the code's upper bits and skips unknown ids by
 * the type in the low three bits. The WithoutOptional pair handles only the fixed fields, with no
 * count byte.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System;
	using System.IO;
	using System.Net.Json;
	
	public class AcquireLinkPrize_Res : Telsavex.Quatano.IDarMsg
	{
		public AcquireLinkPrize_Res ()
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
		/// bonusType is zeroed here because Load sets it only when its tagged entry is present.
		/// </summary>
		public void Init ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.linktoken = string.Empty;
			this.state = 0;
			this.prize = 0;
			this.bonusType = 0;
		}
		
		public void Clear ()
		{
			this.seqKey = 0;
			this.errorCode = 0;
			this.userId.Clear ();
			this.puserId.Clear ();
			this.linktoken = string.Empty;
			this.state = 0;
			this.prize = 0;
			this.bonusType = 0;
			this.linkPrizeInfo.Clear ();
		}
		
		public Telsavex.Quatano.IDarMsg NewInstance ()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcquireLinkPrize_Res ();
		}
		
		/// <summary>
		/// Matches Save: 4 seqKey + 4 errorCode + both ids + 4 plus token bytes + 4 state + 8 prize
		/// + 1 count + 2 code + 4 bonusType + 2 code + 4 length + linkPrizeInfo.
		/// SaveWithoutOptional writes only up to prize.
		/// </summary>
		public int GetLength ()
		{
			int _Length = 0;
			_Length += 4;
			_Length += 4;
			_Length += this.userId.GetLength ();
			_Length += this.puserId.GetLength ();
			_Length += 4 + Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount (this.linktoken);
			_Length += 4;
			_Length += 8;
			_Length += 1;
			_Length += 2;
			_Length += 4;
			_Length += 2;
			_Length += 4;
			_Length += this.linkPrizeInfo.GetLength ();
			return _Length;
		}
		
		public bool Save (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			Telsavex.Quatano.StreamHelper.Save (stream, this.errorCode);
			if (false == this.userId.Save (stream)) {
				return false;
			}
			if (false == this.puserId.Save (stream)) {
				return false;
			}
			Telsavex.Quatano.StreamHelper.Save (stream, this.linktoken);
			Telsavex.Quatano.StreamHelper.Save (stream, this.state);
			Telsavex.Quatano.StreamHelper.Save (stream, this.prize);
			// Two tagged entries follow, and this count must equal the number of codes written
			// below or Load will misread the stream.
			byte __byOptionalCheckCode = 2;
			Telsavex.Quatano.StreamHelper.Save (stream, __byOptionalCheckCode);
			// Traced through Load, 45810 >> 3 gives field id 5726 and 45810 & 7 gives type 2, the
			// 4-byte size that fits the int bonusType.
			UInt16 __Code1 = 45810;
			Telsavex.Quatano.StreamHelper.Save (stream, __Code1);
			Telsavex.Quatano.StreamHelper.Save (stream, this.bonusType);
			// 596 >> 3 gives field id 74 and 596 & 7 gives type 4, the length-prefixed form, so a
			// reader that does not know id 74 can skip it by length.
			UInt16 __Code2 = 596;
			Telsavex.Quatano.StreamHelper.Save (stream, __Code2);
			// The length comes from GetLength before saving, so it must agree with what
			// linkPrizeInfo.Save actually writes.
			UInt32 __OptionalMemberLength_linkPrizeInfo = (UInt32)this.linkPrizeInfo.GetLength ();
			Telsavex.Quatano.StreamHelper.Save (stream, __OptionalMemberLength_linkPrizeInfo);
			if (false == this.linkPrizeInfo.Save (stream)) {
				return false;
			}
			return true;
		}
		
		public bool SaveWithoutOptional (BinaryWriter stream)
		{
			Telsavex.Quatano.StreamHelper.Save (stream, this.seqKey);
			Telsavex.Quatano.StreamHelper.Save (stream, this.errorCode);
			if (false == this.userId.Save (stream)) {
				return false;
			}
			if (false == this.puserId.Save (stream)) {
				return false;
			}
			Telsavex.Quatano.StreamHelper.Save (stream, this.linktoken);
			Telsavex.Quatano.StreamHelper.Save (stream, this.state);
			Telsavex.Quatano.StreamHelper.Save (stream, this.prize);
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
			if (false == this.userId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == this.puserId.Load (stream, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.linktoken, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.state, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.prize, bRequareByteOrder)) {
				return false;
			}
			byte __byOptionalCheckCode = 0;
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __byOptionalCheckCode, bRequareByteOrder)) {
				return false;
			}
			// If the peer sends no entries, bonusType and linkPrizeInfo keep their old values, so
			// reuse an instance only after Clear.
			for (UInt32 i = 0; i < __byOptionalCheckCode; ++i) {
				UInt16 __Code = 0;
				if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __Code, bRequareByteOrder)) {
					return false;
				}
				// The upper thirteen bits select the member and the low three bits its size class;
				// 45810 splits into id 5726 and type 2.
				UInt16 __FieldId = (UInt16)(__Code >> 3);
				UInt16 __Type = (UInt16)(__Code & 0x7);
				switch (__FieldId) {
				case 5726:
					if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.bonusType, bRequareByteOrder)) {
						return false;
					}
					break;
				case 74:
					// The UInt32 length written by Save is consumed here, and linkPrizeInfo.Load
					// then reads its own data directly after it.
					UInt32 __OptionalMemberLength_linkPrizeInfo = 0;
					if (false == Telsavex.Quatano.StreamHelper.Load (stream, out __OptionalMemberLength_linkPrizeInfo, bRequareByteOrder)) {
						return false;
					}
					if (false == this.linkPrizeInfo.Load (stream, bRequareByteOrder)) {
						return false;
					}
					break;
				// Ids this class does not define are passed over by their type, so the remaining
				// entries still line up.
				default:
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
					break;
				}
			}
			return true;
		}
		
		/// <summary>
		/// bonusType and linkPrizeInfo are left untouched, since SaveWithoutOptional never writes
		/// them.
		/// </summary>
		public bool LoadWithoutOptional (BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.errorCode, bRequareByteOrder)) {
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
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.state, bRequareByteOrder)) {
				return false;
			}
			if (false == Telsavex.Quatano.StreamHelper.Load (stream, out this.prize, bRequareByteOrder)) {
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
			Json_root.Add (new JsonNumericValue ("errorCode", this.errorCode));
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
			Json_root.Add (new JsonStringValue ("linktoken", this.linktoken));
			Json_root.Add (new JsonNumericValue ("state", this.state));
			// prize is emitted as a JSON string from Int64.ToString, unlike the other numeric
			// fields.
			Json_root.Add (new JsonStringValue ("prize", this.prize.ToString ()));
			Json_root.Add (new JsonNumericValue ("bonusType", this.bonusType));
			JsonObjectCollection __json_Var_linkPrizeInfo = new JsonObjectCollection ("linkPrizeInfo");
			if (false == this.linkPrizeInfo.SaveJSON (__json_Var_linkPrizeInfo)) {
				return false;
			}
			Json_root.Add (__json_Var_linkPrizeInfo);
			return true;
		}
		
		public UInt32 seqKey;
		public UInt32 errorCode;
		public string linktoken;
		public int state;
		public Int64 prize;
		public int bonusType;
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId ();
		public Telsavex.Quatano.Odin.UserManager.UserId puserId = new Telsavex.Quatano.Odin.UserManager.UserId ();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.LinkPrizeInfo linkPrizeInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.LinkPrizeInfo ();
		public static UInt32 msgid_ = 382827909;
		
		public static String msgname_ = "ESS::CALVOBEX::CasinoStar::AcquireLinkPrize_Res";
	}
}
