using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Reply to GetTableListByRanking_Req. It echoes the request's fields, then adds errorcode
	/// after seqKey and the table results at the end. The wire order is fixed by the sequence used
	/// in Save and Load.
	/// </summary>
	public class GetTableListByRanking_Res : IDarMsg
	{
		public uint seqKey;				// pk시퀀스키
		public uint errorcode;				// 에러코드
		public string gameId;				// 서비스명
		public int channelCode;				// 채널코드
		public string type;				// 타입 HOST/USER
		public int requestType;				// 요청구분(0: 처음, 1: next, 2: prev)
		public int startRankIndex;				// 랭킹 시작인덱스(1부터)
		public int getCnt;				// 가져갈 개수
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();	// 지인 유저키 리스트
		public int totTableCnt;				// 전체 테이블 갯수
		public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList();	// 테이블 키(값 리스트)

		/// <summary>
		/// As with the request, Init leaves the nested targetUserKeyList and tableList untouched.
		/// </summary>
		public GetTableListByRanking_Res()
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
        /// Does not empty targetUserKeyList or tableList. Only Clear resets those.
        /// </summary>
        public void Init()
		{
			seqKey = 0;                                                // pk시퀀스키 초기화
			errorcode = 0;                                             // 에러코드 초기화
			gameId = string.Empty;                                     // 서비스명 초기화
			channelCode = 0;                                           // 채널코드 초기화
			type = string.Empty;                                       // 타입 HOST/USER 초기화
			requestType = 0;                                           // 요청구분(0: 처음, 1: next, 2: prev) 초기화
			startRankIndex = 0;                                        // 랭킹 시작인덱스(1부터) 초기화
			getCnt = 0;                                                // 가져갈 개수 초기화
			totTableCnt = 0;                                           // 전체 테이블 갯수 초기화
		}

		/// <summary>
		/// Full reset, including both nested lists. Call this before reusing an instance for
		/// another reply.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;                                                // pk시퀀스키 클리어
			errorcode = 0;                                             // 에러코드 클리어
			gameId = string.Empty;                                     // 서비스명 클리어
			channelCode = 0;                                           // 채널코드 클리어
			type = string.Empty;                                       // 타입 HOST/USER 클리어
			requestType = 0;                                           // 요청구분(0: 처음, 1: next, 2: prev) 클리어
			startRankIndex = 0;                                        // 랭킹 시작인덱스(1부터) 클리어
			getCnt = 0;                                                // 가져갈 개수 클리어
			targetUserKeyList.Clear();                                 // 지인 유저키 리스트 클리어
			totTableCnt = 0;                                           // 전체 테이블 갯수 클리어
			tableList.Clear();                                         // 테이블 키(값 리스트) 클리어
		}

		public IDarMsg NewInstance()
        {
			return new GetTableListByRanking_Res();
		}

		/// <summary>
		/// The fixed part is 10 four-byte slots (40) plus the 1-byte option count, giving 41. The
		/// two strings' encoded bytes and both nested list lengths are added on top.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;			// pk시퀀스키
			length += 4;			// 에러코드
			length += 4;			// 서비스명
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4;			// 채널코드
			length += 4;			// 타입 HOST/USER
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += 4;			// 요청구분(0: 처음, 1: next, 2: prev)
			length += 4;			// 랭킹 시작인덱스(1부터)
			length += 4;			// 가져갈 개수
			length += targetUserKeyList.GetLength();			// 지인 유저키 리스트
			length += 4;			// 전체 테이블 갯수
			length += tableList.GetLength();			// 테이블 키(값 리스트)
			// Counts the trailing option-count byte written only by Save.
			length += 1; // Optional field length

			return length;
		}

		/// <summary>
		/// Field order must match Load exactly. errorcode sits second, right after seqKey, and
		/// totTableCnt precedes tableList.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, errorcode);			// 에러코드
			StreamHelper.Save(stream, gameId);			// 서비스명
			StreamHelper.Save(stream, channelCode);			// 채널코드
			StreamHelper.Save(stream, type);			// 타입 HOST/USER
			StreamHelper.Save(stream, requestType);			// 요청구분(0: 처음, 1: next, 2: prev)
			StreamHelper.Save(stream, startRankIndex);			// 랭킹 시작인덱스(1부터)
			StreamHelper.Save(stream, getCnt);			// 가져갈 개수
			if (!targetUserKeyList.Save(stream))			// 지인 유저키 리스트
			{
				return false;
			}
			// totTableCnt is written separately from tableList. Nothing here ties it to the number
			// of entries in tableList.
			StreamHelper.Save(stream, totTableCnt);			// 전체 테이블 갯수
			if (!tableList.Save(stream))			// 테이블 키(값 리스트)
			{
				return false;
			}

			// Always writes a zero option count, so no optional fields are emitted.
			byte optionNum = (byte)0;
			StreamHelper.Save(stream, optionNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, errorcode);			// 에러코드
			StreamHelper.Save(stream, gameId);			// 서비스명
			StreamHelper.Save(stream, channelCode);			// 채널코드
			StreamHelper.Save(stream, type);			// 타입 HOST/USER
			StreamHelper.Save(stream, requestType);			// 요청구분(0: 처음, 1: next, 2: prev)
			StreamHelper.Save(stream, startRankIndex);			// 랭킹 시작인덱스(1부터)
			StreamHelper.Save(stream, getCnt);			// 가져갈 개수
			if (!targetUserKeyList.Save(stream))			// 지인 유저키 리스트
			{
				return false;
			}
			StreamHelper.Save(stream, totTableCnt);			// 전체 테이블 갯수
			if (!tableList.Save(stream))			// 테이블 키(값 리스트)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The reads mirror Save one for one. A false return leaves the earlier fields already
		/// filled from the stream.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )			// 에러코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 서비스명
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

			if( !StreamHelper.Load(stream, out requestType, bRequareByteOrder) )			// 요청구분(0: 처음, 1: next, 2: prev)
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

			if( !StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) )			// 전체 테이블 갯수
			{
				return false;
			}

			if( !tableList.Load(stream, bRequareByteOrder) )			// 테이블 키(값 리스트)
			{
				return false;
			}

			// Unknown optional fields are skipped by size so that messages from a newer sender
			// still load.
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
				// The unit type is the id's low 3 bits. For example, 0x0022 & 0x07 = 2, so 4 bytes
				// are skipped.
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
					// A type-4 option is a 4-byte length followed by that many payload bytes.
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
		/// Reads exactly what SaveWithoutOptional writes, with no trailing option byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )			// 에러코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 서비스명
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

			if( !StreamHelper.Load(stream, out requestType, bRequareByteOrder) )			// 요청구분(0: 처음, 1: next, 2: prev)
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

			if( !StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) )			// 전체 테이블 갯수
			{
				return false;
			}

			if( !tableList.Load(stream, bRequareByteOrder) )			// 테이블 키(값 리스트)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A failed nested dump yields "{}", not partial JSON.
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
		/// The nested lists are emitted as named sub-objects. The key order follows the wire order.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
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
			Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
			JsonObjectCollection tableList_Json_collection = new JsonObjectCollection("tableList");
			if( !tableList.SaveJSON(tableList_Json_collection) )
			{
				return false;
			}
			Json_root.Add(tableList_Json_collection);

			return true;
		}


		public static uint msgid_ = 1451972449;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByRanking_Res";

	} // class GetTableListByRanking_Res


} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
