/*
 * Holds a sequence number, an error code and a nested asset-info object, and converts them to and
 * from a binary stream and a JSON tree. Save writes the two 4-byte values, then the nested object,
 * then an optional-map count byte set to zero. Load reads fields in the same order, returns false
 * at the first failed read, and skips whatever optional entries the count announces. The
 * WithoutOptional methods drop the count byte, so the writer and the reader must use matching
 * variants.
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
	public class GetGameUserAssetInfo_Res : IDarMsg
	{

		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.GameUserAssetInfo gameUserAssetInfo = new Telsavex.Quatano.Odin.UserManager.GameUserAssetInfo();

		public GetGameUserAssetInfo_Res()
		{
			Init();
		}


		///////////////////////////////////////////////////////
		public UInt32 GetMessageId() { return msgid_; }
		/// <summary>
		/// The four byte literals are placed from most to least significant byte to form one 32-bit
		/// identifier.
		/// </summary>
		public static UInt32 msgid_ = 0 | ((uint)0x5d) << 24 | ((uint)0x95) << 16 | ((uint)0xec) << 8 | ((uint)0x47);

		///////////////////////////////////////////////////////
		public string GetMessageName() { return msgname_; }
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserAssetInfo_Res";

		///////////////////////////////////////////////////////
		public void Init()
		{
			// Resets only the scalar fields, since gameUserAssetInfo is already freshly
			// constructed by its field initializer when the constructor runs this.
			seqKey = 0;
			errorCode = 0;
		}

		///////////////////////////////////////////////////////
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			gameUserAssetInfo.Clear();
		}

		///////////////////////////////////////////////////////
		public IDarMsg NewInstance()
		{
			return new GetGameUserAssetInfo_Res();
		}

		///////////////////////////////////////////////////////
		public int GetLength()
		{
			// For a nested object of N bytes the total is 4 + 4 + N + 1, where the final byte is
			// the optional-map count.
			int len = 0;
			// seqKey
			len += 4;
			// errorCode
			len += 4;
			// gameUserAssetInfo
			len += gameUserAssetInfo.GetLength();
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
			// gameUserAssetInfo
			if (!gameUserAssetInfo.Save(stream)) return false;
			// Optional Map
			byte mapLength = 0;
			// With a count of zero, a Load reading this stream runs its skip loop no times.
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
			// gameUserAssetInfo
			if (!gameUserAssetInfo.Save(stream)) return false;
			return true;
		}

		///////////////////////////////////////////////////////
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			// If a read fails partway, the fields read before it keep their new values, so a false
			// result can leave the message partly overwritten.
			if (!gameUserAssetInfo.Load(stream, bRequareByteOrder)) return false;
			byte Map_size = 0;
			if (!StreamHelper.Load(stream, out Map_size, bRequareByteOrder)) return false;
			for (uint Map_i = 0; Map_i < Map_size; ++Map_i)
			{
				ushort Map_key = 0;
				if (!StreamHelper.Load(stream, out Map_key, bRequareByteOrder)) return false;
				// The key's low three bits select the value width: types 0 to 3 skip 1, 2, 4 or 8
				// bytes, and type 4 reads a length first. For example, key 0x000A gives type 2 and
				// a 4-byte skip.
				ushort Map_type = (ushort)(Map_key & 0x7);
				if (Map_type == 0) StreamHelper.Skip(stream, 1);
				else if (Map_type == 1) StreamHelper.Skip(stream, 2);
				else if (Map_type == 2) StreamHelper.Skip(stream, 4);
				else if (Map_type == 3) StreamHelper.Skip(stream, 8);
				else if (Map_type == 4)
				{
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
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if (!gameUserAssetInfo.Load(stream, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection final = new JsonObjectCollection();
			// If any nested JSON step fails, the literal "{}" is returned in place of a partial
			// object.
			if (!SaveJSON(final)) return "{}";
			return final.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// The uint is widened to Int64, so values above the signed 32-bit range still appear
			// as positive numbers.
			Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));
			JsonObjectCollection jsonObject_gameUserAssetInfo = new JsonObjectCollection("gameUserAssetInfo");
			if (!this.gameUserAssetInfo.SaveJSON(jsonObject_gameUserAssetInfo))
			{
                return false;
			}
			Json_root.Add(jsonObject_gameUserAssetInfo);
			return true;
		}
	}
}
