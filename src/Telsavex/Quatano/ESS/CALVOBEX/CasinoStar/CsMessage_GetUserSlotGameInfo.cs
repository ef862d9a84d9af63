/*
 * Defines the request and response messages for a slot-game information lookup, where the request
 * carries a user key and the response carries that key with an error code and a result object.
 * Each class writes, reads, sizes and renders its fields in one fixed order, and nested objects
 * handle their own bytes. Save appends a zero optional count, and Load skips any optional entries.
 * The WithoutOptional methods write and read no such section.
 */
using System.IO;
using System.Net.Json;
// 이용자의 슬롯게임 정보
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request message made of a sequence key and a user key.
	/// </summary>
	public class GetUserSlotGameInfo_Req: IDarMsg
	{
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public GetUserSlotGameInfo_Req()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets seqKey only; userKey is reset by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserSlotGameInfo_Req();
		}
		/// <summary>
		/// Byte total is 4 for seqKey, plus userKey.GetLength(), plus 1 for the optional count
		/// byte.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += userKey.GetLength();
			ret += 1;//1byte optional
			return ret;
		}
		/// <summary>
		/// Writes seqKey, then the key, then a zero optional count; a key failure stops the write
		/// before that count.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
				return false;
			byte optcnt = 0;
			StreamHelper.Save(stream, optcnt);
			return true;
		}
		/// <summary>
		/// Omits the trailing count byte, so the output is one byte shorter than GetLength reports.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
				return false;
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read, leaving earlier fields already set.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			byte optcnt;
			if (false == StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
				return false;
			// Optional entries are skipped so data from a sender with extra entries still loads.
			for(uint optidx = 0; optidx < optcnt; optidx++)
			{
				ushort optid;
				if (false == StreamHelper.Load(stream, out optid, bRequareByteOrder))
					return false;
				// The masked id bits pick the value width, for example 8 bytes for the 8-byte
				// type.
				ushort opttype = (ushort) (optid & (ushort)OPTIONALTYPE.TYPE_MASK);
				switch( opttype )
				{
					case (ushort)OPTIONALTYPE.TYPE_1BYTE:
						StreamHelper.Skip(stream, sizeof(byte));
						break;
					case (ushort)OPTIONALTYPE.TYPE_2BYTE:
						StreamHelper.Skip(stream, sizeof(ushort));
						break;
					case (ushort)OPTIONALTYPE.TYPE_4BYTE:
						StreamHelper.Skip(stream, sizeof(uint));
						break;
					case (ushort)OPTIONALTYPE.TYPE_8BYTE:
						StreamHelper.Skip(stream, sizeof(ulong));
						break;
					case (ushort)OPTIONALTYPE.TYPE_VAR:
						// A variable entry is preceded by an int length, and exactly that many
						// bytes are skipped.
						int nOptionalSz;
						if (false == StreamHelper.Load(stream, out nOptionalSz, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, nOptionalSz);
						break;
					// An unknown type skips no value bytes before the next entry id is read.
					default:
						break;
				}
			}
			return true;
		}
		/// <summary>
		/// Matches SaveWithoutOptional by reading no optional count.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			// Returns "{}" if the nested key fails to render.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(false == this.SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)	//현재는 최상위 프로토콜만 사용중
		{
			// Widening to long keeps large uint values non-negative in JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long) seqKey));//unsigned integer
			JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(json_userKey))
				return false;
			Json_root.Add(json_userKey);
			return true;
		}
		public static uint msgid_ = (uint)0x2BA9EAFD;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserSlotGameInfo_Req";
	};
	/// <summary>
	/// Response message adding errorCode after seqKey and a result object after the user key.
	/// </summary>
	public class GetUserSlotGameInfo_Res: IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.GetUserSlotGameInfoResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.GetUserSlotGameInfoResult();

		public GetUserSlotGameInfo_Res()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets the two numbers only; Clear also resets userKey and result.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserSlotGameInfo_Res();
		}
		/// <summary>
		/// Byte total is 4 + 4 for the numbers, plus both nested lengths, plus 1, for example 8 + 8
		/// + 20 + 1 = 37 if the key reports 8 and the result 20.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += sizeof(uint);
			ret += userKey.GetLength();
			ret += result.GetLength();
			ret += 1;//1byte optional
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (false == userKey.Save(stream))
				return false;
			// The result object writes its own bytes, and its failure ends Save before the
			// optional count is written.
			if (false == result.Save(stream))
				return false;
			byte optcnt = 0;
			StreamHelper.Save(stream, optcnt);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (false == userKey.Save(stream))
				return false;
			if (false == result.Save(stream))
				return false;
			return true;
		}
		/// <summary>
		/// Reads fields in write order, so the result is read only after the whole user key.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if (false == result.Load(stream, bRequareByteOrder))
				return false;
			byte optcnt;
			if (false == StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
				return false;
			for(uint optidx = 0; optidx < optcnt; optidx++)
			{
				ushort optid;
				if (false == StreamHelper.Load(stream, out optid, bRequareByteOrder))
					return false;
				ushort opttype = (ushort) (optid & (ushort)OPTIONALTYPE.TYPE_MASK);
				switch( opttype )
				{
					case (ushort)OPTIONALTYPE.TYPE_1BYTE:
						StreamHelper.Skip(stream, sizeof(byte));
						break;
					case (ushort)OPTIONALTYPE.TYPE_2BYTE:
						StreamHelper.Skip(stream, sizeof(ushort));
						break;
					case (ushort)OPTIONALTYPE.TYPE_4BYTE:
						StreamHelper.Skip(stream, sizeof(uint));
						break;
					case (ushort)OPTIONALTYPE.TYPE_8BYTE:
						StreamHelper.Skip(stream, sizeof(ulong));
						break;
					case (ushort)OPTIONALTYPE.TYPE_VAR:
						int nOptionalSz;
						if (false == StreamHelper.Load(stream, out nOptionalSz, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, nOptionalSz);
						break;
					default:
						break;
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the fields through the result object and no optional count, matching
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if (false == result.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(false == this.SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)	//현재는 최상위 프로토콜만 사용중
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long) seqKey));//unsigned integer
			Json_root.Add(new JsonNumericValue("errorCode", (long) errorCode));//unsigned integer
			JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(json_userKey))
				return false;
			Json_root.Add(json_userKey);
			JsonObjectCollection json_result = new JsonObjectCollection("result");
			// A result failure returns false after the earlier fields were already added to
			// Json_root.
			if(false == result.SaveJSON(json_result))
				return false;
			Json_root.Add(json_result);
			return true;
		}
		/// <summary>
		/// GetMessageId and GetMessageName return these static values, so every instance reports
		/// the same id and name.
		/// </summary>
		public static uint msgid_ = (uint)0xA0E604F8;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserSlotGameInfo_Res";
	};
}
