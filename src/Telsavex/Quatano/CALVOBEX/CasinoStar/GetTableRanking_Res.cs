/*
 * Defines a response message carrying a table's ranking result: a sequence key, an error code, a
 * game id, a channel code, a period type string, a table uid and a nested RankInfo. Save, Load and
 * GetLength share one fixed field order, which is the wire layout, with two strings each stored as
 * a length followed by encoded bytes. Save appends a zero optional-data count. Load reads the
 * count and skips each optional entry according to the type bits in its id. ToString renders
 * through SaveJSON, where the table uid is written as a string.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Json;
using Telsavex.Quatano;
 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// 테이블 승율, 랭킹 정보 갱신 요청에 대한 응답
	public class GetTableRanking_Res : IDarMsg
	{
		public static uint msgid_ = 2418959351u;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableRanking_Res";
 
		public uint seqKey; // 시퀀스 키
		public uint errorcode; // 에러코드
		public string gameId; // GameID
		public int channelCode; // ChannelCode
		public string type; // Daily, Weekly, All
		public long tuid; // Table UID
		/// <summary>
		/// Created in the constructor and reset in place by Clear; Init does not touch it.
		/// </summary>
		public CALVOBEX.CasinoStar.RankInfo rankInfo;

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public GetTableRanking_Res()
		{
			rankInfo = new CALVOBEX.CasinoStar.RankInfo();
			Init();
		}
 
		/// <summary>
		/// Resets scalars and both strings to empty, but leaves rankInfo's contents as they are.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			tuid = 0;
		}
 
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			tuid = 0;
			rankInfo.Clear();
		}
 
		public IDarMsg NewInstance()
		{
			return new GetTableRanking_Res();
		}
 
		/// <summary>
		/// Matches Save. For example, with gameId encoding to 3 bytes and type to 5, the total is
		/// 4+4+4+3+4+4+5+8+1 = 37 plus rankInfo's own length. SaveWithoutOptional writes 1 byte
		/// less.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(uint); // seqKey
			len += sizeof(uint); // errorcode
			len += sizeof(int); // gameId length
			len += StreamHelper.defaultEncoder_.GetByteCount( gameId ); // 변수의 실제 문자열 바이트
			len += sizeof(int); // channelCode
			len += sizeof(int); // type length
			len += StreamHelper.defaultEncoder_.GetByteCount( type ); // 변수의 실제 문자열 바이트
			len += sizeof(long); // tuid
			len += rankInfo.GetLength(); // rankInfo
		len += sizeof(byte); // optional data count
			return len;
		}
 
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			// type is written right after channelCode and before tuid; Load relies on this exact
			// position.
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, tuid);
			if (!rankInfo.Save(stream)) {
return false;
			}
			byte byOptionalDataCount = 0;
			StreamHelper.Save(stream, byOptionalDataCount);
 
			return true;
		}
 
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, tuid);
			if (!rankInfo.Save(stream)) {
return false;
			}
			return true;
		}
 
		/// <summary>
		/// Mirrors Save field by field and stops at the first failed read, leaving earlier fields
		/// overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out tuid, bRequareByteOrder)) return false;
			if (!rankInfo.Load(stream, bRequareByteOrder)) {
return false;
			}
			byte byOptionalDataCount = 0;
			if (false == StreamHelper.Load(stream, out byOptionalDataCount, bRequareByteOrder)) return false;
 
			for (uint optDataCount = 0; optDataCount < byOptionalDataCount; optDataCount++)
			{
				ushort optDataId = 0;
				if (false == StreamHelper.Load(stream, out optDataId, bRequareByteOrder)) return false;
 
				// Only the low three bits of the id choose the skip size. For example, id 0x0021
				// masks to 1, so 2 bytes are skipped.
				byte optDataType = (byte)(optDataId & 0x07);
				if (0 == optDataType) // OPT_INT8
				{
					StreamHelper.Skip(stream, sizeof(sbyte));
				}
				else if (1 == optDataType) // OPT_INT16
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if (2 == optDataType) // OPT_INT32
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (3 == optDataType) // OPT_INT64
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (4 == optDataType) // OPT_BYTE_SEQ
				{
					// A type 4 entry carries its own int length, and that many bytes are skipped
					// after the length is read.
					int optDataLen = 0;
					if (false == StreamHelper.Load(stream, out optDataLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optDataLen);
				}
			}
 
			return true;
		}
 
		/// <summary>
		/// Reads exactly the fields SaveWithoutOptional writes, with no optional count and no
		/// skipping.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out tuid, bRequareByteOrder)) return false;
			if (!rankInfo.Load(stream, bRequareByteOrder)) {
return false;
			}
			return true;
		}
 
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (false == SaveJSON(json_root)) return ("{}");
			return json_root.ToString();
		}
 
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonStringValue("type", type));
			// tuid is written as a JSON string of its decimal digits, unlike the other numbers
			// here, so JSON readers get a quoted value rather than a number.
			Json_root.Add(new JsonStringValue("tuid", tuid.ToString() ));
		JsonObjectCollection Json_rankInfo = new JsonObjectCollection("rankInfo");
			if(!rankInfo.SaveJSON(Json_rankInfo)) {
				return false;
			}
			Json_root.Add(Json_rankInfo);
 
			return true;
		}
	};
}
