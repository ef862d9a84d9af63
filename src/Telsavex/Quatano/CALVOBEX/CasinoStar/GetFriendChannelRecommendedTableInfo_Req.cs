/*
 * Holds a request with a sequence key, a user key, a game id string, two int codes and a list of
 * target user keys, and moves it between objects, a binary stream and JSON. Save and Load handle
 * the six fields in a single fixed order. Save adds a zero count byte, and Load reads that count
 * to skip any tagged extra entries. SaveWithoutOptional and LoadWithoutOptional use the same order
 * without the count byte. GetLength predicts the Save size, including the encoded byte count of
 * gameId, and ToString prints the SaveJSON result or the empty object on failure.
 */
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetFriendChannelRecommendedTableInfo_Req : IDarMsg
	{
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string gameId;
		public int recommendChannelCode;
		public int recommandType;
		/// <summary>
		/// Built with the object like userKey; only Clear empties it, and Init does not.
		/// </summary>
		public UserKeyList targetUserKeyList = new UserKeyList();

		public static uint msgid_ = 1214936043u;

		public static string msgname_ = "CALVOBEX::CasinoStar::GetFriendChannelRecommendedTableInfo_Req";

		public GetFriendChannelRecommendedTableInfo_Req()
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
			// gameId starts empty rather than null, so GetLength can count its bytes and Save and
			// SaveJSON have a value to write.
			gameId = string.Empty;
			recommendChannelCode = 0;
			recommandType = 0;
		}

		public void Clear()
		{
			seqKey = 0u;
			userKey.Clear();
			gameId = string.Empty;
			recommendChannelCode = 0;
			recommandType = 0;
			targetUserKeyList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetFriendChannelRecommendedTableInfo_Req();
		}

		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += userKey.GetLength();
			num += 4;
			// The string costs 4 bytes plus its encoded size under StreamHelper.defaultEncoder_;
			// if that encoder gives 5 bytes for gameId, the field counts 9.
			num += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			num += 4;
			num += 4;
			num += targetUserKeyList.GetLength();
			// The sum follows Save order: seqKey, userKey, gameId, the two codes,
			// targetUserKeyList, then 1 for the count byte.
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, recommendChannelCode);
			StreamHelper.Save(stream, recommandType);
			if (!targetUserKeyList.Save(stream))
			{
				return false;
			}
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, recommendChannelCode);
			StreamHelper.Save(stream, recommandType);
			if (!targetUserKeyList.Save(stream))
			{
				return false;
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// Each read starts where the previous one ended, so userKey must consume exactly what
			// its Save wrote before gameId can be read.
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out recommandType, bRequareByteOrder))
			{
				return false;
			}
			if (!targetUserKeyList.Load(stream, bRequareByteOrder))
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
				// Tag low bits 0 to 3 skip 1, 2, 4 or 8 bytes. Tag 4 reads an int length first, so
				// an entry tagged 4 with length 12 consumes its tag, the length and then 12 bytes.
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

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out recommandType, bRequareByteOrder))
			{
				return false;
			}
			if (!targetUserKeyList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			if (!SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// gameId is written as a JSON string and the two codes as numbers, between the nested
			// userKey and targetUserKeyList objects.
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("recommendChannelCode", recommendChannelCode));
			Json_root.Add(new JsonNumericValue("recommandType", recommandType));
			JsonObjectCollection jsonObjectCollection2 = new JsonObjectCollection("targetUserKeyList");
			if (!targetUserKeyList.SaveJSON(jsonObjectCollection2))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection2);
			return true;
		}
	}
}
