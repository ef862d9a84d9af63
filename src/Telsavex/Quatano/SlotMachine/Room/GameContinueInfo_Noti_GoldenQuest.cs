/*
 * Combines one spin answer and one free-spin result into a single message that can be written to a
 * binary stream, read back, and dumped as JSON. Both parts are written and read in a fixed order.
 * Save adds a one-byte optional-field count of zero after them, and Load reads that count and
 * skips whatever optional fields it announces. The WithoutOptional variants drop that count byte,
 * so the save and load calls used on a stream must match.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_GoldenQuest : IDarMsg
	{
		public static uint msgid_ = 1710120167;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_GoldenQuest";
		/// <summary>
		/// Comes first on the wire, directly followed by clFreeSpinResult.
		/// </summary>
		public StartSpin_Ans_GoldenQuest clSpinResult = new StartSpin_Ans_GoldenQuest();
		public FreeSpinResult_Noti_GoldenQuest clFreeSpinResult = new FreeSpinResult_Noti_GoldenQuest();

		public GameContinueInfo_Noti_GoldenQuest()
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
		}
		public void Clear()
		{
			clSpinResult.Clear();
			clFreeSpinResult.Clear();
		}
		public IDarMsg NewInstance()
		{
			// A new default message, not a copy of the current field values.
			GameContinueInfo_Noti_GoldenQuest instance = new GameContinueInfo_Noti_GoldenQuest();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// The added byte is the optional-field count written by Save.
			nLength++;
			return nLength;
		}
		public bool Save(BinaryWriter stream)
		{
			if(!clSpinResult.Save(stream))
			{
				return false;
			}
			if(!clFreeSpinResult.Save(stream))
			{
				return false;
			}
			// No optional fields are ever written, so the count is always zero.
			byte nOptionalFlag = 0;
			StreamHelper.Save(stream, nOptionalFlag);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!clSpinResult.Save(stream))
			{
				return false;
			}
			if(!clFreeSpinResult.Save(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Stops with false at the first failed read, leaving earlier parts already overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!clFreeSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			// Per optional field, a ushort flag is read and its low three bits give how many
			// payload bytes follow: 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 8, and 4 means an int
			// length comes first.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
				// For example, flag 0x0C masks to 4, so the variable-length branch is taken.
				ushort nEnumOptionalFlag = (ushort)(nOptionalFlag & 7);
				if (nEnumOptionalFlag == 0)
				{
					StreamHelper.Skip(stream, sizeof(System.Byte));
				}
				else if (nEnumOptionalFlag == 1)
				{
					StreamHelper.Skip(stream, sizeof(System.Int16));
				}
				else if (nEnumOptionalFlag == 2)
				{
					StreamHelper.Skip(stream, sizeof(System.Int32));
				}
				else if (nEnumOptionalFlag == 3)
				{
					StreamHelper.Skip(stream, sizeof(System.Int64));
				}
				else if (nEnumOptionalFlag == 4)
				{
					int nOptionalFieldLength = 0;
					if (!StreamHelper.Load(stream, out nOptionalFieldLength, bRequareByteOrder))
					{
						return false;
					}
					// Skips exactly the byte count read just before, so a field of length 6
					// advances the stream by 6 after the 4-byte prefix.
					StreamHelper.Skip(stream, nOptionalFieldLength);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!clFreeSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// On failure, a bare "{}" is returned in place of a partial JSON object.
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Each part is written under its own named sub-object so the two parts stay apart in
			// the JSON.
			JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
			if(!clSpinResult.SaveJSON(Json_clSpinResult))
			{
				return false;
			}
			Json_root.Add(Json_clSpinResult);
			JsonObjectCollection Json_clFreeSpinResult = new JsonObjectCollection("clFreeSpinResult");
			if(!clFreeSpinResult.SaveJSON(Json_clFreeSpinResult))
			{
				return false;
			}
			Json_root.Add(Json_clFreeSpinResult);
			return true;
		}
	}
}
