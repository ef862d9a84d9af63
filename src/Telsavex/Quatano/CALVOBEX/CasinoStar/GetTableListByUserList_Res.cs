/*
 * Defines a response message that echoes the request's sequence key, game id, start rank index,
 * count and user key list, and adds an error code, a total table count and a table list. Save,
 * Load and GetLength visit the fields in one fixed order, which is the wire layout, with
 * totTableCnt placed between the two nested lists. Save appends a zero optional-data count. Load
 * reads the count and skips any optional entries by type, so trailing data from a sender is
 * consumed without being stored. The WithoutOptional methods omit that trailing count, and
 * ToString renders through SaveJSON.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;
 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// 7.4.1.9.12.21.2	사용자 유저 리스트로 테이블 리스트
	//사용자 유저 리스트로 테이블 리스트
	public class GetTableListByUserList_Res : IDarMsg
	{
		public static uint msgid_ = 2355380806u;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByUserList_Res";
 
		public uint seqKey; // 시퀀스 키
		public uint errorcode; // 에러코드
		public string gameId; // GameID
		public int startRankIndex; // Start rank index
		public int getCnt; // Get count
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList;
		/// <summary>
		/// Sent as its own int, separate from tableList; nothing in this class ties it to the
		/// number of entries in tableList.
		/// </summary>
		public int totTableCnt; // Total table count
		/// <summary>
		/// Created once in the constructor like targetUserKeyList; both nested lists are reset by
		/// Clear but not by Init.
		/// </summary>
		public Telsavex.Quatano.Odin.HostManager.TableList tableList;

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public GetTableListByUserList_Res()
		{
			targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
			tableList = new Telsavex.Quatano.Odin.HostManager.TableList();
			Init();
		}
 
		/// <summary>
		/// Resets only the scalars. Values left in the two nested lists survive, so Clear is the
		/// full reset for a reused instance.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			gameId = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			totTableCnt = 0;
		}
 
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			gameId = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			totTableCnt = 0;
			tableList.Clear();
		}
 
		public IDarMsg NewInstance()
		{
			return new GetTableListByUserList_Res();
		}
 
		/// <summary>
		/// Matches what Save writes. With a 3-byte encoding of gameId, the total is 4+4+4+3+4+4+4+1
		/// = 28, plus the lengths of targetUserKeyList and tableList. SaveWithoutOptional writes 1
		/// byte less.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(uint); // seqKey
			len += sizeof(uint); // errorcode
			len += sizeof(int); // gameId length
			len += StreamHelper.defaultEncoder_.GetByteCount( gameId ); // 변수의 실제 문자열 바이트
			len += sizeof(int); // startRankIndex
			len += sizeof(int); // getCnt
			len += targetUserKeyList.GetLength(); // targetUserKeyList
			len += sizeof(int); // totTableCnt
			len += tableList.GetLength(); // tableList
		len += sizeof(byte); // optional data count
			return len;
		}
 
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (!targetUserKeyList.Save(stream)) {
return false;
			}
			// Must stay between the two nested lists, because Load reads it at the same point;
			// moving it would misalign every later field for a peer.
			StreamHelper.Save(stream, totTableCnt);
			if (!tableList.Save(stream)) {
return false;
			}
			// A zero count means the receiver's Load loop reads no optional entries from this
			// message.
			byte byOptionalDataCount = 0;
			StreamHelper.Save(stream, byOptionalDataCount);
 
			return true;
		}
 
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (!targetUserKeyList.Save(stream)) {
return false;
			}
			StreamHelper.Save(stream, totTableCnt);
			if (!tableList.Save(stream)) {
return false;
			}
			return true;
		}
 
		/// <summary>
		/// Returns false at the first failed read. Fields read before the failure, including nested
		/// lists partly loaded, keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
return false;
			}
			if (false == StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) return false;
			if (!tableList.Load(stream, bRequareByteOrder)) {
return false;
			}
			byte byOptionalDataCount = 0;
			if (false == StreamHelper.Load(stream, out byOptionalDataCount, bRequareByteOrder)) return false;
 
			for (uint optDataCount = 0; optDataCount < byOptionalDataCount; optDataCount++)
			{
				ushort optDataId = 0;
				if (false == StreamHelper.Load(stream, out optDataId, bRequareByteOrder)) return false;
 
				// The low three bits of the id select how many bytes to skip. For example, id
				// 0x000B masks to 3, so 8 bytes are skipped.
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
					// For type 4 an int length comes first. A length of 6 means 4 bytes are read
					// for the length and then 6 bytes are skipped.
					int optDataLen = 0;
					if (false == StreamHelper.Load(stream, out optDataLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optDataLen);
				}
			}
 
			return true;
		}
 
		/// <summary>
		/// Intended for streams from SaveWithoutOptional. On a stream from Save it leaves the
		/// optional count byte and any entries unread for the caller.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) return false;
			if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) {
return false;
			}
			if (false == StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) return false;
			if (!tableList.Load(stream, bRequareByteOrder)) {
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
 
		/// <summary>
		/// Keys follow the field names, and each nested list becomes a named child object. If
		/// either nested write fails, the method returns false before adding that child, and
		/// ToString then yields an empty object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
		JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if(!targetUserKeyList.SaveJSON(Json_targetUserKeyList)) {
				return false;
			}
			Json_root.Add(Json_targetUserKeyList);
			Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
		JsonObjectCollection Json_tableList = new JsonObjectCollection("tableList");
			if(!tableList.SaveJSON(Json_tableList)) {
				return false;
			}
			Json_root.Add(Json_tableList);
 
			return true;
		}
	};
}
