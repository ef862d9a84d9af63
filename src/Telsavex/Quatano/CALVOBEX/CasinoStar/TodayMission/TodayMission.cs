/*
 * Defines four wire messages for the daily mission feature, each implementing IDarMsg with the
 * same shape. Save writes the fixed fields in declaration order, Load reads them back in that
 * order, GetLength sizes them, and SaveJSON and ToString render them as JSON. Save ends with a
 * one-byte optional-field count, zero in every message here. Load reads that count and skips each
 * optional entry by a type code in its header, so a reader can pass over fields it does not know.
 * The WithoutOptional pair drops that trailing byte on both sides, so a stream must be read by the
 * counterpart of whichever save wrote it.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// Carries a sequence key, a user key, a mission id string and an int count, and the field
	/// order below is the wire order.
	/// </summary>
	public class SetUserMissionInfo_dlv : IDarMsg
	{
		public SetUserMissionInfo_dlv()
		{
			// Init resets only the value fields, because userKey is already a fresh UserKey from
			// its field initializer, which runs before this constructor body.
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
			missionId = String.Empty;
			count = 0;
		}

		/// <summary>
		/// Unlike Init, this also clears the nested userKey in place, which matters when an
		/// instance is reused.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			missionId = String.Empty;
			count = 0;
		}
		
		/// <summary>
		/// Returns a new empty message of the same type, so code holding only an IDarMsg can create
		/// an instance to Load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new SetUserMissionInfo_dlv();
		}
		
		/// <summary>
		/// The result matches what Save writes, including the optional-count byte, but not
		/// SaveWithoutOptional, which writes one byte fewer. For example, with a userKey of length
		/// U and a missionId that encodes to 3 bytes, the total is 4 + U + 4 + 3 + 4 + 1 = U + 16.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof (uint);							// seqKey
			len += userKey.GetLength();						// userKey
			len += sizeof (int);							// length of string 'missionId'
			// Counts encoded bytes, not characters, because the string goes on the wire as an int
			// length followed by its bytes in the default encoder.
			len += StreamHelper.defaultEncoder_.GetByteCount(missionId);// string 'missionId'
			len += sizeof (int);							// count
			len += sizeof(byte);							// optional field count.
			return len;
		}
		
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			// If the user key fails to write, the method returns false at once, and the seqKey
			// bytes already written stay in the stream.
			if(!userKey.Save(stream))						// userKey
				return false;
			StreamHelper.Save(stream, missionId);			// missionId
			StreamHelper.Save(stream, count);				// count
			// No optional fields are defined, but the zero count is still written so that a reader
			// using Load stays aligned.
			byte numOfOptional = 0;
			StreamHelper.Save(stream, numOfOptional);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			if(!userKey.Save(stream))						// userKey
				return false;
			StreamHelper.Save(stream, missionId);			// missionId
			StreamHelper.Save(stream, count);				// count
			return true;
		}
		
		/// <summary>
		/// Reads in the same order Save writes and returns false at the first failed read. Fields
		/// read before a failure keep their new values. bRequareByteOrder is passed to every read,
		/// including the nested user key.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!userKey.Load(stream, bRequareByteOrder))					// userKey
				return false;
			if(!StreamHelper.Load(stream, out missionId, bRequareByteOrder))// missionId
				return false;
			if(!StreamHelper.Load(stream, out count, bRequareByteOrder))	// count
				return false;
			byte numOfOptional = 0;
			if(!StreamHelper.Load(stream, out numOfOptional, bRequareByteOrder))
				return false;
			// Each optional entry starts with a ushort header whose low three bits select the
			// payload size. Code 0 means 1 byte, 1 means 2, 2 means 4 and 3 means 8, while 4 means
			// an int length followed by that many bytes. For example, header 0x0012 has low bits
			// 2, so 4 bytes are skipped.
			for(uint iOptField = 0; iOptField < numOfOptional; ++iOptField)
			{
				ushort tmp = 0;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
					return false;
				// Only the low three bits are examined, and the upper bits of the header play no
				// part in skipping.
				ushort opttype = (ushort)(tmp & 0x0007);
				if(opttype == 0)
					StreamHelper.Skip(stream, 1);
				else if(opttype == 1)
					StreamHelper.Skip(stream, 2);
				else if(opttype == 2)
					StreamHelper.Skip(stream, 4);
				else if(opttype == 3)
					StreamHelper.Skip(stream, 8);
				else if(opttype == 4)
				{
					int optlen = 0;
					if(!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, optlen);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Mirrors SaveWithoutOptional and reads no trailing count byte. On a stream written by
		/// Save, that byte would be left unread for whatever reads next.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!userKey.Load(stream, bRequareByteOrder))					// userKey
				return false;
			if(!StreamHelper.Load(stream, out missionId, bRequareByteOrder))// missionId
				return false;
			if(!StreamHelper.Load(stream, out count, bRequareByteOrder))	// count
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns "{}" if the nested user key reports a JSON failure, rather than a partial
		/// object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			
			if(!SaveJSON(Json_root))
				return "{}";
			
			return Json_root.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey is widened to long for the JSON number.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// The user key becomes a named sub-object and is attached to the root only after its
			// own SaveJSON succeeds.
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey))
				return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("missionId", missionId));
			Json_root.Add(new JsonNumericValue("count", count));
			return true;
		}
		
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string missionId;
		public int count;
		public static uint msgid_ = 3615756892;
		public static string	msgname_ = "CALVOBEX::CasinoStar::TodayMission::SetUserMissionInfo_dlv";
	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// Request carrying only a sequence key and a user key, written in that order and followed by
	/// the optional count.
	/// </summary>
	public class SkipMission_Req : IDarMsg
	{
		public SkipMission_Req()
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
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new SkipMission_Req();
		}
		
		/// <summary>
		/// With a user key of length U the size is 4 + U + 1, where the last byte is the optional
		/// count that only Save writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof (uint);							// seqKey
			len += userKey.GetLength();						// userKey
			len += sizeof(byte);							// optional field count.
			return len;
		}
		
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			if(!userKey.Save(stream))						// userKey
				return false;
			byte numOfOptional = 0;
			StreamHelper.Save(stream, numOfOptional);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			if(!userKey.Save(stream))						// userKey
				return false;
			return true;
		}
		
		/// <summary>
		/// Same order as Save: seqKey, then userKey, then the optional count and any optional
		/// entries to skip.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!userKey.Load(stream, bRequareByteOrder))					// userKey
				return false;
			byte numOfOptional = 0;
			if(!StreamHelper.Load(stream, out numOfOptional, bRequareByteOrder))
				return false;
			for(uint iOptField = 0; iOptField < numOfOptional; ++iOptField)
			{
				ushort tmp = 0;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
					return false;
				ushort opttype = (ushort)(tmp & 0x0007);
				if(opttype == 0)
					StreamHelper.Skip(stream, 1);
				else if(opttype == 1)
					StreamHelper.Skip(stream, 2);
				else if(opttype == 2)
					StreamHelper.Skip(stream, 4);
				else if(opttype == 3)
					StreamHelper.Skip(stream, 8);
				else if(opttype == 4)
				{
					int optlen = 0;
					if(!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, optlen);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads seqKey and userKey only, with no trailing count, to pair with SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!userKey.Load(stream, bRequareByteOrder))					// userKey
				return false;
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			
			if(!SaveJSON(Json_root))
				return "{}";
			
			return Json_root.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey))
				return false;
			Json_root.Add(Json_userKey);
			return true;
		}
		
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public static uint msgid_ = 3057280359;
		public static string	msgname_ = "CALVOBEX::CasinoStar::TodayMission::SkipMission_Req";
	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// Response carrying a sequence key, an unsigned error code and a nested MissionInfo, whose own
	/// Save and Load handle its bytes.
	/// </summary>
	public class SkipMission_Res : IDarMsg
	{
		public SkipMission_Res()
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
			seqKey = 0;
			errorcode = 0;
		}

		/// <summary>
		/// Also clears missionInfo in place, which Init leaves untouched because the field
		/// initializer already created it.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			missionInfo.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new SkipMission_Res();
		}
		
		/// <summary>
		/// With a MissionInfo of length M the total is 4 + 4 + M + 1.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof (uint);							// seqKey
			len += sizeof (uint);							// errorcode
			len += missionInfo.GetLength();					// missionInfo
			len += sizeof(byte);							// optional field count.
			return len;
		}
		
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			StreamHelper.Save(stream, errorcode);			// errorcode
			// A failure inside missionInfo stops the save, with seqKey and errorcode already
			// written.
			if(!missionInfo.Save(stream))					// missionInfo
				return false;
			byte numOfOptional = 0;
			StreamHelper.Save(stream, numOfOptional);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);				// seqKey
			StreamHelper.Save(stream, errorcode);			// errorcode
			if(!missionInfo.Save(stream))					// missionInfo
				return false;
			return true;
		}
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))// errorcode
				return false;
			// Loads into the existing missionInfo object rather than replacing it, so that
			// object's Load decides what happens to any earlier contents.
			if(!missionInfo.Load(stream, bRequareByteOrder))				// missionInfo
				return false;
			byte numOfOptional = 0;
			if(!StreamHelper.Load(stream, out numOfOptional, bRequareByteOrder))
				return false;
			for(uint iOptField = 0; iOptField < numOfOptional; ++iOptField)
			{
				ushort tmp = 0;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
					return false;
				ushort opttype = (ushort)(tmp & 0x0007);
				if(opttype == 0)
					StreamHelper.Skip(stream, 1);
				else if(opttype == 1)
					StreamHelper.Skip(stream, 2);
				else if(opttype == 2)
					StreamHelper.Skip(stream, 4);
				else if(opttype == 3)
					StreamHelper.Skip(stream, 8);
				else if(opttype == 4)
				{
					int optlen = 0;
					if(!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, optlen);
				}
			}
			return true;
		}
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// seqKey
				return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))// errorcode
				return false;
			if(!missionInfo.Load(stream, bRequareByteOrder))				// missionInfo
				return false;
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			
			if(!SaveJSON(Json_root))
				return "{}";
			
			return Json_root.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// errorcode is widened to long before it is stored as a JSON number.
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			JsonObjectCollection Json_missionInfo = new JsonObjectCollection("missionInfo");
			if(!missionInfo.SaveJSON(Json_missionInfo))
				return false;
			Json_root.Add(Json_missionInfo);
			return true;
		}
		
		public uint seqKey;
		public uint errorcode;
		public MissionInfo missionInfo = new MissionInfo();
		public static uint msgid_ = 1779511434;
		public static string	msgname_ = "CALVOBEX::CasinoStar::TodayMission::SkipMission_Res";
	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// Wraps a list of SubMissionInfo as an int element count followed by each element's own
	/// encoding, then the optional count.
	/// </summary>
	public class SubMissionInfoList : IDarMsg
	{
		public SubMissionInfoList()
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
		/// Nothing is reset here, because the list comes from its field initializer.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			missionInfo.Clear();
		}
		
		public IDarMsg NewInstance()
		{
			return new SubMissionInfoList();
		}
		
		/// <summary>
		/// For example, two elements of lengths 10 and 12 give 4 + 10 + 12 + 1 = 27, and an empty
		/// list gives 5.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof (int);							// length of vector<SubMissionInfo>
			for(int i=0; i<missionInfo.Count; ++i)
				len += missionInfo[i].GetLength();			// SubMissionInfo
			len += sizeof(byte);							// optional field count.
			return len;
		}
		
		public bool Save(BinaryWriter stream)
		{
			// The count goes first so the reader knows how many elements to expect.
			int numOfList = missionInfo.Count;
			StreamHelper.Save(stream, numOfList);			// length of vector<SubMissionInfo>
			for(int iSubMissionInfo=0; iSubMissionInfo<numOfList; ++iSubMissionInfo)
			{
				// A failing element stops the save midway, leaving the count and the earlier
				// elements in the stream.
				if(!missionInfo[iSubMissionInfo].Save(stream))	// SubMissionInfo
					return false;
			}
			byte numOfOptional = 0;
			StreamHelper.Save(stream, numOfOptional);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int numOfList = missionInfo.Count;
			StreamHelper.Save(stream, numOfList);			// length of vector<SubMissionInfo>
			for(int iSubMissionInfo=0; iSubMissionInfo<numOfList; ++iSubMissionInfo)
			{
				if(!missionInfo[iSubMissionInfo].Save(stream))	// SubMissionInfo
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Appends loaded elements to missionInfo without clearing it first, so an instance reused
		/// without Clear keeps its old entries ahead of the new ones. A count of 0 adds nothing and
		/// goes straight to the optional count.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int length = 0;
			if(!StreamHelper.Load(stream, out length, bRequareByteOrder))	// length of vector<SubMissionInfo>
				return false;
			for(int iSubMissionInfo=0; iSubMissionInfo<length; ++iSubMissionInfo)
			{
				// Each element loads into a fresh SubMissionInfo and is added only if its Load
				// succeeds. Elements added before a failure stay in the list.
				SubMissionInfo temp = new SubMissionInfo();
				if(!temp.Load(stream, bRequareByteOrder))
					return false;
				missionInfo.Add(temp);							// SubMissionInfo
			}
			byte numOfOptional = 0;
			if(!StreamHelper.Load(stream, out numOfOptional, bRequareByteOrder))
				return false;
			for(uint iOptField = 0; iOptField < numOfOptional; ++iOptField)
			{
				ushort tmp = 0;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
					return false;
				ushort opttype = (ushort)(tmp & 0x0007);
				if(opttype == 0)
					StreamHelper.Skip(stream, 1);
				else if(opttype == 1)
					StreamHelper.Skip(stream, 2);
				else if(opttype == 2)
					StreamHelper.Skip(stream, 4);
				else if(opttype == 3)
					StreamHelper.Skip(stream, 8);
				else if(opttype == 4)
				{
					int optlen = 0;
					if(!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, optlen);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Same element loop as Load, without reading the trailing optional count, to pair with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int length = 0;
			if(!StreamHelper.Load(stream, out length, bRequareByteOrder))	// length of vector<SubMissionInfo>
				return false;
			for(int iSubMissionInfo=0; iSubMissionInfo<length; ++iSubMissionInfo)
			{
				SubMissionInfo temp = new SubMissionInfo();
				if(!temp.Load(stream, bRequareByteOrder))
					return false;
				missionInfo.Add(temp);							// SubMissionInfo
			}
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			
			if(!SaveJSON(Json_root))
				return "{}";
			
			return Json_root.ToString();
		}
		
		/// <summary>
		/// Emits an array named missionInfo of unnamed objects in list order, and an empty list
		/// gives an empty array. Any element that fails aborts the call before the array reaches
		/// the root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_missionInfo = new JsonArrayCollection("missionInfo");
			for(int i=0; i<missionInfo.Count; ++i)
			{
				JsonObjectCollection Json_missionInfo_i = new JsonObjectCollection();
				if(!missionInfo[i].SaveJSON(Json_missionInfo_i))
					return false;
				Json_missionInfo.Add(Json_missionInfo_i);
			}
			Json_root.Add(Json_missionInfo);
			return true;
		}
		
		/// <summary>
		/// The element list, which is never null. Load adds to it, Clear empties it, and its Count
		/// is written as the length prefix.
		/// </summary>
		public List<SubMissionInfo> missionInfo = new List<SubMissionInfo>();
		public static uint msgid_ = 4090525877;
		public static string	msgname_ = "CALVOBEX::CasinoStar::TodayMission::SubMissionInfoList";
	}
}
