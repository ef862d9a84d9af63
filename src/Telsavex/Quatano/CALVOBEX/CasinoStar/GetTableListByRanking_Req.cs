using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request for a page of game tables ordered by ranking. The field order below is the wire
	/// order; Save, Load and GetLength must all list the fields in the same sequence, or a reader
	/// on either side misreads every field that follows.
	/// </summary>
	public class GetTableListByRanking_Req : IDarMsg
	{
		public uint seqKey;				// pk시퀀스키
		public string gameId;				// 게임 아이디
		public int channelCode;				// 채널코드
		public string type;				// 타입 HOST/USER
		public int requestType;				// 요청구분 (0: 처음, 1: next, 2: prev)
		public int startRankIndex;				// 랭킹 시작인덱스(1부터)
		public int getCnt;				// 가져갈 개수
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();	// 지인 유저키 리스트

		/// <summary>
		/// Only the scalar fields are reset here. targetUserKeyList keeps whatever its own
		/// constructor gives it.
		/// </summary>
		public GetTableListByRanking_Req()
        {
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

        /// <summary>
        /// Resets scalars and strings only. Unlike Clear, this does not empty targetUserKeyList, so
        /// a reused instance keeps its old keys after Init.
        /// </summary>
        public void Init()
		{
			seqKey = 0;                                                // pk시퀀스키 초기화
			gameId = string.Empty;                                     // 게임 아이디 초기화
			channelCode = 0;                                           // 채널코드 초기화
			type = string.Empty;                                       // 타입 HOST/USER 초기화
			requestType = 0;                                           // 요청구분 (0: 처음, 1: next, 2: prev) 초기화
			startRankIndex = 0;                                        // 랭킹 시작인덱스(1부터) 초기화
			getCnt = 0;                                                // 가져갈 개수 초기화
		}

		/// <summary>
		/// Resets every field, including the nested key list. Use this, not Init, before reusing an
		/// instance for a new request.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;                                                // pk시퀀스키 클리어
			gameId = string.Empty;                                     // 게임 아이디 클리어
			channelCode = 0;                                           // 채널코드 클리어
			type = string.Empty;                                       // 타입 HOST/USER 클리어
			requestType = 0;                                           // 요청구분 (0: 처음, 1: next, 2: prev) 클리어
			startRankIndex = 0;                                        // 랭킹 시작인덱스(1부터) 클리어
			getCnt = 0;                                                // 가져갈 개수 클리어
			targetUserKeyList.Clear();                                 // 지인 유저키 리스트 클리어
		}

		/// <summary>
		/// Gives a fresh, empty instance of this message type. This is what lets a caller build a
		/// message from its type without knowing the class.
		/// </summary>
		public IDarMsg NewInstance()
        {
			return new GetTableListByRanking_Req();
		}

		/// <summary>
		/// The byte count must match what Save writes. Each string counts as a 4-byte length prefix
		/// plus its encoded bytes. Fixed part: 7 four-byte slots (28) plus the 1-byte option count
		/// gives 29, before adding the string bytes and targetUserKeyList.GetLength().
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;			// pk시퀀스키
			length += 4;			// 게임 아이디
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4;			// 채널코드
			length += 4;			// 타입 HOST/USER
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += 4;			// 요청구분 (0: 처음, 1: next, 2: prev)
			length += 4;			// 랭킹 시작인덱스(1부터)
			length += 4;			// 가져갈 개수
			length += targetUserKeyList.GetLength();			// 지인 유저키 리스트
			// This covers only the option-count byte that Save appends. SaveWithoutOptional writes
			// one byte less than this total.
			length += 1; // Optional field length

			return length;
		}

		/// <summary>
		/// Returns false if the nested list fails to save. The fields written before it are then
		/// already in the stream, so a false result leaves a partial message behind.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, channelCode);			// 채널코드
			StreamHelper.Save(stream, type);			// 타입 HOST/USER
			StreamHelper.Save(stream, requestType);			// 요청구분 (0: 처음, 1: next, 2: prev)
			StreamHelper.Save(stream, startRankIndex);			// 랭킹 시작인덱스(1부터)
			StreamHelper.Save(stream, getCnt);			// 가져갈 개수
			if (!targetUserKeyList.Save(stream))			// 지인 유저키 리스트
			{
				return false;
			}

			// No optional fields are ever sent, so the trailer is a single zero count byte. A peer
			// reading with Load expects this byte to be present.
			byte optionNum = (byte)0;
			StreamHelper.Save(stream, optionNum);

			return true;
		}

		/// <summary>
		/// Same layout as Save but without the trailing option-count byte. The reader must use
		/// LoadWithoutOptional on the other end.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, channelCode);			// 채널코드
			StreamHelper.Save(stream, type);			// 타입 HOST/USER
			StreamHelper.Save(stream, requestType);			// 요청구분 (0: 처음, 1: next, 2: prev)
			StreamHelper.Save(stream, startRankIndex);			// 랭킹 시작인덱스(1부터)
			StreamHelper.Save(stream, getCnt);			// 가져갈 개수
			if (!targetUserKeyList.Save(stream))			// 지인 유저키 리스트
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// bRequareByteOrder is passed to every read so that all fields use the same byte order.
		/// Any failed read returns false at once, leaving the fields read so far already
		/// overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 게임 아이디
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out channelCode, bRequareByteOrder) )			// 채널코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out type, bRequareByteOrder) )			// 타입 HOST/USER
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out requestType, bRequareByteOrder) )			// 요청구분 (0: 처음, 1: next, 2: prev)
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) )			// 랭킹 시작인덱스(1부터)
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )			// 가져갈 개수
			{
				return false;
			}

			if( !targetUserKeyList.Load(stream, bRequareByteOrder) )			// 지인 유저키 리스트
			{
				return false;
			}

			// Trailer: a count byte, then for each option a 2-byte id whose payload is skipped
			// unread. This lets newer peers add options that this client ignores.
			byte optionNum = (byte)0;
			if( !StreamHelper.Load(stream, out optionNum, bRequareByteOrder) )
			{
				return false;
			}

			for (uint i = 0; i < optionNum; i++)
			{
				ushort optionId = 0;
				if( !StreamHelper.Load(stream, out optionId, bRequareByteOrder) )
				{
					return false;
				}
				// The low 3 bits of the id give the payload size. For example, id 0x0013 & 0x07 =
				// 3, so 8 bytes are skipped. Values 5 to 7 match no branch here, so nothing is
				// skipped for them.
				ushort optionUnitType = (ushort)(optionId & 0x07);

				if (optionUnitType == 0) // 1 byte
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionUnitType == 1) // 2 byte
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionUnitType == 2) // 4 byte
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionUnitType == 3) // 8 byte
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionUnitType == 4) // variable length byte
				{
					// A variable-size option carries a 4-byte length followed by that many bytes.
					int varLength = 0;
					if( !StreamHelper.Load(stream, out varLength, bRequareByteOrder) )
					{
						return false;
					}

					StreamHelper.Skip(stream, varLength);
				}
			}

			return true;
		}

		/// <summary>
		/// Pairs with SaveWithoutOptional. It does not read the option-count byte, so it must not
		/// be used on data written by Save unless that trailing byte is consumed elsewhere.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 게임 아이디
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out channelCode, bRequareByteOrder) )			// 채널코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out type, bRequareByteOrder) )			// 타입 HOST/USER
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out requestType, bRequareByteOrder) )			// 요청구분 (0: 처음, 1: next, 2: prev)
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) )			// 랭킹 시작인덱스(1부터)
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )			// 가져갈 개수
			{
				return false;
			}

			if( !targetUserKeyList.Load(stream, bRequareByteOrder) )			// 지인 유저키 리스트
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// If any nested JSON dump fails, this returns "{}" rather than a partial object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonCollection = new JsonObjectCollection();
			if( !SaveJSON(jsonCollection) )
			{
				return "{}";
			}

			return jsonCollection.ToString();
		}

		/// <summary>
		/// JSON keys use the field names, in wire order. The nested list becomes a named
		/// sub-object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonStringValue("type", type));
			Json_root.Add(new JsonNumericValue("requestType", requestType));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
			JsonObjectCollection targetUserKeyList_Json_collection = new JsonObjectCollection("targetUserKeyList");
			if( !targetUserKeyList.SaveJSON(targetUserKeyList_Json_collection) )
			{
				return false;
			}
			Json_root.Add(targetUserKeyList_Json_collection);

			return true;
		}


		public static uint msgid_ = 509991122;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByRanking_Req";

	} // class GetTableListByRanking_Req


} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
