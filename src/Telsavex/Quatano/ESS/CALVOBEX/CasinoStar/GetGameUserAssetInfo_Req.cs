/*
 * Holds a sequence number and a user key and converts them to and from a binary stream and a JSON
 * tree. Save and GetLength share one layout: a 4-byte seqKey, the user key's own bytes, then a
 * one-byte optional-map count that is written as zero. Load reads that layout and skips any
 * optional entries the count announces. The WithoutOptional pair leaves out the count byte, so a
 * stream must be read with the variant that wrote it.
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
	public class GetGameUserAssetInfo_Req : IDarMsg
	{

		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public GetGameUserAssetInfo_Req()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The four byte literals are shifted into descending positions, so the first literal
		/// becomes the most significant byte of the identifier.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0x8f) << 24 | ((uint)0xa3) << 16 | ((uint)0xda) << 8 | ((uint)0xdb);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserAssetInfo_Req";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Only seqKey needs resetting here, because field initializers have already built a
			// fresh userKey before the constructor calls this.
			seqKey = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserAssetInfo_Req();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// Counts the bytes Save writes: a user key of N bytes gives 4 + N + 1.
			// SaveWithoutOptional writes one byte fewer than this.
			int len = 0;
			// seqKey
			len += 4;
			// userKey
			len += userKey.GetLength();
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
			// Optional Map
			byte mapLength = 0;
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
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// Only the low three bits of the key choose the value size, so key 0x0013 gives
				// type 3 and an 8-byte skip. Skipped values are never stored in any field.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
					// Type 4 values begin with an int length prefix, which is read first and then
					// used as the number of bytes to skip.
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
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) return false;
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
			return true;
		}
	}
}
