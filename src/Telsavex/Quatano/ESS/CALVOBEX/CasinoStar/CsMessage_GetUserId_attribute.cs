/*
 * Defines a request and response message pair whose request carries a sequence key, a user key and
 * a list of id strings, and whose response carries the same three fields plus an error code and a
 * user id list. Each class writes its fields to a BinaryWriter in a fixed order and reads them
 * back in that same order, so reordering any field breaks whichever side still uses the old
 * layout. GetLength predicts the byte size that Save produces, and SaveJSON builds the JSON text
 * that ToString returns. Save always ends with an optional-section count of zero. Load reads that
 * section and skips any entries a sender added, while the WithoutOptional pair writes and reads no
 * such section.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
// ID별칭 Message. 자료 구성형식.
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request half of the pair; its fields are public and are filled in directly before Save or
	/// after Load.
	/// </summary>
	public class GetUserIdFromFBIdList_Req: IDarMsg
	{
		public uint seqKey;
		/// <summary>
		/// The key object is created once per instance and kept; Init leaves its contents alone, so
		/// only Clear resets it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public List<string> fbidList = new List<string>();

		public GetUserIdFromFBIdList_Req()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets only seqKey and the list, unlike Clear, which also calls userKey.Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			fbidList.Clear();
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			fbidList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserIdFromFBIdList_Req();
		}
		/// <summary>
		/// Sums the bytes Save writes, for example seqKey 4, count 4, then strings of 2 and 3
		/// encoded bytes costing (4+2)+(4+3), then 1 optional byte, giving 22 bytes plus
		/// userKey.GetLength().
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += userKey.GetLength();
			ret += sizeof(uint); //fbidList.Count
			for(int i = 0; i < fbidList.Count; i++)
			{
				// Each string is counted as a 4-byte length prefix followed by its bytes under
				// StreamHelper.defaultEncoder_.
				ret += 4;
				ret += StreamHelper.defaultEncoder_.GetByteCount(fbidList[i]);
			}
			// Counts the optional-count byte that Save writes; SaveWithoutOptional does not write
			// it, so its output is one byte shorter than this total.
			ret += 1;//1byte optional
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
				return false;
			// The count is written as an int, which has the same 4-byte width that GetLength
			// counts with sizeof(uint).
			StreamHelper.Save(stream, (int)fbidList.Count);
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; ++cnt)
			{
				StreamHelper.Save(stream, fbidList[cnt]);
			}
			// No optional entries are ever written, so the section is a single zero byte.
			byte optcnt = 0;
			StreamHelper.Save(stream, optcnt);
			return true;
		}
		/// <summary>
		/// Writes the same layout as Save up to the list and stops there, so the reader must use
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (false == userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, (int)fbidList.Count);
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; ++cnt)
			{
				StreamHelper.Save(stream, fbidList[cnt]);
			}
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read, leaving any fields read before it already set on
		/// this instance.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			int fbidListSize;
			if (false == StreamHelper.Load(stream, out fbidListSize, bRequareByteOrder))
				return false;
			// A zero or negative count reads no strings; each string read is appended to whatever
			// fbidList already holds, since Load never clears it.
			for(int cnt = 0; cnt < fbidListSize; ++cnt)
			{
				string val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
					return false;
				fbidList.Add( val );
			}
			byte optcnt;
			if (false == StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
				return false;
			// Walks each optional entry only to get past it; no value is kept, so data from a
			// sender that adds optionals is read without error.
			for(uint optidx = 0; optidx < optcnt; optidx++)
			{
				ushort optid;
				if (false == StreamHelper.Load(stream, out optid, bRequareByteOrder))
					return false;
				// The masked bits of the entry id select how many value bytes follow, for example
				// the 4-byte type skips sizeof(uint), or 4 bytes.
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
						// A variable-size entry stores its length as an int ahead of the value,
						// and exactly that many bytes are skipped.
						int nOptionalSz;
						if (false == StreamHelper.Load(stream, out nOptionalSz, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, nOptionalSz);
						break;
					// An unrecognized type skips no value bytes, and the loop moves on to the next
					// entry id.
					default:
						break;
				}
			}
			return true;
		}
		/// <summary>
		/// Pairs with SaveWithoutOptional; it reads no optional count, so any bytes after the list
		/// are left unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			int fbidListSize;
			if (false == StreamHelper.Load(stream, out fbidListSize, bRequareByteOrder))
				return false;
			for(int cnt = 0; cnt < fbidListSize; ++cnt)
			{
				string val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
					return false;
				fbidList.Add( val );
			}
			return true;
		}
		public override string ToString()
		{
			// Yields the literal "{}" when SaveJSON reports failure instead of returning a partly
			// built object.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(false == this.SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)	//현재는 최상위 프로토콜만 사용중
		{
			// Casting to long keeps the whole uint range, up to 4294967295, non-negative in the
			// JSON number.
			Json_root.Add(new JsonNumericValue("seqKey", (long) seqKey));//unsigned integer
			JsonObjectCollection json_userKey = new JsonObjectCollection("userKey");
			// Returns false after seqKey has already been added to Json_root, so the caller's
			// collection may hold part of the message.
			if(false == userKey.SaveJSON(json_userKey))
				return false;
			Json_root.Add(json_userKey);
			JsonArrayCollection json_fbidList = new JsonArrayCollection("fbidList");
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; cnt++)
			{
				// Every array element carries the same name as the array itself.
				json_fbidList.Add(new JsonStringValue("fbidList", fbidList[cnt]));
			}
			Json_root.Add(json_fbidList);
			return true;
		}
		/// <summary>
		/// GetMessageId and GetMessageName return these static values, so every instance reports
		/// the same id and name.
		/// </summary>
		public static uint msgid_ = (uint)0x27AE9BE2;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserIdFromFBIdList_Req";
	};
	/// <summary>
	/// Response half of the pair; its wire layout adds errorCode after seqKey and userIdList after
	/// the string list, and the optional section follows those.
	/// </summary>
	public class GetUserIdFromFBIdList_Res: IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public List<string> fbidList = new List<string>();
		public Telsavex.Quatano.Odin.UserManager.UserIdList userIdList = new Telsavex.Quatano.Odin.UserManager.UserIdList();

		public GetUserIdFromFBIdList_Res()
		{
			this.Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Like the request, Init resets only the scalar fields and the list, while Clear also
		/// resets userKey and userIdList.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			fbidList.Clear();
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			fbidList.Clear();
			userIdList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserIdFromFBIdList_Res();
		}
		/// <summary>
		/// Same sum as the request plus 4 for errorCode and whatever userIdList.GetLength reports,
		/// which must match what userIdList.Save writes.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);
			ret += sizeof(uint);
			ret += userKey.GetLength();
			ret += sizeof(uint); //fbidList.Count
			for(int i = 0; i < fbidList.Count; i++)
			{
				ret += 4;
				ret += StreamHelper.defaultEncoder_.GetByteCount(fbidList[i]);
			}
			ret += userIdList.GetLength();
			ret += 1;//1byte optional
			return ret;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (false == userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, (int)fbidList.Count);
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; ++cnt)
			{
				StreamHelper.Save(stream, fbidList[cnt]);
			}
			// userIdList writes its own bytes and can fail the whole Save; the optional byte is
			// then not written.
			if (false == userIdList.Save(stream))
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
			StreamHelper.Save(stream, (int)fbidList.Count);
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; ++cnt)
			{
				StreamHelper.Save(stream, fbidList[cnt]);
			}
			if (false == userIdList.Save(stream))
				return false;
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			int fbidListSize;
			if (false == StreamHelper.Load(stream, out fbidListSize, bRequareByteOrder))
				return false;
			// Strings are appended without clearing the list first, so loading into a reused
			// instance keeps its old entries.
			for(int cnt = 0; cnt < fbidListSize; ++cnt)
			{
				string val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
					return false;
				fbidList.Add( val );
			}
			// userIdList must be read after the strings because Save writes it in that position.
			if (false == userIdList.Load(stream, bRequareByteOrder))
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
		/// Reads the fields through userIdList and no optional count, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return false;
			if (false == userKey.Load(stream, bRequareByteOrder))
				return false;
			int fbidListSize;
			if (false == StreamHelper.Load(stream, out fbidListSize, bRequareByteOrder))
				return false;
			for(int cnt = 0; cnt < fbidListSize; ++cnt)
			{
				string val;
				if (false == StreamHelper.Load(stream, out val, bRequareByteOrder))
					return false;
				fbidList.Add( val );
			}
			if (false == userIdList.Load(stream, bRequareByteOrder))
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
			JsonArrayCollection json_fbidList = new JsonArrayCollection("fbidList");
			for(int cnt = 0, ecnt = fbidList.Count; cnt < ecnt; cnt++)
			{
				json_fbidList.Add(new JsonStringValue("fbidList", fbidList[cnt]));
			}
			Json_root.Add(json_fbidList);
			// The id list is nested as a child object, and its failure returns false after the
			// earlier fields are already in Json_root.
			JsonObjectCollection json_userIdList = new JsonObjectCollection("userIdList");
			if(false == userIdList.SaveJSON(json_userIdList))
				return false;
			Json_root.Add(json_userIdList);
			return true;
		}
		public static uint msgid_ = (uint)0xBB73F4C9;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserIdFromFBIdList_Res";
	};
}
