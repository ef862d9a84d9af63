/*
 * Request carrying only a sequence key and a user key, encoded to binary and JSON. Save writes
 * seqKey, the user key and a zero optional-count byte. Load reads them back, passing the
 * byte-order flag to every nested load, then skips whatever optional entries the count announces.
 * SaveWithoutOptional and LoadWithoutOptional omit the count byte, so they pair only with each
 * other.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class GetLeaderBoardHistoryInfo_Req : IDarMsg
	{
		public GetLeaderBoardHistoryInfo_Req()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		public void Init()
		{
			seqKey = 0;
		}


		/// <summary>
		/// Resets the nested user key as well, which Init does not do.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new GetLeaderBoardHistoryInfo_Req();
		}


		/// <summary>
		/// 4 bytes for seqKey, the user key's own size and the count byte, so a 12-byte key gives
		/// 17.
		/// </summary>
		public int GetLength()
		{
			int _Offset=0;
			_Offset += 4;		// seqKey
			_Offset += userKey.GetLength();		// userKey
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			return true;
		}


		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			// A zero count, which Save always writes, skips the loop entirely.
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				// Size types 0 to 3 mean fixed payloads of 1, 2, 4 and 8 bytes.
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


		/// <summary>
		/// Reads the same fields as Load but expects no count byte after the user key.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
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


		/// <summary>
		/// seqKey is added as a number and the user key as a nested object named userKey; a nested
		/// failure returns false.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			return true;
		}


		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public static uint msgid_ = 931747603;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardHistoryInfo_Req";
	}
}
