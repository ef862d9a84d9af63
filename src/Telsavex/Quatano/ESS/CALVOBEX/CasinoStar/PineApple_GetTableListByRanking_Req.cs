/*
 * Carries a request for a ranked list of tables: a sequence number, a user key, a game id, a
 * channel code, a type string, and two pairs of start rank index and count. It converts to and
 * from a binary stream and JSON. Save and Load follow one fixed field order and end with a
 * one-byte optional-field trailer, while SaveWithoutOptional and LoadWithoutOptional stop after
 * the last count. GetLength predicts Save's byte count, including the encoded size of both
 * strings. ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
	public class PineApple_GetTableListByRanking_Req : IDarMsg {
		public static UInt32 msgid_ = 1757174181;
		public static string msgname_ = @"ESS::CALVOBEX::CasinoStar::PineApple_GetTableListByRanking_Req";
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// gameId and type start as string.Empty from Init and Clear, so a new or cleared message
		/// contributes 0 encoded bytes for each.
		/// </summary>
		public string gameId;
		public Int32 channelCode;
		public string type;
		public Int32 startRankIndex;
		public Int32 getCnt;
		public Int32 pineAppleStartRankIndex;
		public Int32 pineAppleGetCnt;
		public PineApple_GetTableListByRanking_Req() {
			Init();
		}
		public UInt32 GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}
		/// <summary>
		/// Leaves userKey as its field initializer built it; Clear resets it too.
		/// </summary>
		public void Init() {
			seqKey = 0;
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			pineAppleStartRankIndex = 0;
			pineAppleGetCnt = 0;
		}
		public void Clear() {
			seqKey = 0;
			userKey.Clear();
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			pineAppleStartRankIndex = 0;
			pineAppleGetCnt = 0;
		}
		public IDarMsg NewInstance() {
            return new PineApple_GetTableListByRanking_Req();
		}
		/// <summary>
		/// The fixed part is 33 bytes: 4 for seqKey, 4 before each of the two strings, 4 for
		/// channelCode, 4 for each of the four Int32 range fields and 1 for the trailer. The
		/// encoded string bytes and userKey's length are added to that. For example, if gameId
		/// encodes to 3 bytes and type to 5, the result is 41 plus userKey's length.
		/// </summary>
		public Int32 GetLength() {
			Int32 length = 0;
			length += 4;
			length += userKey.GetLength();
			length += 4;
			// Strings are counted in bytes from StreamHelper.defaultEncoder_, so the total follows
			// the encoder rather than string.Length.
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += 4;
			length += 4;
			length += 4;
			length += 4;
			length += 1;
			return length;
		}
		/// <summary>
		/// The field order here must match GetLength, Load and LoadWithoutOptional: seqKey,
		/// userKey, gameId, channelCode, type, startRankIndex, getCnt, pineAppleStartRankIndex,
		/// pineAppleGetCnt. Moving any field changes how every later field is read.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			StreamHelper.Save(stream, pineAppleStartRankIndex);
			StreamHelper.Save(stream, pineAppleGetCnt);
			// The trailer count is always zero, so this message carries no optional entries of its
			// own.
			Byte optionalPadding = 0;
			StreamHelper.Save(stream, optionalPadding);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if(userKey.Save(stream) == false)
				return false;
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			StreamHelper.Save(stream, pineAppleStartRankIndex);
			StreamHelper.Save(stream, pineAppleGetCnt);
			return true;
		}
		/// <summary>
		/// Each field is read in Save's order, and the first failure returns false with earlier
		/// fields already replaced. The strings are read between userKey and channelCode and after
		/// channelCode, in the same places Save wrote them.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out type, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder))
				return false;
			Byte optionalPadding = 0;
			if(false == StreamHelper.Load(stream, out optionalPadding, bRequareByteOrder))
				return false;
			// Entries are skipped rather than kept. Header bits 0 to 2 choose 1, 2, 4 or 8 bytes,
			// or an Int32 length followed by that many bytes. For example, header 0x0004 followed
			// by length 10 skips 10 more bytes.
			for(UInt32 i = 0; i < optionalPadding; ++i) {
				UInt16 followedLength = 0;
				if(false == StreamHelper.Load(stream, out followedLength, bRequareByteOrder))
					return false;
				UInt16 lengthType = (UInt16)(followedLength & 0x7);
				if(0 == lengthType) {
					StreamHelper.Skip(stream, 1);
				}
				else if(1 == lengthType) {
					StreamHelper.Skip(stream, 2);
				}
				else if(2 == lengthType) {
					StreamHelper.Skip(stream, 4);
				}
				else if(3 == lengthType) {
					StreamHelper.Skip(stream, 8);
				}
				else if(4 == lengthType) {
					Int32 arrayLength = 0;
					if(false == StreamHelper.Load(stream, out arrayLength, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, arrayLength);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the same nine fields as Load but no trailer byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out gameId, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out type, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder))
				return false;
			return true;
		}
		/// <summary>
		/// Returns "{}" only when userKey's SaveJSON fails; every other field is added without a
		/// check.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}
		/// <summary>
		/// Only seqKey is widened to Int64. The strings go in as JSON strings, the Int32 fields as
		/// numbers, and userKey as a child collection named "userKey".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if(userKey.SaveJSON(Json_userKey) == false)
					return false;
				Json_root.Add(Json_userKey);
			}
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonStringValue("type", type));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
			Json_root.Add(new JsonNumericValue("pineAppleStartRankIndex", pineAppleStartRankIndex));
			Json_root.Add(new JsonNumericValue("pineAppleGetCnt", pineAppleGetCnt));
			return true;
		}
	}
}
