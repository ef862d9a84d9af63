using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Reply to GetTableListByRecommendChannel_Req. Wire order: seqKey, errorcode, userKey, gameId,
	/// the three ints, totTableCnt, tableList, then the optional trailer.
	/// </summary>
	public class GetTableListByRecommendChannel_Res : IDarMsg
	{
		public uint seqKey;				// pk시퀀스키
		public uint errorcode;				// 에러코드
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 유저 키
		public string gameId;				// 게임 아이디
		public int recommendChannelCode;				// 추천 채널코드
		public int startRankIndex;				// [추후 대비 필드]
		public int getCnt;				// [추후 대비 필드]
		public int totTableCnt;				// 전체 테이블 개수
		public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList();	// 테이블 키(값 리스트)

		/// <summary>
		/// The nested userKey and tableList are not reset here.
		/// </summary>
		public GetTableListByRecommendChannel_Res()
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
        /// Leaves userKey and tableList unchanged. Only Clear resets them.
        /// </summary>
        public void Init()
		{
			seqKey = 0;                                                // pk시퀀스키 초기화
			errorcode = 0;                                             // 에러코드 초기화
			gameId = string.Empty;                                     // 게임 아이디 초기화
			recommendChannelCode = 0;                                  // 추천 채널코드 초기화
			startRankIndex = 0;                                        // [추후 대비 필드] 초기화
			getCnt = 0;                                                // [추후 대비 필드] 초기화
			totTableCnt = 0;                                           // 전체 테이블 개수 초기화
		}

		/// <summary>
		/// Resets everything, including userKey and tableList.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;                                                // pk시퀀스키 클리어
			errorcode = 0;                                             // 에러코드 클리어
			userKey.Clear();                                           // 유저 키 클리어
			gameId = string.Empty;                                     // 게임 아이디 클리어
			recommendChannelCode = 0;                                  // 추천 채널코드 클리어
			startRankIndex = 0;                                        // [추후 대비 필드] 클리어
			getCnt = 0;                                                // [추후 대비 필드] 클리어
			totTableCnt = 0;                                           // 전체 테이블 개수 클리어
			tableList.Clear();                                         // 테이블 키(값 리스트) 클리어
		}

		public IDarMsg NewInstance()
        {
			return new GetTableListByRecommendChannel_Res();
		}

		/// <summary>
		/// Fixed part: 7 four-byte slots (28) plus the option-count byte gives 29. userKey,
		/// tableList and gameId's encoded bytes are added on top.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;			// pk시퀀스키
			length += 4;			// 에러코드
			length += userKey.GetLength();			// 유저 키
			length += 4;			// 게임 아이디
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4;			// 추천 채널코드
			length += 4;			// [추후 대비 필드]
			length += 4;			// [추후 대비 필드]
			length += 4;			// 전체 테이블 개수
			length += tableList.GetLength();			// 테이블 키(값 리스트)
			length += 1; // Optional field length

			return length;
		}

		/// <summary>
		/// A failure in userKey or tableList returns false after earlier fields have been written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, errorcode);			// 에러코드
			if (!userKey.Save(stream))			// 유저 키
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, recommendChannelCode);			// 추천 채널코드
			StreamHelper.Save(stream, startRankIndex);			// [추후 대비 필드]
			StreamHelper.Save(stream, getCnt);			// [추후 대비 필드]
			// The total count is sent on its own, before the list. Nothing here checks it against
			// the list's length.
			StreamHelper.Save(stream, totTableCnt);			// 전체 테이블 개수
			if (!tableList.Save(stream))			// 테이블 키(값 리스트)
			{
				return false;
			}

			// Always sends zero optional fields.
			byte optionNum = (byte)0;
			StreamHelper.Save(stream, optionNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			StreamHelper.Save(stream, errorcode);			// 에러코드
			if (!userKey.Save(stream))			// 유저 키
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, recommendChannelCode);			// 추천 채널코드
			StreamHelper.Save(stream, startRankIndex);			// [추후 대비 필드]
			StreamHelper.Save(stream, getCnt);			// [추후 대비 필드]
			StreamHelper.Save(stream, totTableCnt);			// 전체 테이블 개수
			if (!tableList.Save(stream))			// 테이블 키(값 리스트)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Mirrors Save's order. On the first failed read it stops and returns false.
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

			if( !userKey.Load(stream, bRequareByteOrder) )			// 유저 키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 게임 아이디
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder) )			// 추천 채널코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) )			// [추후 대비 필드]
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )			// [추후 대비 필드]
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) )			// 전체 테이블 개수
			{
				return false;
			}

			if( !tableList.Load(stream, bRequareByteOrder) )			// 테이블 키(값 리스트)
			{
				return false;
			}

			// Unknown options are skipped by their declared size, so the reader stays aligned for
			// later data.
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
				// For example, id 0x0011 & 0x07 = 1, so 2 bytes are skipped.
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
					// Variable-size options: read a 4-byte length, then skip that many bytes.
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
		/// For data from SaveWithoutOptional only, with no option-count byte.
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

			if( !userKey.Load(stream, bRequareByteOrder) )			// 유저 키
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) )			// 게임 아이디
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder) )			// 추천 채널코드
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) )			// [추후 대비 필드]
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )			// [추후 대비 필드]
			{
				return false;
			}

			if( !StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) )			// 전체 테이블 개수
			{
				return false;
			}

			if( !tableList.Load(stream, bRequareByteOrder) )			// 테이블 키(값 리스트)
			{
				return false;
			}

			return true;
		}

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
		/// Emits userKey and tableList as nested named objects. Either one failing makes ToString
		/// return "{}".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection userKey_Json_collection = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON(userKey_Json_collection) )
			{
				return false;
			}
			Json_root.Add(userKey_Json_collection);
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("recommendChannelCode", recommendChannelCode));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
			Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
			JsonObjectCollection tableList_Json_collection = new JsonObjectCollection("tableList");
			if( !tableList.SaveJSON(tableList_Json_collection) )
			{
				return false;
			}
			Json_root.Add(tableList_Json_collection);

			return true;
		}


		public static uint msgid_ = 2174729519;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByRecommendChannel_Res";

	} // class GetTableListByRecommendChannel_Res


} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
