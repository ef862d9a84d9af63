/*
 * Represents a request carrying a sequence key and a game identifier, and converts it between
 * fields, a binary stream and JSON. Save writes seqKey, gameId and a zero optional-field count.
 * Load reads the same order and then skips any optional entries the input declares, so only the
 * two fields are kept. The WithoutOptional pair omits the count byte, so it must be used for both
 * writing and reading.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class GetJackPotWinningHistory_Req : IDarMsg {
		public uint seqKey;
		public string gameId;
		public GetJackPotWinningHistory_Req() {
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
			gameId = string.Empty;
		}
		public void Clear() {
			seqKey = 0;
			gameId = string.Empty;
		}
		public IDarMsg NewInstance() {
			return new GetJackPotWinningHistory_Req();
		}
		/// <summary>
		/// Sums 4 for seqKey, 4 more that accompany gameId, gameId's byte count under the shared
		/// encoder, and 1 for the optional-count byte; a gameId encoding to 3 bytes gives 4 + 4 + 3
		/// + 1 = 12.
		/// </summary>
		public int GetLength() {
			int iRet = 0;
			iRet += 4;
			iRet += 4;
			iRet += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
			iRet++;
			return iRet;
		}
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			// A zero count means no optional entries follow; this byte must be present because
			// Load reads it right after gameId.
			byte cntOptional = 0;
			StreamHelper.Save(stream, cntOptional);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) {
				return false;
			}
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) {
				return false;
			}
			byte cntOptional = 0;
			if(!StreamHelper.Load(stream, out cntOptional, bRequareByteOrder)) {
				return false;
			}
			// Each entry starts with a ushort tag whose low three bits choose how many bytes to
			// skip, e.g. tag 13 gives 13 & 7 = 5; a wire type not listed skips nothing, and the
			// extended case reads an int length before skipping that many bytes.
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
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) {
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
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			return true;
		}
		public static uint     msgid_   = 2324145585;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJackPotWinningHistory_Req";
	}
} // namespace
