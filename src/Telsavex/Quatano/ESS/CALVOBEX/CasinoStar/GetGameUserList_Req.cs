/*
 * Holds a sequence number, a requester key and a list of target keys, and converts them to and
 * from a binary stream and a JSON tree. The binary layout is a 4-byte seqKey, userKey,
 * targetUserKeyList, then a one-byte optional-map count that Save writes as zero. Load reads that
 * order and skips any optional entries. The WithoutOptional variants leave out the count byte, so
 * each reader must match its writer. The list's own methods decide how its entries are laid out.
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
	public class GetGameUserList_Req : IDarMsg
	{

		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();

		public GetGameUserList_Req()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The first byte literal becomes the most significant byte of this 32-bit identifier, and
		/// the last becomes the least significant.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0x05) << 24 | ((uint)0xb3) << 16 | ((uint)0x1d) << 8 | ((uint)0x8b);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserList_Req";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Only seqKey is reset, because userKey and targetUserKeyList are already fresh from
			// their field initializers when the constructor runs this.
			seqKey = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			targetUserKeyList.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserList_Req();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// Sums 4 for seqKey, the sizes reported by both nested members, and 1 for the count.
			// For example, a 6-byte key and a 14-byte list give 25.
			int len = 0;
			// seqKey
			len += 4;
			// userKey
			len += userKey.GetLength();
			// targetUserKeyList
			len += targetUserKeyList.GetLength();
			// Optional Map
			len += 1;
			return len;
		}

		///////////////////////////////////////////////////////
		public bool Save(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// userKey
			if (!userKey.Save(stream)) return false;
			// targetUserKeyList
			if (!targetUserKeyList.Save(stream)) return false;
			// Optional Map
			byte mapLength = 0;
			// Writing a zero count means this message never emits optional entries.
			StreamHelper.Save(stream, mapLength);
			return true;
		}

		///////////////////////////////////////////////////////
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// userKey
			if (!userKey.Save(stream)) return false;
			// targetUserKeyList
			if (!targetUserKeyList.Save(stream)) return false;
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			// The list is read directly after userKey, so the stream must keep exactly this field
			// order.
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// The low three bits of the key set how many bytes follow. For example, key 0x0012
				// gives type 2, so 4 bytes are skipped.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
					// Type 4 reads an int length first and then skips that many bytes, so
					// variable-size entries are passed over too.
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
			// No count byte is read here, so the stream must come from SaveWithoutOptional.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection final = new JsonObjectCollection();
			if (!SaveJSON(final)) return "{}";
			return final.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			JsonObjectCollection jsonObject_userKey = new JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObject_userKey))
			{
                return false;
			}
			Json_root.Add(jsonObject_userKey);
			// If the list's SaveJSON fails, this returns false and ToString falls back to "{}".
			// The seqKey and userKey entries already added stay in Json_root.
			JsonObjectCollection jsonObject_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if (!this.targetUserKeyList.SaveJSON(jsonObject_targetUserKeyList))
			{
                return false;
			}
			Json_root.Add(jsonObject_targetUserKeyList);
			return true;
		}
	}
}
