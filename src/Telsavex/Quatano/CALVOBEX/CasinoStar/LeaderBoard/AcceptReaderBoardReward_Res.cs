/*
 * Response to the reward request. It echoes seqKey, userKey and rewardInfo, and adds an unsigned
 * errorcode after seqKey. The binary layout is seqKey, errorcode, userKey, rewardInfo, followed,
 * in the Save/Load form only, by a trailing optional-count byte. Load walks any optional entries
 * by size type and discards them. ToString renders through SaveJSON and falls back to an empty
 * object if the nested key cannot be written.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class AcceptReaderBoardReward_Res : IDarMsg
	{
		public AcceptReaderBoardReward_Res()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		/// <summary>
		/// Zeroes the three scalars and leaves userKey as it is; Clear also resets userKey.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			rewardInfo = 0;
		}


		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			rewardInfo = 0;
		}


		public IDarMsg NewInstance()
		{
			return new AcceptReaderBoardReward_Res();
		}


		/// <summary>
		/// Counts the Save form as 4 + 4 + U + 4 + 1, so a 16-byte user key gives 29 bytes.
		/// </summary>
		public int GetLength()
		{
			int _Offset=0;
			_Offset += 4;		// seqKey
			_Offset += 4;		// errorcode
			_Offset += userKey.GetLength();		// userKey
			_Offset += 4;		// rewardInfo
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, rewardInfo);
			// Always zero, because this class has no optional fields to write.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, rewardInfo);
			return true;
		}


		/// <summary>
		/// Fields must be read in exactly Save's order; on any failure the method returns false,
		/// with the fields read so far already overwritten.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out rewardInfo, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				// Only the low three bits matter here; the upper bits of the id are ignored, since
				// the entry is skipped rather than identified.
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
					// Variable-size entry: a 4-byte length is read with the same byte-order flag,
					// then that many bytes are skipped.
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
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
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


		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			// errorcode is widened to long so that its full unsigned range stays positive in JSON.
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)errorcode));
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			Json_root.Add(new System.Net.Json.JsonNumericValue("rewardInfo", rewardInfo));
			return true;
		}


		public uint seqKey;
		public uint errorcode;
		public int rewardInfo;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public static uint msgid_ = 10288437;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::AcceptReaderBoardReward_Res";
	}
}
