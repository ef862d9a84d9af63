/*
 * Leaderboard info request with a sequence key, a user key and two strings, category and type,
 * encoded to binary and JSON. Save and Load move the fields in the order seqKey, userKey,
 * category, type, then one optional-count byte. Load skips any optional entries by size type. The
 * WithoutOptional pair leave the count byte out.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class GetLeaderBoardInfo_Req : IDarMsg
	{
		public GetLeaderBoardInfo_Req()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		/// <summary>
		/// Strings start empty rather than null, so GetLength and SaveJSON can use them on a fresh
		/// instance.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			category = string.Empty;
			type = string.Empty;
		}


		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			category = string.Empty;
			type = string.Empty;
		}


		public IDarMsg NewInstance()
		{
			return new GetLeaderBoardInfo_Req();
		}


		/// <summary>
		/// Each string costs a 4-byte length field plus its encoded size, so with a U-byte user
		/// key, an n-byte category and an m-byte type the total is 13 + U + n + m.
		/// </summary>
		public int GetLength()
		{
			int _Offset=0;
			_Offset += 4;		// seqKey
			_Offset += userKey.GetLength();		// userKey
			_Offset += 4;		// category(length)
			// Counts bytes with defaultEncoder_, not characters, so multi-byte text adds more than
			// its character count.
			_Offset += StreamHelper.defaultEncoder_.GetByteCount(category);		// category
			_Offset += 4;		// type(length)
			_Offset += StreamHelper.defaultEncoder_.GetByteCount(type);		// type
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			// category comes before type; swapping these writes would make Load assign each string
			// to the other field.
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, type);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, type);
			return true;
		}


		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out category, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			// Read after both strings; a zero count leaves the reader at the end of the message.
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				// Low three bits: 0 to 3 select 1, 2, 4 or 8 skipped bytes, and 4 selects a
				// length-prefixed block.
				ushort sizeType = (ushort)(optionalIdInfo & 0x0007); // take low 3bits:size type
				if (sizeType == 0x0000)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 0x0001)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 0x0002)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 0x0003)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 0x0004)
				{
					int optionDataLength = 0;
					if (!StreamHelper.Load(stream, out optionDataLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, optionDataLength);
				}
			}
			return true;
		}


		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out category, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
			return true;
		}


		public override String ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(root))
			{
				return "{}";
			}
			else
			{
				return root.ToString();
			}
		}


		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			// Strings are added as JSON string values under their field names, after the nested
			// userKey object.
			Json_root.Add(new System.Net.Json.JsonStringValue("category", category));
			Json_root.Add(new System.Net.Json.JsonStringValue("type", type));
			return true;
		}


		public uint seqKey;
		public string category;
		public string type;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public static uint msgid_ = 2222093959;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardInfo_Req";
	}
}
