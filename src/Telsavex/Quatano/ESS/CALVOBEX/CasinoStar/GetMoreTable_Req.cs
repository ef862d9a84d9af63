/*
 * Serializes a message made of a sequence key, a nested user key and a nested table-info object,
 * writing and reading them in that order on a binary stream and mirroring them into JSON. Save
 * ends with a zero count byte, which Load reads and uses to skip any extra entries.
 * SaveWithoutOptional and LoadWithoutOptional leave that byte out and work only as a pair.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetMoreTable_Req : IDarMsg
	{
		public uint seqKey; // 시퀀스키
		public UserKey userKey = new UserKey(); // 유저키
		public GetMoreTableInfo tableInfo = new GetMoreTableInfo(); // 테이블 리스트 검색 조건
		public static uint msgid_ = 4167560283;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetMoreTable_Req";
		public GetMoreTable_Req()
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
		/// Only seqKey is reset; userKey and tableInfo keep their contents until Clear is called,
		/// and the constructor does not call it.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			tableInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetMoreTable_Req();
		}
		/// <summary>
		/// Adds 4 for seqKey, both nested lengths, and 1 for the count byte, so the total is one
		/// byte more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += userKey.GetLength();
			length += tableInfo.GetLength();
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			// Never reached if userKey fails; a failed Save can leave a partly written stream.
			if (!tableInfo.Save(stream)) // 테이블 리스트 검색 조건
			{
				return false;
			}
			byte opCount = 0;
			StreamHelper.Save(stream, opCount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			if (!tableInfo.Save(stream)) // 테이블 리스트 검색 조건
			{
				return false;
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!tableInfo.Load(stream, bRequareByteOrder)) // 테이블 리스트 검색 조건
			{
				return false;
			}
			// Read after tableInfo; a missing count byte makes Load fail even though every field
			// was read.
			byte opCount = 0;
			if (!StreamHelper.Load(stream, out opCount, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < opCount; ++i)
			{
				ushort operatorField = 0;
				if (!StreamHelper.Load(stream, out operatorField, bRequareByteOrder))
				{
					return false;
				}
				// Bits above the low three are ignored: mask 0, 1, 2 and 3 skip 1, 2, 4 and 8
				// bytes.
				ushort mask = (ushort)(operatorField & 7);
				if (mask == 0)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (mask == 1)
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if (mask == 2)
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (mask == 3)
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (mask == 4)
				{
					int opCollectionCount = 0;
					if (!StreamHelper.Load(stream, out opCollectionCount, bRequareByteOrder))
					{
						return false;
					}
					// For example, a length of 6 read here makes the loop skip the next 6 bytes
					// before reading the next operator field.
					StreamHelper.Skip(stream, opCollectionCount);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!tableInfo.Load(stream, bRequareByteOrder)) // 테이블 리스트 검색 조건
			{
				return false;
			}
			return true;
		}
		public override string ToString ()
		{
			JsonObjectCollection colJson = new JsonObjectCollection();
			if (!SaveJSON (colJson))
			{
				return "{}";
			}
			return colJson.ToString ();
		}
		/// <summary>
		/// Each nested object is keyed by its field name and added only after its own SaveJSON
		/// succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue("seqKey", (long)seqKey)); // 시퀀스키
			JsonObjectCollection Json_parent_userKey = new JsonObjectCollection ("userKey");
			if (!userKey.SaveJSON (Json_parent_userKey)) // 유저키
			{
				return false;
			}
			Json_root.Add (Json_parent_userKey);
			JsonObjectCollection Json_parent_tableInfo = new JsonObjectCollection ("tableInfo");
			if (!tableInfo.SaveJSON (Json_parent_tableInfo)) // 테이블 리스트 검색 조건
			{
				return false;
			}
			Json_root.Add (Json_parent_tableInfo);
			return true;
		}
	}
}
