/*
 * Defines two binary messages, a ranker's entry and a bonus amount, that each write their fields
 * in a fixed order to a BinaryWriter and read them back in the same order from a BinaryReader
 * through StreamHelper. Save appends a count byte for optional trailing fields (always zero here).
 * Load reads that count and skips that many optional entries, so a newer sender's extra fields are
 * stepped over. Each message also renders itself as JSON for ToString.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission
{
	/// <summary>
	/// One ranked player's entry, identified by the static msgid_ and msgname_ that GetMessageId
	/// and GetMessageName return.
	/// </summary>
	public class RankerInfo : IDarMsg
	{
		public int missionKey;
		public long uid;
		public string fbid;
		public string name;
		public int rewardMoney;
		public int rank;
		public static uint msgid_ = 3996771779;
		public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::RankerInfo";
		public RankerInfo()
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
		/// Init and Clear set the same defaults, so a new instance and a cleared one compare equal
		/// field by field.
		/// </summary>
		public void Init()
		{
			missionKey = 0;
			uid = 0;
			fbid = string.Empty;
			name = string.Empty;
			rewardMoney = 0;
			rank = 0;
		}
		public void Clear()
		{
			missionKey = 0;
			uid = 0;
			fbid = string.Empty;
			name = string.Empty;
			rewardMoney = 0;
			rank = 0;
		}
		public IDarMsg NewInstance()
		{
			return new RankerInfo();
		}
		/// <summary>
		/// Adds 4 bytes ahead of each string's encoded size. With fbid "ab" and name "abc" at one
		/// byte per character, the total is 4+8+4+2+4+3+4+4+1 = 34.
		/// </summary>
		public int GetLength()
		{
			int msgsize = 0;
			msgsize += 4;
			msgsize += 8;
			msgsize += 4;
			msgsize += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			msgsize += 4;
			msgsize += StreamHelper.defaultEncoder_.GetByteCount(name);
			msgsize += 4;
			msgsize += 4;
			// This byte is the optional count written by Save. SaveWithoutOptional writes one byte
			// less than this length.
			msgsize += 1;
			return msgsize;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, missionKey);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, name);
			StreamHelper.Save(stream, rewardMoney);
			StreamHelper.Save(stream, rank);
			// No optional fields are ever produced, so the count is written as zero.
			byte num_optional = 0;
			StreamHelper.Save(stream, num_optional);
			return true;
		}
		/// <summary>
		/// Output from this method can only be read with LoadWithoutOptional, since Load expects
		/// the trailing count byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, missionKey);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, name);
			StreamHelper.Save(stream, rewardMoney);
			StreamHelper.Save(stream, rank);
			return true;
		}
		/// <summary>
		/// Reads fields in the order Save writes them and returns false at the first failed read.
		/// Fields read before the failure keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out missionKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out name, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rewardMoney, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}
			byte num_optional = 0;
			if (!StreamHelper.Load(stream, out num_optional, bRequareByteOrder))
			{
				return false;
			}
			// Each optional entry starts with a ushort header that is read and then discarded
			// after its value is skipped.
			for (uint i = 0; i < num_optional; i++)
			{
				ushort anken = 0;
				if (!StreamHelper.Load(stream, out anken, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits give the value's width. For example, header 0x13 gives 3 and
				// skips 8 bytes, and header 0x0C gives 4 and reads a length.
				ushort type = (ushort)(anken & 0x7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == 4)
				{
					// Type 4 is variable-sized. An int length is read first, and then that many
					// bytes are skipped.
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		/// <summary>
		/// The counterpart of SaveWithoutOptional. It stops right after rank and consumes no count
		/// byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out missionKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out name, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rewardMoney, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns "{}" only if SaveJSON reports failure. The SaveJSON shown here always returns
		/// true.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("missionKey", missionKey));
			// uid goes out as a string while the int fields are numeric, so the full 64-bit value
			// keeps every digit.
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonStringValue("name", name));
			Json_root.Add(new JsonNumericValue("rewardMoney", rewardMoney));
			Json_root.Add(new JsonNumericValue("rank", rank));
			return true;
		}
	}
	/// <summary>
	/// Carries a single bonus amount and uses the same wire layout rules as RankerInfo.
	/// </summary>
	public class RewardMoney : IDarMsg
	{
		public int bonusMoney;
		public static uint msgid_ = 1957391749;
		public static string msgname_ = "CALVOBEX::CasinoStar::TodayMission::RewardMoney";
		public RewardMoney()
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
			bonusMoney = 0;
		}
		public void Clear()
		{
			bonusMoney = 0;
		}
		public IDarMsg NewInstance()
		{
			return new RewardMoney();
		}
		/// <summary>
		/// Four bytes for bonusMoney plus the one optional-count byte make a fixed size of 5.
		/// </summary>
		public int GetLength()
		{
			int msgsize = 0;
			msgsize += 4;
			msgsize += 1;
			return msgsize;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, bonusMoney);
			byte num_optional = 0;
			StreamHelper.Save(stream, num_optional);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, bonusMoney);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
			{
				return false;
			}
			byte num_optional = 0;
			if (!StreamHelper.Load(stream, out num_optional, bRequareByteOrder))
			{
				return false;
			}
			// The same skip loop as RankerInfo.Load, keyed on the low three bits of each header.
			for (uint i = 0; i < num_optional; i++)
			{
				ushort anken = 0;
				if (!StreamHelper.Load(stream, out anken, bRequareByteOrder))
				{
					return false;
				}
				ushort type = (ushort)(anken & 0x7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == 4)
				{
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder))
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
				return "{}";
			}
			return Json_root.ToString();
		}
		/// <summary>
		/// Writes the single field as a JSON number under its own name.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("bonusMoney", bonusMoney));
			return true;
		}
	}
}
