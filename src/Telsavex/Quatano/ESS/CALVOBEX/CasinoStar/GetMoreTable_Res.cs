/*
 * Serializes a message of a sequence key, an error code, a nested user key and a nested result
 * object, in that order, to and from a binary stream and into JSON. Save adds a trailing count
 * byte of zero, and Load reads that byte and skips any extra entries it announces. The
 * WithoutOptional methods drop the byte, so data written by one pair must be read by the same
 * pair. ToString goes through SaveJSON and falls back to "{}" on failure.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetMoreTable_Res : IDarMsg
	{
		public uint seqKey; // 시퀀스키
		public uint errorCode; // 에러코드
		public UserKey userKey = new UserKey(); // 유저키
		public GetMoreTableResult result = new GetMoreTableResult(); // 테이블 리스트 검색 결과
		public static uint msgid_ = 4111584165;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetMoreTable_Res";
		public GetMoreTable_Res()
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
		/// The constructor runs this, and it resets only the two uints; userKey and result are
		/// reset by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetMoreTable_Res();
		}
		/// <summary>
		/// If userKey measured 8 bytes and result 20, the total would be 4 + 4 + 8 + 20 + 1 = 37.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += result.GetLength();
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			StreamHelper.Save(stream, errorCode); // 에러코드
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			// result is written after userKey, and a failure in either stops Save before the count
			// byte.
			if (!result.Save(stream)) // 테이블 리스트 검색 결과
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
			StreamHelper.Save(stream, errorCode); // 에러코드
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			if (!result.Save(stream)) // 테이블 리스트 검색 결과
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns false at the first failed read; seqKey, errorCode and any nested object loaded
		/// before that point keep the new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder)) // 테이블 리스트 검색 결과
			{
				return false;
			}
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
				// With operatorField 0x0004, mask is 4, so an int length follows, and that many
				// bytes are skipped.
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
		/// Stops after result with no count byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder)) // 테이블 리스트 검색 결과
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
		/// If userKey or result fails, false is returned and the caller's collection keeps the
		/// entries already added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue("seqKey", (long)seqKey)); // 시퀀스키
			Json_root.Add (new JsonNumericValue("errorCode", (long)errorCode)); // 에러코드
			JsonObjectCollection Json_parent_userKey = new JsonObjectCollection ("userKey");
			if (!userKey.SaveJSON (Json_parent_userKey)) // 유저키
			{
				return false;
			}
			Json_root.Add (Json_parent_userKey);
			JsonObjectCollection Json_parent_result = new JsonObjectCollection ("result");
			if (!result.SaveJSON (Json_parent_result)) // 테이블 리스트 검색 결과
			{
				return false;
			}
			Json_root.Add (Json_parent_result);
			return true;
		}
	}
}
