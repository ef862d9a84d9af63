/*
 * Represents a request that carries only a sequence key, converting it between the field, a binary
 * stream and JSON. Save writes seqKey followed by a zero optional-field count. Load reads seqKey,
 * reads the count and discards each optional entry by its wire type, keeping only seqKey. Save
 * must pair with Load and SaveWithoutOptional with LoadWithoutOptional, since only the first pair
 * writes and reads the count byte.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class GetJackpotInfo_Req : IDarMsg {
		public uint seqKey;
		public GetJackpotInfo_Req() {
			Init();
		}
		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		public void Init() {
			seqKey = 0;
		}
		public void Clear() {
			seqKey = 0;
		}
		public IDarMsg NewInstance() {
			return new GetJackpotInfo_Req();
		}
		/// <summary>
		/// 4 bytes for seqKey plus 1 for the optional-count byte, so the result is always 5.
		/// </summary>
		public int GetLength() {
			int iRet = 0;
			iRet += 4;
			iRet++;
			return iRet;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			byte cntOptional = 0;
			StreamHelper.Save(stream, cntOptional);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			byte cntOptional = 0;
			if(!StreamHelper.Load(stream, out cntOptional, bRequareByteOrder)) {
				return false;
			}
			// A failed read of a tag or an extended length stops with false, leaving seqKey
			// already set from the stream.
			for(uint i=0; i<cntOptional; ++i) {
				ushort idx =0;
				if(!StreamHelper.Load(stream, out idx, bRequareByteOrder)) {
					return false;
				}
				ushort wire_type = (ushort)(idx&7);
				if(wire_type==(ushort)WIRE_TYPE.EightBitLength) {
					StreamHelper.Skip(stream, 1);
				} else if(wire_type==(ushort)WIRE_TYPE.SixteenBitLength) {
					StreamHelper.Skip(stream, 2);
				} else if(wire_type==(ushort)WIRE_TYPE.ThirtyTwoBitLength) {
					StreamHelper.Skip(stream, 4);
				} else if(wire_type==(ushort)WIRE_TYPE.SixtyFourBitLength) {
					StreamHelper.Skip(stream, 8);
				} else if(wire_type==(ushort)WIRE_TYPE.ExtendedBitLength) {
					int length = 0;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) {
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			return true;
		}
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root) {
			// seqKey is widened to long so values above the int range stay positive in the JSON
			// number.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			return true;
		}
		public static uint     msgid_   = 1062772439;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJackpotInfo_Req";
	}
} // namespace
