/*
 * Holds a request carrying a sequence key and a user key, with binary and JSON forms. Save writes
 * seqKey, then userKey, then a zero count byte. Load reads the same sequence and skips the tagged
 * extra entries the count announces, so its reads must follow Save's writes one for one.
 * SaveWithoutOptional and LoadWithoutOptional form a matched pair with no count byte, and
 * GetLength measures the Save output.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetFanPageLikeInfo_Req : IDarMsg
	{
		public uint seqKey;
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();

		public static uint msgid_ = 319809294u;

		public static string msgname_ = "CALVOBEX::CasinoStar::GetFanPageLikeInfo_Req";

		public GetFanPageLikeInfo_Req()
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
			seqKey = 0u;
		}

		/// <summary>
		/// Unlike Init, also empties userKey, so a reused instance carries nothing over.
		/// </summary>
		public void Clear()
		{
			seqKey = 0u;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetFanPageLikeInfo_Req();
		}

		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += userKey.GetLength();
			return num + 1;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			// A zero count tells Load there are no tagged entries after the fields.
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// bRequareByteOrder is passed unchanged to every primitive and nested load.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte value = 0;
			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
			{
				return false;
			}
			uint num = value;
			for (uint num2 = 0u; num2 < num; num2++)
			{
				ushort num3 = 0;
				if (!StreamHelper.Load(stream, out num3, bRequareByteOrder))
				{
					return false;
				}
				// Masking with 7 keeps the tag's low three bits: 0 to 3 mean fixed payloads of 1,
				// 2, 4 and 8 bytes, and 4 means an int length followed by that many bytes.
				ushort num4 = (ushort)(num3 & 7);
				switch (num4)
				{
				case 0:
					StreamHelper.Skip(stream, 1);
					break;
				case 1:
					StreamHelper.Skip(stream, 2);
					break;
				case 2:
					StreamHelper.Skip(stream, 4);
					break;
				case 3:
					StreamHelper.Skip(stream, 8);
					break;
				case 4:
				{
					int value2 = 0;
					if (!StreamHelper.Load(stream, out value2, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, value2);
					break;
				}
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection jsonObjectCollection = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		/// <summary>
		/// Writes seqKey as a number and userKey as a nested object named userKey. If the nested
		/// write fails, it returns false after seqKey is already added.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			System.Net.Json.JsonObjectCollection jsonObjectCollection = new System.Net.Json.JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}
	}
}
