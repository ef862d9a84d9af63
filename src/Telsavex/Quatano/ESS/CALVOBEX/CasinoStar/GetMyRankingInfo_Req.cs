/*
 * Serializes a message holding a sequence key and a nested user key to and from a binary stream
 * and into JSON. Save writes both fields and then a zero count byte, and Load reads that byte and
 * skips any extra entries after it. The WithoutOptional methods work without that byte and must be
 * used together.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetMyRankingInfo_Req : IDarMsg
	{
		public uint seqKey; // 시퀀스키
		public UserKey userKey = new UserKey(); // 유저정보
		public static uint msgid_ = 548131122;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetMyRankingInfo_Req";
		public GetMyRankingInfo_Req()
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
		/// Leaves userKey as it is; Clear resets both fields.
		/// </summary>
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
			return new GetMyRankingInfo_Req();
		}
		/// <summary>
		/// Adds 4 for seqKey, userKey's length, and 1 for the count byte that only Save writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += userKey.GetLength();
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			if (!userKey.Save(stream)) // 유저정보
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
			if (!userKey.Save(stream)) // 유저정보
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
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저정보
			{
				return false;
			}
			// A stream that ends right after userKey fails here under Load but succeeds under
			// LoadWithoutOptional.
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
				// For example, 0x000B is 11, and 11 & 7 = 3, so 8 bytes are skipped.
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
					StreamHelper.Skip(stream, opCollectionCount);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads seqKey and userKey only, in Save's order.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저정보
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
		/// userKey becomes a nested object keyed "userKey", and it is added only if its own
		/// SaveJSON succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue("seqKey", (long)seqKey)); // 시퀀스키
			JsonObjectCollection Json_parent_userKey = new JsonObjectCollection ("userKey");
			if (!userKey.SaveJSON (Json_parent_userKey)) // 유저정보
			{
				return false;
			}
			Json_root.Add (Json_parent_userKey);
			return true;
		}
	}
}
