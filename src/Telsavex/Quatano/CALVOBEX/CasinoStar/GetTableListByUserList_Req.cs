/*
 * Defines a request message that holds a sequence key, a game id, a start rank index, a count and
 * a list of user keys, and moves it between binary streams and JSON. Save, Load and GetLength all
 * walk the fields in one fixed order, and that order is the wire layout a peer must match. Save
 * ends the stream with an optional-data count of zero. Load reads that count and skips each
 * optional entry by its type, so extra trailing data does not shift later reads. The
 * WithoutOptional pair handles the same fields with no count byte. ToString renders through
 * SaveJSON.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// 7.4.1.9.12.21.1	사용자 유저 리스트로 테이블 리스트
	//사용자 유저 리스트로 테이블 리스트
	public class GetTableListByUserList_Req : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId; together with msgname_ it tells this message type apart from
		/// other IDarMsg types.
		/// </summary>
		public static uint msgid_ = 3473131319u;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByUserList_Req";
 
		public uint seqKey; // 시퀀스 키
		public string gameId; // GameID
		public int startRankIndex; // Start rank index
		public int getCnt; // Get count
		/// <summary>
		/// Created once in the constructor and reused after that; Clear empties it in place rather
		/// than replacing it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList;

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public GetTableListByUserList_Req()
		{
			targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
			Init();
		}
 
		/// <summary>
		/// Resets only the scalar fields and leaves targetUserKeyList as it is, so a reused
		/// instance needs Clear to be fully reset.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			gameId = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
		}
 
		public void Clear()
		{
			seqKey = 0;
			gameId = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
		}
 
		public IDarMsg NewInstance()
		{
			return new GetTableListByUserList_Req();
		}
 
		/// <summary>
		/// Gives the byte count that Save writes. For example, if the encoder yields 3 bytes for
		/// gameId, the total is 4+4+3+4+4+1 = 20 plus the user key list's own length.
		/// SaveWithoutOptional writes 1 byte less, because it has no count byte.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(uint); // seqKey
			len += sizeof(int); // gameId length
			len += StreamHelper.defaultEncoder_.GetByteCount( gameId ); // 변수의 실제 문자열 바이트
			len += sizeof(int); // startRankIndex
			len += sizeof(int); // getCnt
			len += targetUserKeyList.GetLength(); // targetUserKeyList
		len += sizeof(byte); // optional data count
			return len;
		}
 
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			// A false return from the nested list stops the write partway, so the stream may
			// already hold the earlier fields.
			if (!targetUserKeyList.Save(stream)) {
return false;
			}
			// No optional entries are written, so this message always carries only its fixed
			// fields plus this zero byte.
			byte byOptionalDataCount = 0;
			StreamHelper.Save(stream, byOptionalDataCount);
 
			return true;
		}
 
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (!targetUserKeyList.Save(stream)) {
return false;
			}
			return true;
		}
 
		/// <summary>
		/// Reads in the same order Save writes and returns false at the first failed read; fields
		/// read before that point have already been overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
return false;
			}
			byte byOptionalDataCount = 0;
			if (false == StreamHelper.Load(stream, out byOptionalDataCount, bRequareByteOrder)) return false;
 
			// Each optional entry starts with a ushort id whose low three bits give the value
			// type; the value is skipped, not stored. For example, id 0x0012 masks to 2, so 4
			// bytes are skipped.
			for (uint optDataCount = 0; optDataCount < byOptionalDataCount; optDataCount++)
			{
				ushort optDataId = 0;
				if (false == StreamHelper.Load(stream, out optDataId, bRequareByteOrder)) return false;
 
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
					// Type 4 is a byte run with a length prefix: the int length is read first,
					// then that many bytes are skipped.
					int optDataLen = 0;
					if (false == StreamHelper.Load(stream, out optDataLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optDataLen);
				}
			}
 
			return true;
		}
 
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
return false;
			}
			return true;
		}
 
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			// If the nested list fails to write its JSON, the partly filled object is dropped and
			// the text is an empty JSON object.
			if (false == SaveJSON(json_root)) return ("{}");
			return json_root.ToString();
		}
 
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
		JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if(!targetUserKeyList.SaveJSON(Json_targetUserKeyList)) {
				return false;
			}
			Json_root.Add(Json_targetUserKeyList);
 
			return true;
		}
	};
}
