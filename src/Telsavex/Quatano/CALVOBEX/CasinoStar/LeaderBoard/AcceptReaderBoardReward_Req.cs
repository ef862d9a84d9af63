/*
 * Request message carrying a sequence key, a user key and an integer reward value, with binary and
 * JSON encoding. Fields go to the stream in the order seqKey, userKey, rewardInfo. Save then
 * appends a zero optional count, which Load reads and uses to skip any optional entries a sender
 * added. The WithoutOptional methods drop that count byte entirely, so writer and reader must use
 * the same form or every later field is misread.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class AcceptReaderBoardReward_Req : IDarMsg
	{
		public AcceptReaderBoardReward_Req()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		public void Init()
		{
			seqKey = 0;
			rewardInfo = 0;
		}


		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			rewardInfo = 0;
		}


		public IDarMsg NewInstance()
		{
			return new AcceptReaderBoardReward_Req();
		}


		/// <summary>
		/// For a user key of U bytes the total is 4 + U + 4 + 1, the last byte being the optional
		/// count.
		/// </summary>
		public int GetLength()
		{
			int _Offset=0;
			_Offset += 4;		// seqKey
			_Offset += userKey.GetLength();		// userKey
			_Offset += 4;		// rewardInfo
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// If the nested save fails, this returns false after seqKey has already been written,
			// leaving a partial message in the stream.
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, rewardInfo);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, rewardInfo);
			return true;
		}


		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out rewardInfo, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			// Each optional entry starts with a 16-bit id whose low three bits give its payload
			// size; the payload is skipped, not stored.
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				// Example: id 0x0012 has low bits 2, so 4 bytes are skipped.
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
					// Size type 4 means a 4-byte length prefix followed by that many bytes; values
					// 5 to 7 match no branch and skip nothing after the id.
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
			if(!StreamHelper.Load(stream, out rewardInfo, bRequareByteOrder)) return false;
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
		/// If userKey fails, seqKey is already in Json_root; ToString then discards the root and
		/// returns {}.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			Json_root.Add(new System.Net.Json.JsonNumericValue("rewardInfo", rewardInfo));
			return true;
		}


		public uint seqKey;
		public int rewardInfo;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public static uint msgid_ = 2128936269;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::AcceptReaderBoardReward_Req";
	}
}
