/*
 * Defines six request and response message types that are written to and read from a binary stream
 * and can be dumped as JSON. Each type writes its fields in a fixed order, either through
 * StreamHelper or through the nested type's own Save, and then writes one byte that counts
 * optional attributes; Save sets that count to zero in all six types. Load reads the same fields
 * in the same order, then reads and discards any attributes the sender appended, so the reader
 * ends just past the message. The WithoutOptional pair omits the count byte entirely, so a stream
 * must be read with the variant that matches how it was written.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	// =======================================================
	// GetGameDetailRecord_Req
	// GetGameDetailRecord_Res
	// GetGameRecordSummary_Req
	// GetGameRecordSummary_Res
	// GetGameUserInfo_Req
	// GetGameUserInfo_Res
	// =======================================================
	// 상대 GetGameDetailRecord_Req
	// S <--- C 
	public class GetGameDetailRecord_Req : IDarMsg
	{
		/// <summary>
		/// Fields are serialized in declaration order: seqKey, userKey, gameIdInfo. Save, Load,
		/// GetLength and SaveJSON all follow that order, so a new or reordered field has to be
		/// changed in all of them together.
		/// </summary>
		public uint seqKey = 0; // 시퀀스 키
		public UserKey userKey = new UserKey(); // 사용자키
		public GameIdInfo gameIdInfo = new GameIdInfo(); // 게임 정보
		/// <summary>
		/// Field initializers have already built the nested objects before this body runs, so Init
		/// only has to reset the numeric field.
		/// </summary>
		public GetGameDetailRecord_Req(

		)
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
		/// Resets only seqKey. Unlike Clear it leaves userKey and gameIdInfo holding whatever they
		/// last loaded, so an instance that is reused after a load needs Clear rather than Init.
		/// </summary>
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			userKey.Clear(); // 사용자키
			gameIdInfo.Clear(); // 게임 정보
		}
		/// <summary>
		/// Returns a new blank object of the same concrete type, so code that holds only an IDarMsg
		/// can create an empty message to Load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetGameDetailRecord_Req();
		}
		/// <summary>
		/// Sums 4 bytes for seqKey, whatever the nested objects report, and 1 byte for the
		/// attribute count. For example, if userKey reported 8 and gameIdInfo reported 6, the
		/// result is 4 + 8 + 6 + 1 = 19. This matches Save's output and is one byte longer than
		/// what SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += userKey.GetLength(); // 사용자키
			SumLength += gameIdInfo.GetLength(); // 게임 정보
			SumLength += sizeof(byte);
			return SumLength;
		}
		public bool Save(BinaryWriter stream)
		{
			// seqKey is written with no result check, so only the nested Save calls can make this
			// return false. By then the earlier bytes are already in the stream, so a false return
			// leaves a partial message behind.
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			// Writing a zero count means this type emits no optional attributes, but Load still
			// accepts them from a sender that writes some.
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		/// <summary>
		/// Same layout as Save minus the trailing count byte. Its output must be read with
		/// LoadWithoutOptional; Load would take whatever byte follows as the attribute count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// bRequareByteOrder is passed unchanged to every StreamHelper and nested Load call. The
		/// first failure returns false, which leaves the fields read so far overwritten and the
		/// later ones still holding their previous values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			// Runs byCount times, at most 255. It stores nothing; it only moves the stream past
			// each attribute so the reader ends after the message.
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of the id select how much data follows. For example, usIdData
				// 18 is binary 10010, and 18 & 7 = 2, so four bytes are skipped. The higher bits
				// are not examined.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					// For type 4 a 4-byte int length comes first and then that many bytes are
					// skipped. A length of 5 consumes 4 + 5 = 9 bytes after the id.
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads only the fixed fields and expects no count byte, which pairs it with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Builds a JSON object through SaveJSON and returns "{}" if that fails, so a partly filled
		/// root is never returned.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		/// <summary>
		/// Adds seqKey as a number, then each nested object under its field name. If a nested
		/// SaveJSON fails, the method returns before adding that child, but the entries added
		/// earlier remain in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection obj_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(obj_userKey))
			{
				return (false);
			}
			Json_root.Add(obj_userKey);
			JsonObjectCollection obj_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (!gameIdInfo.SaveJSON(obj_gameIdInfo))
			{
				return (false);
			}
			Json_root.Add(obj_gameIdInfo);
			return (true);
		}
		/// <summary>
		/// Public static and not readonly. GetMessageId returns it for every instance, so assigning
		/// it changes the id reported by all instances of this class; msgname_ behaves the same way
		/// for GetMessageName.
		/// </summary>
		public static uint msgid_ = 2430774349;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameDetailRecord_Req";
	};

	// 상대 GetGameDetailRecord_Res
	// S ---> C 
	public class GetGameDetailRecord_Res : IDarMsg
	{
		/// <summary>
		/// Layout is seqKey, then errorcode (4 bytes), then gameDetailRecord, then the count byte.
		/// Unlike the request, this type carries no userKey or gameIdInfo.
		/// </summary>
		public uint seqKey = 0; // 시퀀스 키
		public uint errorcode = 0; // 에러 코드
		public GameDetailRecord gameDetailRecord = new GameDetailRecord(); // 게임 정보
		public GetGameDetailRecord_Res(

		)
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
		/// Resets both numeric fields but leaves gameDetailRecord untouched; Clear also resets that
		/// nested record.
		/// </summary>
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
			gameDetailRecord.Clear(); // 게임 정보
		}
		public IDarMsg NewInstance()
		{
			return new GetGameDetailRecord_Res();
		}
		/// <summary>
		/// For a gameDetailRecord that reports N bytes, the result is 4 + 4 + N + 1, that is N + 9.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += sizeof(uint); // 에러 코드
			SumLength += gameDetailRecord.GetLength(); // 게임 정보
			SumLength += sizeof(byte);
			return SumLength;
		}
		public bool Save(BinaryWriter stream)
		{
			// Both numeric fields are written unchecked, so only gameDetailRecord.Save can make
			// this return false.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!gameDetailRecord.Save(stream))
			{
				return false;
			}
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
		    StreamHelper.Save(stream, errorcode);
			if (!gameDetailRecord.Save(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// errorcode is read immediately after seqKey, mirroring Save. The attribute trailer that
		/// follows is consumed the same way as in the request.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!gameDetailRecord.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// As an example, usIdData 11 is binary 1011, and 11 & 7 = 3, so eight bytes are
				// skipped.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!gameDetailRecord.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		/// <summary>
		/// Numbers are added in binary order, seqKey then errorcode, before the nested
		/// gameDetailRecord object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection obj_gameDetailRecord = new JsonObjectCollection("gameDetailRecord");
			if (!gameDetailRecord.SaveJSON(obj_gameDetailRecord))
			{
				return (false);
			}
			Json_root.Add(obj_gameDetailRecord);
			return (true);
		}
		public static uint msgid_ = 2280495624;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameDetailRecord_Res";
	};

	// 상대 GetGameRecordSummary_Req
	// S <--- C 
	public class GetGameRecordSummary_Req : IDarMsg
	{
		/// <summary>
		/// startDate and endDate are signed 4-byte ints that are written after gameIdInfo and
		/// before the count byte.
		/// </summary>
		public uint seqKey = 0; // 시퀀스 키
		public UserKey userKey = new UserKey(); // 사용자키
		public GameIdInfo gameIdInfo = new GameIdInfo(); // 게임 정보
		public int startDate = 0; // 경기 시작일 ( Zero 일경우 전제 검색 )
		public int endDate = 0; // 경기 종료일 ( Zero 일경우 전제 검색 )
		public GetGameRecordSummary_Req(

		)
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
		/// Resets seqKey and both dates but not the nested keys, so after Init the search range is
		/// back to zero on both ends.
		/// </summary>
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
			startDate = 0; // 경기 시작일 ( Zero 일경우 전제 검색 )
			endDate = 0; // 경기 종료일 ( Zero 일경우 전제 검색 )
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			userKey.Clear(); // 사용자키
			gameIdInfo.Clear(); // 게임 정보
			startDate = 0; // 경기 시작일 ( Zero 일경우 전제 검색 )
			endDate = 0; // 경기 종료일 ( Zero 일경우 전제 검색 )
		}
		public IDarMsg NewInstance()
		{
			return new GetGameRecordSummary_Req();
		}
		/// <summary>
		/// Totals 4 + userKey + gameIdInfo + 4 + 4 + 1, which is 13 bytes plus the two nested
		/// lengths.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += userKey.GetLength(); // 사용자키
			SumLength += gameIdInfo.GetLength(); // 게임 정보
			SumLength += sizeof(int); // 경기 시작일 ( Zero 일경우 전제 검색 )
			SumLength += sizeof(int); // 경기 종료일 ( Zero 일경우 전제 검색 )
			SumLength += sizeof(byte);
			return SumLength;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			// The dates follow the nested objects; Load reads them in this same position, so
			// moving them would shift every byte that follows.
			StreamHelper.Save(stream, startDate);
			StreamHelper.Save(stream, endDate);
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
		    // Only the count byte is dropped here; the dates are still written.
		    StreamHelper.Save(stream, startDate);
		    StreamHelper.Save(stream, endDate);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// If reading startDate fails, endDate keeps its previous value because the method
			// returns before reaching it.
			if (!StreamHelper.Load(stream, out startDate, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out endDate, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// For example, usIdData 8 is binary 1000, and 8 & 7 = 0, so a single byte is
				// skipped.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out startDate, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out endDate, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection obj_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(obj_userKey))
			{
				return (false);
			}
			Json_root.Add(obj_userKey);
			JsonObjectCollection obj_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (!gameIdInfo.SaveJSON(obj_gameIdInfo))
			{
				return (false);
			}
			Json_root.Add(obj_gameIdInfo);
			// The dates go in after the nested objects, matching their binary order.
			Json_root.Add(new JsonNumericValue("startDate", startDate));
			Json_root.Add(new JsonNumericValue("endDate", endDate));
			return (true);
		}
		public static uint msgid_ = 2259033313;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameRecordSummary_Req";
	};

	// 상대 GetGameRecordSummary_Res
	// S ---> C 
	public class GetGameRecordSummary_Res : IDarMsg
	{
		public uint seqKey = 0; // 시퀀스 키
		public uint errorcode = 0; // 에러 코드
		/// <summary>
		/// summaryInfo is the only nested member, so this message's size depends entirely on what
		/// summaryInfo.GetLength reports.
		/// </summary>
		public GameDetailRecordSummaryInfo summaryInfo = new GameDetailRecordSummaryInfo(); // 검색 결과 목록
		public GetGameRecordSummary_Res(

		)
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
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
			summaryInfo.Clear(); // 검색 결과 목록
		}
		public IDarMsg NewInstance()
		{
			return new GetGameRecordSummary_Res();
		}
		/// <summary>
		/// The result is 4 + 4 + the length of summaryInfo + 1. With an empty summary that reported
		/// 0, the result would be 9.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += sizeof(uint); // 에러 코드
			SumLength += summaryInfo.GetLength(); // 검색 결과 목록
			SumLength += sizeof(byte);
			return SumLength;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			// A false return here leaves seqKey and errorcode already written to the stream.
			if (!summaryInfo.Save(stream))
			{
				return false;
			}
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
		    StreamHelper.Save(stream, errorcode);
			if (!summaryInfo.Save(stream))
			{
				return false;
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			// summaryInfo reads itself with the same byte-order flag; any failure inside it stops
			// the load before the attribute count is read.
			if (!summaryInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// For example, usIdData 9 is binary 1001, and 9 & 7 = 1, so two bytes are skipped.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!summaryInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		/// <summary>
		/// summaryInfo is nested under its own key after the two numeric fields.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection obj_summaryInfo = new JsonObjectCollection("summaryInfo");
			if (!summaryInfo.SaveJSON(obj_summaryInfo))
			{
				return (false);
			}
			Json_root.Add(obj_summaryInfo);
			return (true);
		}
		public static uint msgid_ = 2869504546;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameRecordSummary_Res";
	};

	// 상대 GetGameUserInfo_Req
	// S <--- C 
	public class GetGameUserInfo_Req : IDarMsg
	{
		/// <summary>
		/// Same fields in the same order as GetGameDetailRecord_Req, so the two serialized bodies
		/// have identical layouts; only GetMessageId and GetMessageName tell them apart.
		/// </summary>
		public uint seqKey = 0; // 시퀀스 키
		public UserKey userKey = new UserKey(); // 사용자키
		public GameIdInfo gameIdInfo = new GameIdInfo(); // 게임 정보
		public GetGameUserInfo_Req(

		)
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
		/// As with the other requests, only seqKey is reset here; Clear is the method that also
		/// resets userKey and gameIdInfo.
		/// </summary>
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			userKey.Clear(); // 사용자키
			gameIdInfo.Clear(); // 게임 정보
		}
		public IDarMsg NewInstance()
		{
			return new GetGameUserInfo_Req();
		}
		/// <summary>
		/// The result is 5 bytes plus the userKey and gameIdInfo lengths, the same total as the
		/// detail-record request.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += userKey.GetLength(); // 사용자키
			SumLength += gameIdInfo.GetLength(); // 게임 정보
			SumLength += sizeof(byte);
			return SumLength;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Fields are read in the order Save writes them, followed by the attribute trailer.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// A type-4 attribute with a length of 0 consumes only its 2-byte id and 4-byte
				// length.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection obj_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(obj_userKey))
			{
				return (false);
			}
			Json_root.Add(obj_userKey);
			JsonObjectCollection obj_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (!gameIdInfo.SaveJSON(obj_gameIdInfo))
			{
				return (false);
			}
			Json_root.Add(obj_gameIdInfo);
			return (true);
		}
		/// <summary>
		/// This distinct id is the only thing that separates this message from the same-shaped
		/// detail-record request.
		/// </summary>
		public static uint msgid_ = 3305322406;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameUserInfo_Req";
	};

	// 상대 GetGameUserInfo_Res
	// S ---> C 
	public class GetGameUserInfo_Res : IDarMsg
	{
		/// <summary>
		/// Layout is seqKey, errorcode, userKey, gameIdInfo, gameUserInfo, then the count byte. The
		/// response repeats the request's key fields ahead of the result.
		/// </summary>
		public uint seqKey = 0; // 시퀀스 키
		public uint errorcode = 0; // 에러 코드
		public UserKey userKey = new UserKey(); // 사용자키
		public GameIdInfo gameIdInfo = new GameIdInfo(); // 게임 정보
		public GameUserInfo gameUserInfo = new GameUserInfo(); // 사용자 정보
		public GetGameUserInfo_Res(

		)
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
		/// Resets only the two numbers; the three nested objects keep their contents until Clear is
		/// called.
		/// </summary>
		public void Init()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
		}
		public void Clear()
		{
			seqKey = 0; // 시퀀스 키
			errorcode = 0; // 에러 코드
			userKey.Clear(); // 사용자키
			gameIdInfo.Clear(); // 게임 정보
			gameUserInfo.Clear(); // 사용자 정보
		}
		public IDarMsg NewInstance()
		{
			return new GetGameUserInfo_Res();
		}
		/// <summary>
		/// The result is 9 bytes plus the lengths of userKey, gameIdInfo and gameUserInfo. For
		/// example, lengths of 8, 6 and 20 give 43.
		/// </summary>
		public int GetLength()
		{
			int SumLength = 0;
			SumLength += sizeof(uint); // 시퀀스 키
			SumLength += sizeof(uint); // 에러 코드
			SumLength += userKey.GetLength(); // 사용자키
			SumLength += gameIdInfo.GetLength(); // 게임 정보
			SumLength += gameUserInfo.GetLength(); // 사용자 정보
			SumLength += sizeof(byte);
			return SumLength;
		}
		/// <summary>
		/// The nested saves run in field order. A failure in gameUserInfo leaves the earlier four
		/// fields already written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			if (!gameUserInfo.Save(stream))
			{
				return false;
			}
			byte byCount = 0;
			StreamHelper.Save(stream, byCount); // Attribute Count
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
		    StreamHelper.Save(stream, seqKey);
		    StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			if (!gameUserInfo.Save(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Five fields are read before the attribute count. Each read depends on the previous one
		/// having consumed exactly its own bytes.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameUserInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte byCount;
			if (!StreamHelper.Load(stream, out byCount, bRequareByteOrder)) // Attribute Count
			{
				return false;
			}
			for (uint i = 0; i < byCount; i++)
			{
				ushort usIdData;
				if (!StreamHelper.Load(stream, out usIdData, bRequareByteOrder))
				{
					return false;
				}
				// The same low-three-bit mask as in the other types; only the values 0 to 4 move
				// the stream here.
				int nEncodingType = (ushort)(usIdData & (ushort)7); // 값은 111 ==> 0111 => 4bit & (7) 
				if (0 == nEncodingType) // 1Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(byte));
					continue;
				}
				else if (1 == nEncodingType) // 2Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ushort));
					continue;
				}
				else if (2 == nEncodingType) // 4Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(uint));
					continue;
				}
				else if (3 == nEncodingType) // 8Byte 데이터
				{
					StreamHelper.Skip(stream, sizeof(ulong));
					continue;
				}
				else if (4 == nEncodingType) // Vector<char> 형태로 확장이 필요한 경우 더이상 사용할일 없음.
				{
					int nByteCount = 0;
					if (!StreamHelper.Load(stream, out nByteCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, sizeof(byte) * (int)nByteCount);
					continue;
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameIdInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!gameUserInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return ("{}");
			}
			return (Json_root.ToString());
		}
		/// <summary>
		/// Adds the three nested objects in field order. If one fails, the ones before it are
		/// already in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection obj_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(obj_userKey))
			{
				return (false);
			}
			Json_root.Add(obj_userKey);
			JsonObjectCollection obj_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (!gameIdInfo.SaveJSON(obj_gameIdInfo))
			{
				return (false);
			}
			Json_root.Add(obj_gameIdInfo);
			JsonObjectCollection obj_gameUserInfo = new JsonObjectCollection("gameUserInfo");
			if (!gameUserInfo.SaveJSON(obj_gameUserInfo))
			{
				return (false);
			}
			Json_root.Add(obj_gameUserInfo);
			return (true);
		}
		/// <summary>
		/// Like the other ids, this is returned unchanged by GetMessageId and can be reassigned,
		/// since it is not readonly.
		/// </summary>
		public static uint msgid_ = 1600027311;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameUserInfo_Res";
	};
}
