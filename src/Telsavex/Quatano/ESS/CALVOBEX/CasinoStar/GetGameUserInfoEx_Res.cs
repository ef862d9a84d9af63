/*
 * Holds a sequence number, an error code, a requester key, a target key and a nested extended
 * game-user object, and converts them to and from a binary stream and a JSON tree. Save writes the
 * fields in declaration order followed by a zero optional-map count byte. Load reads them in the
 * same order, returns false at the first failed read, then skips each optional entry announced by
 * the count. SaveWithoutOptional and LoadWithoutOptional use the same order without the count
 * byte, so the two must be paired. ToString builds its text through SaveJSON.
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
	public class GetGameUserInfoEx_Res : IDarMsg
	{

		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.UserKey targetUserKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.GameUserEx gameUserEx = new Telsavex.Quatano.Odin.UserManager.GameUserEx();

		public GetGameUserInfoEx_Res()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The four byte literals are combined from most significant to least significant into the
		/// 32-bit identifier.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0xc0) << 24 | ((uint)0xc8) << 16 | ((uint)0x18) << 8 | ((uint)0xc1);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserInfoEx_Res";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Resets only seqKey and errorCode, since the three nested members are already fresh
			// from their field initializers when the constructor calls this.
			seqKey = 0;
			errorCode = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			targetUserKey.Clear();
			gameUserEx.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserInfoEx_Res();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// Adds fixed sizes and nested sizes. For example, if both keys take 8 bytes and
			// gameUserEx takes 20, the total is 4 + 4 + 8 + 8 + 20 + 1 = 45.
			int len = 0;
			// seqKey
			len += 4;
			// errorCode
			len += 4;
			// userKey
			len += userKey.GetLength();
			// targetUserKey
			len += targetUserKey.GetLength();
			// gameUserEx
			len += gameUserEx.GetLength();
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
			// targetUserKey
			if (!targetUserKey.Save(stream)) return false;
			// gameUserEx
			if (!gameUserEx.Save(stream)) return false;
			// Optional Map
			byte mapLength = 0;
			// The zero count is the last byte Save writes. GetLength reserves exactly one byte for
			// it.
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
			// targetUserKey
			if (!targetUserKey.Save(stream)) return false;
			// gameUserEx
			if (!gameUserEx.Save(stream)) return false;
			// Produces the same bytes as Save minus the trailing count, so the output is
			// GetLength() - 1 bytes long.
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
			// The read order must match the write order exactly. In particular, the two keys share
			// a type, so swapping them would silently exchange requester and target.
			if (!gameUserEx.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// Masks the key to its low three bits. For example, 0x0020 masks to 0 and skips 1
				// byte, and 0x0023 masks to 3 and skips 8 bytes.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
					// For type 4 the int read here is the number of bytes that follow, and all of
					// them are skipped.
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
			// Expects no map count after gameUserEx, so this method only matches streams from
			// SaveWithoutOptional.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			if (!targetUserKey.Load(stream, bRequareByteOrder)) return false;
			if (!gameUserEx.Load(stream, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection final = new JsonObjectCollection();
			// A failure in any nested SaveJSON turns the whole result into "{}".
			if (!SaveJSON(final)) return "{}";
			return final.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// Widening each uint to Int64 keeps values up to 4294967295 positive in the JSON
			// output.
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));
			JsonObjectCollection jsonObject_userKey = new JsonObjectCollection("userKey");
			if (!this.userKey.SaveJSON(jsonObject_userKey))
			{
                return false;
			}
			Json_root.Add(jsonObject_userKey);
			JsonObjectCollection jsonObject_targetUserKey = new JsonObjectCollection("targetUserKey");
			if (!this.targetUserKey.SaveJSON(jsonObject_targetUserKey))
			{
                return false;
			}
			Json_root.Add(jsonObject_targetUserKey);
			// Each nested object is named after its field and attached only after its own SaveJSON
			// returns true. Members added before a failure remain in Json_root.
			JsonObjectCollection jsonObject_gameUserEx = new JsonObjectCollection("gameUserEx");
			if (!this.gameUserEx.SaveJSON(jsonObject_gameUserEx))
			{
                return false;
			}
			Json_root.Add(jsonObject_gameUserEx);
			return true;
		}
	}
}
