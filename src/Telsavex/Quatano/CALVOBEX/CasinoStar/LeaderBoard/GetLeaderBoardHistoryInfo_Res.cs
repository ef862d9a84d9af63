/*
 * Response to the history request, carrying seqKey, an unsigned errorcode, the user key and a
 * HistoryInfo payload, with binary and JSON encoding. The binary order is seqKey, errorcode,
 * userKey, historyInfo, then, in the Save/Load form, a single optional-count byte. Load accepts
 * optional entries from a sender by skipping each one according to the size type in its id, while
 * LoadWithoutOptional stops right after historyInfo. ToString and SaveJSON nest userKey and
 * historyInfo as named JSON objects.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class GetLeaderBoardHistoryInfo_Res : IDarMsg
	{
		public GetLeaderBoardHistoryInfo_Res()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		/// <summary>
		/// Leaves userKey and historyInfo untouched; only Clear empties the two nested objects.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}


		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			historyInfo.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new GetLeaderBoardHistoryInfo_Res();
		}


		/// <summary>
		/// The total is 9 + U + H for a user key of U bytes and a history of H bytes; for 16 and 40
		/// that is 65.
		/// </summary>
		public int GetLength()
		{
			int _Offset=0;
			_Offset += 4;		// seqKey
			_Offset += 4;		// errorcode
			_Offset += userKey.GetLength();		// userKey
			_Offset += historyInfo.GetLength();		// historyInfo
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			// historyInfo must follow userKey, since Load reads them in this order.
			if (!historyInfo.Save(stream)) { return false; }
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			if (!historyInfo.Save(stream)) { return false; }
			return true;
		}


		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			// Any nested load failure stops the read, and earlier fields keep the values already
			// loaded.
			if (!historyInfo.Load(stream, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				// For id 0x000C the low bits are 4, so a length prefix is read next.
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
					// Skips exactly the announced length, leaving the reader at the next optional
					// id or at the end of the message.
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
			if (!historyInfo.Load(stream, bRequareByteOrder)) { return false; }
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (long)errorcode));
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			// Built like the user key object; if historyInfo's JSON fails, the root already holds
			// seqKey, errorcode and userKey, and ToString returns {} instead.
			System.Net.Json.JsonObjectCollection Json_historyInfo = new System.Net.Json.JsonObjectCollection("historyInfo");
			if(!historyInfo.SaveJSON(Json_historyInfo)) { return false; }
			Json_root.Add(Json_historyInfo);
			return true;
		}


		public uint seqKey;
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public HistoryInfo historyInfo = new HistoryInfo();

		public static uint msgid_ = 2087115925;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardHistoryInfo_Res";
	}
}
