/*
 * Holds a sequence number, an error code, a requester key, a list of target keys and a list of
 * game users, and converts them to and from a binary stream and a JSON tree. Save writes those
 * fields in declaration order, then an optional-map count byte set to zero. Load reads the same
 * order, returns false on the first failed read, and skips any optional entries the count lists.
 * The WithoutOptional methods omit the count byte, so writer and reader must use matching
 * variants. ToString renders through SaveJSON.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using MessageId = System.UInt32;
using PacketLength = System.UInt32;
using PlayerId = System.UInt64;
using System.IO.Compression;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetGameUserList_Res : IDarMsg
	{

		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
		public Telsavex.Quatano.Odin.UserManager.GameUserList gameUserList = new Telsavex.Quatano.Odin.UserManager.GameUserList();

		public GetGameUserList_Res()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The four byte literals are shifted into descending byte positions to make one 32-bit
		/// identifier.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0xa0) << 24 | ((uint)0x50) << 16 | ((uint)0x96) << 8 | ((uint)0xde);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserList_Res";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Resets only the two scalars, since all three nested members are freshly built by
			// field initializers before the constructor calls this.
			seqKey = 0;
			errorCode = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			targetUserKeyList.Clear();
			gameUserList.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserList_Res();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// Both lists report their own size. For example, a 6-byte key, a 14-byte key list and
			// a 30-byte user list give 4 + 4 + 6 + 14 + 30 + 1 = 59.
			int len = 0;
			// seqKey
			len += 4;
			// errorCode
			len += 4;
			// userKey
			len += userKey.GetLength();
			// targetUserKeyList
			len += targetUserKeyList.GetLength();
			// gameUserList
			len += gameUserList.GetLength();
			// Optional Map
			len += 1;
			return len;
		}

		///////////////////////////////////////////////////////
		public bool Save(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// errorCode
			StreamHelper.Save(stream, errorCode);
			// userKey
			if (!userKey.Save(stream)) return false;
			// targetUserKeyList
			if (!targetUserKeyList.Save(stream)) return false;
			// gameUserList
			if (!gameUserList.Save(stream)) return false;
			// Optional Map
			byte mapLength = 0;
			// The zero count accounts for the final byte counted in GetLength.
			StreamHelper.Save(stream, mapLength);
			return true;
		}

		///////////////////////////////////////////////////////
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// errorCode
			StreamHelper.Save(stream, errorCode);
			// userKey
			if (!userKey.Save(stream)) return false;
			// targetUserKeyList
			if (!targetUserKeyList.Save(stream)) return false;
			// gameUserList
			if (!gameUserList.Save(stream)) return false;
			// Returns after gameUserList with no count byte, so the output is one byte shorter
			// than GetLength reports.
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;
			// A failure here leaves seqKey, errorCode and both keys already overwritten with the
			// values read.
			if (!gameUserList.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// Only the low three bits of the key decide the skip size. For example, 0x0029
				// masks to 1 and skips 2 bytes.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
					// The int read here is a byte count for a type 4 value, and the bytes it
					// covers are skipped unread.
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		///////////////////////////////////////////////////////
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Pairs only with SaveWithoutOptional, because it stops after gameUserList and reads
			// no count byte.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;
			if (!gameUserList.Load(stream, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			// The root collection is unnamed, and SaveJSON fills it with one entry per field.
			JsonObjectCollection final = new JsonObjectCollection();
			if (!SaveJSON(final)) return "{}";
			return final.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// Each uint is cast to Int64, so the full unsigned range stays positive in the JSON
			// output.
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));
			JsonObjectCollection jsonObject_userKey = new JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObject_userKey))
			{
                return false;
			}
			Json_root.Add(jsonObject_userKey);
			JsonObjectCollection jsonObject_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if (!this.targetUserKeyList.SaveJSON(jsonObject_targetUserKeyList))
			{
                return false;
			}
			Json_root.Add(jsonObject_targetUserKeyList);
			// The user list is attached only after its SaveJSON succeeds. A failure returns false
			// and leaves the earlier entries in Json_root.
			JsonObjectCollection jsonObject_gameUserList = new JsonObjectCollection("gameUserList");
			if (!this.gameUserList.SaveJSON(jsonObject_gameUserList))
			{
                return false;
			}
			Json_root.Add(jsonObject_gameUserList);
			return true;
		}
	}
}
