/*
 * Defines the request and response messages for one user's profile lookup, where the request names
 * a target user key and the response returns that key with an error code and a profile object.
 * Both classes write, read, size and render their fields in one fixed order, with nested objects
 * handling their own bytes through Save, Load, GetLength and SaveJSON. Save ends with a zero
 * optional count, and Load skips any optional entries it finds. The WithoutOptional methods leave
 * out that trailing section on both sides.
 */
using System.IO;
using System.Net.Json;
// 이용자의 프로필 획득
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request message holding only a sequence key and the key of the user whose profile is asked
	/// for.
	/// </summary>
	public class GetUserProfileInfo_Req: IDarMsg
	{
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 정보를 요청하고자 하는 대상이 이용자 key

		public GetUserProfileInfo_Req()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets seqKey only; targetUserKey keeps its contents until Clear is called.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			targetUserKey.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserProfileInfo_Req();
		}
		/// <summary>
		/// Byte total is 4 for seqKey, plus targetUserKey.GetLength(), plus 1 for the optional
		/// count, for example 4 + 8 + 1 = 13 if the key reports 8.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += targetUserKey.GetLength();
			ret += 1;//1byte optional
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == targetUserKey.Save(stream))
				return false;
			// The optional count is always written as zero, which the peer's Load reads before
			// returning.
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
			if (false == targetUserKey.Save(stream))
				return false;
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read, with fields read before it already overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			byte optcnt;
			if (false == StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
				return false;
			// Each optional entry is read and discarded; nothing is stored on the message.
			for(uint optidx = 0; optidx < optcnt; optidx++)
			{
				ushort optid;
				if (false == StreamHelper.Load(stream, out optid, bRequareByteOrder))
					return false;
				// The masked id bits choose the value width to skip, such as 2 bytes for the
				// 2-byte type.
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
						// A variable entry stores an int length before its bytes, and that length
						// decides how far to skip.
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
		/// Stops after targetUserKey and reads no optional count, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			// Falls back to "{}" when any nested SaveJSON call fails.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(false == this.SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)	//현재는 최상위 프로토콜만 사용중
		{
			// seqKey is widened to long so every uint value stays non-negative in JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long) seqKey));//unsigned integer
			JsonObjectCollection json_targetUserKey = new JsonObjectCollection("targetUserKey");
			if(false == targetUserKey.SaveJSON(json_targetUserKey))
				return false;
			Json_root.Add(json_targetUserKey);
			return true;
		}
		public static uint msgid_ = (uint)0x84E53479;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserProfileInfo_Req";
	};
	/// <summary>
	/// Response message adding errorCode after seqKey and a profile object after the target key.
	/// </summary>
	public class GetUserProfileInfo_Res: IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.ProfileInfo profile = new Telsavex.Quatano.CALVOBEX.CasinoStar.ProfileInfo();

		public GetUserProfileInfo_Res()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets the two numbers only; Clear also resets targetUserKey and profile.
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
			targetUserKey.Clear();
			profile.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserProfileInfo_Res();
		}
		/// <summary>
		/// Byte total is 4 + 4 for the two numbers, plus both nested lengths, plus 1 optional byte.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += sizeof(uint);
			ret += targetUserKey.GetLength();
			ret += profile.GetLength();
			ret += 1;//1byte optional
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (false == targetUserKey.Save(stream))
				return false;
			// The profile writes its own bytes; if it fails, the optional byte is not written and
			// false is returned.
			if (false == profile.Save(stream))
				return false;
			byte optcnt = 0;
			StreamHelper.Save(stream, optcnt);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (false == targetUserKey.Save(stream))
				return false;
			if (false == profile.Save(stream))
				return false;
			return true;
		}
		/// <summary>
		/// Fields are read in the order Save writes them, so profile bytes are read only after the
		/// full target key.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			if (false == profile.Load(stream, bRequareByteOrder))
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
		/// Reads the same fields as Load but no optional section.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			if (false == profile.Load(stream, bRequareByteOrder))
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
			// The two numbers are widened to long so their full uint range is kept.
			Json_root.Add(new JsonNumericValue("seqKey", (long) seqKey));//unsigned integer
			Json_root.Add(new JsonNumericValue("errorCode", (long) errorCode));//unsigned integer
			JsonObjectCollection json_targetUserKey = new JsonObjectCollection("targetUserKey");
			if(false == targetUserKey.SaveJSON(json_targetUserKey))
				return false;
			Json_root.Add(json_targetUserKey);
			JsonObjectCollection json_profile = new JsonObjectCollection("profile");
			// A profile failure returns false with the earlier fields already added to Json_root.
			if(false == profile.SaveJSON(json_profile))
				return false;
			Json_root.Add(json_profile);
			return true;
		}
		public static uint msgid_ = (uint)0x4D96D907;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserProfileInfo_Res";
	};
}
