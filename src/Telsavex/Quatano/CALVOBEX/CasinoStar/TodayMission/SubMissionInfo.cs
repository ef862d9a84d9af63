using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// Sub-mission message holding the game id, group, mission id and progress count; its binary
	/// field order is shared by Save, Load and GetLength.
	/// </summary>
	public class SubMissionInfo : IDarMsg
	{
		public string missionGameId;
		public int missionGroup;
		public int missionId;
		public int count;
		
		public static uint msgid_ = 2239879708;
		public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::SubMissionInfo";
		//! constructor
		public SubMissionInfo()
		{
			Init();
		}

		//! get message id
		//! return : (uint) : message id
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}

		//! init
		public void Init()
		{
			this.missionGameId = string.Empty;
			this.missionGroup = 0;
			this.missionId = 0;
			this.count = 0;
		}

		//! clear
		public void Clear()
		{
			this.missionGameId = string.Empty;
			this.missionGroup = 0;
			this.missionId = 0;
			this.count = 0;
		}

		//! new instance
		//! return : (IDarMsg) : new message instance
		public IDarMsg NewInstance()
		{
			return new SubMissionInfo();
		}

		//! get save stream length
		//! return : (int) : save stream length
		public int GetLength()
		{
			// Byte size written by Save: one int plus the encoder's byte count for missionGameId,
			// three ints, and the one-byte optional count. If the id encodes to 5 bytes, that is 4
			// + 5 + 12 + 1 = 22.
			int nSize = 0;
			nSize += sizeof(int);
			nSize += StreamHelper.defaultEncoder_.GetByteCount(missionGameId);
			nSize += sizeof(int);
			nSize += sizeof(int);
			nSize += sizeof(int);
			nSize += sizeof(byte);
			return nSize;
		}

		//! save to stream
		//! stream : (BinaryWriter) : stream to save
		//! return : (bool) : success to save
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, missionGameId);
			StreamHelper.Save(stream, missionGroup);
			StreamHelper.Save(stream, missionId);
			StreamHelper.Save(stream, count);
			// Every message ends with an optional-field count; writing zero lets Load read the
			// trailer and skip nothing.
			byte nZero = 0;
			StreamHelper.Save(stream, nZero);
			return true;
		}

		//! save to stream except put optional info count
		//! stream : (BinaryWriter) : stream to save
		//! return : (bool) : success to save
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, missionGameId);
			StreamHelper.Save(stream, missionGroup);
			StreamHelper.Save(stream, missionId);
			StreamHelper.Save(stream, count);
			return true;
		}

		//! load from stream
		//! stream : (BinaryReader) : stream to load
		//! bRequareByteOrder : (bool) : is requared byte order
		//! return : (bool) : success to load
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.missionGameId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionGroup, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.count, bRequareByteOrder))
			{
				return false;
			}
			// The count is a single byte, so at most 255 optional fields follow.
			byte nOptionalCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < nOptionalCount; ++i)
			{
				ushort nSign = 0;
				ushort nType = 0;
				if (!StreamHelper.Load(stream, out nSign, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of the sign give the field width: types 0 to 3 are 1, 2, 4
				// and 8 bytes, and type 4 is an int length followed by that many bytes.
				nType = (ushort)(nSign & 0x7);
				if (nType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (nType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (nType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (nType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (nType == 4)
				{
					int nSize = 0;
					if (!StreamHelper.Load(stream, out nSize, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			return true;
		}

		//! laod from stream except load optional info count
		//! stream : (BinaryReader) : stream to load
		//! bRequareByteOrder : (bool) : is requared byte order
		//! return : (bool) : success to load
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.missionGameId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionGroup, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.count, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		//! override to string
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// SaveJSON here always returns true, so the "{}" fallback is never reached.
			if (!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonStringValue("missionGameId", missionGameId));
			Json_root.Add( new JsonNumericValue("missionGroup", missionGroup));
			Json_root.Add( new JsonNumericValue("missionId", missionId));
			Json_root.Add( new JsonNumericValue("count", count));
			return true;
		}
	}

	/// <summary>
	/// Player mission-state message; canSkip is written first and counted as one byte.
	/// </summary>
	public class UserInfo : IDarMsg
	{
		public bool canSkip;
		public int order;
		public Int64 uid;
		public Int64 missionKey;
		public int roundCount;
		public int missionCount;
		public int rewardMoney;
		public static uint msgid_ = 418241661;
		public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::UserInfo";
		//! constructor
		public UserInfo()
		{
			Init();
		}

		//! get message id
		//! return : (uint) : message id
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}

		//! init
		public void Init()
		{
			this.canSkip = false;
			this.order = 0;
			this.uid = 0;
			this.missionKey = 0;
			this.roundCount = 0;
			this.missionCount = 0;
			this.rewardMoney = 0;
		}

		//! clear
		public void Clear()
		{
			this.canSkip = false;
			this.order = 0;
			this.uid = 0;
			this.missionKey = 0;
			this.roundCount = 0;
			this.missionCount = 0;
			this.rewardMoney = 0;
		}

		//! new instance
		//! return : (IDarMsg) : new message instance
		public IDarMsg NewInstance()
		{
			return new UserInfo();
		}

		//! get save stream length
		//! return : (int) : save stream length
		public int GetLength()
		{
			// Byte size written by Save: 1 (canSkip) + 4 + 8 + 8 + 4 + 4 + 4 + 1 (optional count)
			// = 34.
			int nSize = 0;
			nSize += sizeof(byte);
			nSize += sizeof(int);
			nSize += sizeof(Int64);
			nSize += sizeof(Int64);
			nSize += sizeof(int);
			nSize += sizeof(int);
			nSize += sizeof(int);
			nSize += sizeof(byte);
			return nSize;
		}

		//! save to stream
		//! stream : (BinaryWriter) : stream to save
		//! return : (bool) : success to save
		public bool Save(BinaryWriter stream)
		{
			// The write order must stay identical to Load, LoadWithoutOptional and GetLength,
			// because the stream carries no field names.
			StreamHelper.Save(stream, canSkip);
			StreamHelper.Save(stream, order);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, missionKey);
			StreamHelper.Save(stream, roundCount);
			StreamHelper.Save(stream, missionCount);
			StreamHelper.Save(stream, rewardMoney);
			// A trailing zero optional count is always written so Load can consume it.
			byte nZero = 0;
			StreamHelper.Save(stream, nZero);
			return true;
		}

		//! save to stream except put optional info count
		//! stream : (BinaryWriter) : stream to save
		//! return : (bool) : success to save
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, canSkip);
			StreamHelper.Save(stream, order);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, missionKey);
			StreamHelper.Save(stream, roundCount);
			StreamHelper.Save(stream, missionCount);
			StreamHelper.Save(stream, rewardMoney);
			return true;
		}

		//! load from stream
		//! stream : (BinaryReader) : stream to load
		//! bRequareByteOrder : (bool) : is requared byte order
		//! return : (bool) : success to load
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// A false return leaves earlier fields already overwritten.
			if (!StreamHelper.Load(stream, out this.canSkip, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.order, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.roundCount, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionCount, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.rewardMoney, bRequareByteOrder))
			{
				return false;
			}
			byte nOptionalCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
			{
				return false;
			}
			// Unknown optional fields are skipped by width so older readers can still load newer
			// streams.
			for (uint i = 0; i < nOptionalCount; ++i)
			{
				ushort nSign = 0;
				ushort nType = 0;
				if (!StreamHelper.Load(stream, out nSign, bRequareByteOrder))
				{
					return false;
				}
				nType = (ushort)(nSign & 0x7);
				if (nType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (nType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (nType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (nType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (nType == 4)
				{
					int nSize = 0;
					if (!StreamHelper.Load(stream, out nSize, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			return true;
		}

		//! laod from stream except load optional info count
		//! stream : (BinaryReader) : stream to load
		//! bRequareByteOrder : (bool) : is requared byte order
		//! return : (bool) : success to load
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.canSkip, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.order, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.roundCount, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.missionCount, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.rewardMoney, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		//! override to string
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonBooleanValue("canSkip", canSkip));
			Json_root.Add( new JsonNumericValue("order", order));
			// The 64-bit values are written as strings so all their digits survive JSON readers
			// that hold numbers as doubles.
			Json_root.Add( new JsonStringValue("uid", uid.ToString()));
			Json_root.Add( new JsonStringValue("missionKey", missionKey.ToString()));
			Json_root.Add( new JsonNumericValue("roundCount", roundCount));
			Json_root.Add( new JsonNumericValue("missionCount", missionCount));
			Json_root.Add( new JsonNumericValue("rewardMoney", rewardMoney));
			return true;
		}
	}
}
