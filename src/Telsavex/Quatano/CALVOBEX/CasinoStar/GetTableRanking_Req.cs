/*
 * Defines a request message for table ranking data that can be sized, written to and read from
 * binary streams, and rendered as JSON. GetLength counts the bytes that Save writes: fixed-width
 * numbers, an int size plus the encoded bytes for each string, and a trailing byte that holds the
 * optional-field count. Save always writes a count of zero. Load reads the five fields in the same
 * order and then reads past any optional fields, so they are skipped rather than stored. The
 * WithoutOptional pair leaves out the count byte, so writer and reader must use the same pair.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	using System.IO;
	using System.Net.Json;
	// 테이블 랭킹 데이터 요청
	public class GetTableRanking_Req : IDarMsg
	{
		public GetTableRanking_Req()
		{
			// Init and Clear set the same defaults, so a new instance starts with empty strings
			// rather than null.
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
			seqKey = 0;
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			tuid = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			gameId = string.Empty;
			channelCode = 0;
			type = string.Empty;
			tuid = 0;
		}
		/// <summary>
		/// Lets code that only holds an IDarMsg create a fresh default message of this type.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetTableRanking_Req();
		}
		public int GetLength()
		{
			// For example, if the encoder gives 2 bytes for gameId and 0 for type, the length is
			// 4+4+2+4+4+0+8+1 = 27.
			int nLength = 0;
			nLength += sizeof(uint);// uint seqKey
			nLength += sizeof(int);// gameId size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(gameId);// string gameId 
			nLength += sizeof(int);// int channelCode
			nLength += sizeof(int);// type size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(type);// string type 
			nLength += sizeof(long);// long tuid
			nLength += sizeof(byte); // optional field count
			return nLength;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);// uint seqKey
			StreamHelper.Save(stream, gameId);// string gameId
			StreamHelper.Save(stream, channelCode);// int channelCode
			StreamHelper.Save(stream, type);// string type
			StreamHelper.Save(stream, tuid);// long tuid
			// The count is fixed at zero because this class writes no optional fields; it is the
			// final byte counted by GetLength.
			byte optional_field_count = 0;
			StreamHelper.Save(stream, optional_field_count);  // optional filed count
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);// uint seqKey
			StreamHelper.Save(stream, gameId);// string gameId
			StreamHelper.Save(stream, channelCode);// int channelCode
			StreamHelper.Save(stream, type);// string type
			StreamHelper.Save(stream, tuid);// long tuid
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			bool loaded_;
			// Each step returns false at the first field that fails to load, and fields already
			// read keep their new values.
			loaded_ = StreamHelper.Load(stream, out seqKey, bRequareByteOrder);// uint seqKey
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out gameId, bRequareByteOrder);// string gameId
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out channelCode, bRequareByteOrder);// int channelCode
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out type, bRequareByteOrder);// string type
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out tuid, bRequareByteOrder);// long tuid
			if (!loaded_)
				return false;
			byte optional_field_count = 0;
			loaded_ = StreamHelper.Load(stream, out optional_field_count, bRequareByteOrder);  // optional field count
			if (!loaded_)
				return false;
			// Each optional field starts with a ushort header, and the field's width is known only
			// from its type.
			for (uint i = 0; i < optional_field_count; i++)
			{
				ushort optional_field_header = 0;
				loaded_ = StreamHelper.Load(stream, out optional_field_header, bRequareByteOrder);
				if (!loaded_)
					return false;
				// Only the low three bits carry the type, so a header of 0x13 gives 3.
				ushort optional_field_type = (ushort)(optional_field_header & 0x7);
				if (optional_field_type == (ushort)DarMsgFieldType.BOOL)
				{
					StreamHelper.Skip(stream, 1);// bool
				}
				else if (optional_field_type == (ushort)DarMsgFieldType.INT16)
				{
					StreamHelper.Skip(stream, 2);// short
				}
				else if (optional_field_type == (ushort)DarMsgFieldType.INT32)
				{
					StreamHelper.Skip(stream, 4);// int
				}
				else if (optional_field_type == (ushort)DarMsgFieldType.INT64)
				{
					StreamHelper.Skip(stream, 8);// long
				}
				else if (optional_field_type == (ushort)DarMsgFieldType.STRING)
				{
					// A string-typed field carries its own int size, and exactly that many bytes
					// are then skipped.
					int optional_field_size;
					loaded_ = StreamHelper.Load(stream, out optional_field_size, bRequareByteOrder);  // optional field size
					if (!loaded_)
						return false;
					StreamHelper.Skip(stream, optional_field_size);
				}
			}
			return true;
		}
		/// <summary>
		/// Matches SaveWithoutOptional; a stream written by Save and read this way leaves its count
		/// byte unread.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			bool loaded_;
			loaded_ = StreamHelper.Load(stream, out seqKey, bRequareByteOrder);// uint seqKey
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out gameId, bRequareByteOrder);// string gameId
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out channelCode, bRequareByteOrder);// int channelCode
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out type, bRequareByteOrder);// string type
			if (!loaded_)
				return false;
			loaded_ = StreamHelper.Load(stream, out tuid, bRequareByteOrder);// long tuid
			if (!loaded_)
				return false;
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// SaveJSON as written always returns true, so this method returns the filled
			// collection's text.
			if (!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonStringValue("gameId", gameId)); //게임코드
			Json_root.Add(new JsonNumericValue("channelCode", channelCode)); //유저 채널코드
			Json_root.Add(new JsonStringValue("type", type)); //요청타입
			// tuid is written as text rather than as a number, so JSON readers receive the full
			// 64-bit value as a string.
			Json_root.Add(new JsonStringValue("tuid", tuid.ToString())); //테이블 튜닉코드
			return true;
		}
		/// <summary>
		/// These static values are shared by all instances and are returned by GetMessageId and
		/// GetMessageName.
		/// </summary>
		public static uint msgid_ = 3613949916;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTableRanking_Req";
		public uint seqKey;
		public string gameId;
		public int channelCode;
		public string type;
		public long tuid;
	}
}
