using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request for tables in a recommended channel. userKey is a nested object serialized right
	/// after seqKey. startRankIndex and getCnt are still written and read on every message, so they
	/// keep their 4-byte slots in the layout.
	/// </summary>
	public class GetTableListByRecommendChannel_Req : IDarMsg
	{
		public uint seqKey;				// pk시퀀스키
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 유저 키
		public string gameId;				// 게임 아이디
		public int recommendChannelCode;				// 추천 채널코드
		public int startRankIndex;				// [추후 대비 필드]
		public int getCnt;				// [추후 대비 필드]

		/// <summary>
		/// userKey is left as its own constructor builds it. Init does not touch it.
		/// </summary>
		public GetTableListByRecommendChannel_Req()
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
        /// Does not reset userKey. Clear does.
        /// </summary>
        public void Init()
		{
			seqKey = 0;                                                // pk시퀀스키 초기화
			gameId = string.Empty;                                     // 게임 아이디 초기화
			recommendChannelCode = 0;                                  // 추천 채널코드 초기화
			startRankIndex = 0;                                        // [추후 대비 필드] 초기화
			getCnt = 0;                                                // [추후 대비 필드] 초기화
		}

		/// <summary>
		/// Full reset, including the nested userKey.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;                                                // pk시퀀스키 클리어
			userKey.Clear();                                           // 유저 키 클리어
			gameId = string.Empty;                                     // 게임 아이디 클리어
			recommendChannelCode = 0;                                  // 추천 채널코드 클리어
			startRankIndex = 0;                                        // [추후 대비 필드] 클리어
			getCnt = 0;                                                // [추후 대비 필드] 클리어
		}

		public IDarMsg NewInstance()
        {
			return new GetTableListByRecommendChannel_Req();
		}

		/// <summary>
		/// Fixed part: 5 four-byte slots (20) plus the option-count byte gives 21.
		/// userKey.GetLength() and gameId's encoded byte count are added on top.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;			// pk시퀀스키
			length += userKey.GetLength();			// 유저 키
			length += 4;			// 게임 아이디
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4;			// 추천 채널코드
			length += 4;			// [추후 대비 필드]
			length += 4;			// [추후 대비 필드]
			length += 1; // Optional field length

			return length;
		}

		/// <summary>
		/// userKey is saved before gameId. If it fails, false is returned with seqKey already
		/// written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			if (!userKey.Save(stream))			// 유저 키
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, recommendChannelCode);			// 추천 채널코드
			StreamHelper.Save(stream, startRankIndex);			// [추후 대비 필드]
			StreamHelper.Save(stream, getCnt);			// [추후 대비 필드]

			// A single zero byte means there are no optional fields.
			byte optionNum = (byte)0;
			StreamHelper.Save(stream, optionNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// pk시퀀스키
			if (!userKey.Save(stream))			// 유저 키
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);			// 게임 아이디
			StreamHelper.Save(stream, recommendChannelCode);			// 추천 채널코드
			StreamHelper.Save(stream, startRankIndex);			// [추후 대비 필드]
			StreamHelper.Save(stream, getCnt);			// [추후 대비 필드]

			return true;
		}

		/// <summary>
		/// The read order mirrors Save: seqKey, userKey, gameId, the three ints, then the optional
		/// trailer.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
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

			// Each listed option is a 2-byte id followed by a payload that is skipped, never
			// stored.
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
				// For example, id 0x0008 & 0x07 = 0, so only 1 byte is skipped.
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
					// The 4-byte length comes first, then that many bytes are skipped.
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
		/// Expects data without the option-count byte, as written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )			// pk시퀀스키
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
		/// userKey becomes a nested "userKey" object. If it fails, the whole dump fails.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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

			return true;
		}


		public static uint msgid_ = 665972224;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableListByRecommendChannel_Req";

	} // class GetTableListByRecommendChannel_Req


} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
