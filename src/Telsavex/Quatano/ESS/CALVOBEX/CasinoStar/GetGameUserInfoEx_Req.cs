/*
 * Holds a sequence number and two user keys, the requester's and a target, and converts them to
 * and from a binary stream and a JSON tree. The binary layout is a 4-byte seqKey, userKey,
 * targetUserKey, then a one-byte optional-map count that Save writes as zero. Load follows the
 * same order and discards optional entries after the fixed fields. The WithoutOptional methods
 * omit the count byte, so a stream must be read with the variant that wrote it.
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
	public class GetGameUserInfoEx_Req : IDarMsg
	{

		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public GetGameUserInfoEx_Req()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The four byte literals are shifted so that the first literal ends up as the highest byte
		/// of the identifier.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0x72) << 24 | ((uint)0x0f) << 16 | ((uint)0x82) << 8 | ((uint)0x76);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserInfoEx_Req";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Only seqKey is reset, because both keys are freshly built by their field
			// initializers before the constructor calls this.
			seqKey = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			targetUserKey.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserInfoEx_Req();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// For two keys of N and M bytes the total is 4 + N + M + 1. The trailing byte belongs
			// to Save only, not to SaveWithoutOptional.
			int len = 0;
			// seqKey
			len += 4;
			// userKey
			len += userKey.GetLength();
			// targetUserKey
			len += targetUserKey.GetLength();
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
			// targetUserKey
			if (!targetUserKey.Save(stream)) return false;
			// Optional Map
			byte mapLength = 0;
			// Save writes a count of zero, so no optional entries follow the fixed fields.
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
			// targetUserKey
			if (!targetUserKey.Save(stream)) return false;
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			// Both keys have the same type, so userKey must be read before targetUserKey;
			// reversing the order would silently swap them.
			if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// The value size comes from the key's low three bits alone. For example, key
				// 0x0011 masks to 1, so 2 bytes are skipped.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
					// A type 4 value is an int byte count followed by that many bytes, and both
					// parts are consumed without being kept.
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
			// Reads no map count, so this only matches streams written by SaveWithoutOptional. On
			// a stream written by Save, the count byte would be left unread.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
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
			// Each nested collection is attached to the root only after its own SaveJSON succeeds.
			// However, entries added earlier stay in Json_root when a later step fails.
			JsonObjectCollection jsonObject_targetUserKey = new JsonObjectCollection("targetUserKey");
			if (!this.targetUserKey.SaveJSON(jsonObject_targetUserKey))
			{
                return false;
			}
			Json_root.Add(jsonObject_targetUserKey);
			return true;
		}
	}
}
