/*
 * Bundles a spin answer, a free-spin result, and two int progress counters into one message with
 * binary and JSON forms. Save writes the spin result, the free-spin result,
 * nCompletedFreeSpinCount, nCompletedBonusGameStage, and finally a zero optional-field count byte.
 * Load reads them in that order, then skips any optional fields the count announces by the width
 * coded in each flag. The WithoutOptional pair omits the count byte, so a stream must be read with
 * the pair that wrote it. Init and Clear both zero the counters, and Clear also resets the two
 * nested results.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_HelloCats : IDarMsg
	{
		public static uint msgid_ = 1866626185;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_HelloCats";
		public StartSpin_Ans_HelloCats clSpinResult = new StartSpin_Ans_HelloCats();
		public FreeSpinResult_Noti_HelloCats clFreeSpinResult = new FreeSpinResult_Noti_HelloCats();
		/// <summary>
		/// Placed on the wire after both nested results and before nCompletedBonusGameStage;
		/// GetLength counts it as 4 bytes.
		/// </summary>
		public int nCompletedFreeSpinCount;
		/// <summary>
		/// Written and read right after nCompletedFreeSpinCount, so swapping the two statements in
		/// Save or Load would exchange their values.
		/// </summary>
		public int nCompletedBonusGameStage;

		public GameContinueInfo_Noti_HelloCats()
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
		/// Called from the constructor, so a new message starts with both counters at zero.
		/// </summary>
		public void Init()
		{
			nCompletedFreeSpinCount = 0;
			nCompletedBonusGameStage = 0;
		}
		/// <summary>
		/// Resets the nested results as well as the counters, unlike Init, which only zeroes the
		/// counters.
		/// </summary>
		public void Clear()
		{
			clSpinResult.Clear();
			clFreeSpinResult.Clear();
			nCompletedFreeSpinCount = 0;
			nCompletedBonusGameStage = 0;
		}
		public IDarMsg NewInstance()
		{
			// Returns a default message with zero counters; the current values are not copied.
			GameContinueInfo_Noti_HelloCats instance = new GameContinueInfo_Noti_HelloCats();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// 4 bytes for each of the two int counters.
			nLength += 4;
			nLength += 4;
			// Plus one byte for the optional count; for example, nested lengths of 20 and 30 give
			// 20 + 30 + 4 + 4 + 1 = 59.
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
			// The counters follow the nested results in the exact order Load reads them.
			StreamHelper.Save(stream, nCompletedFreeSpinCount);
			StreamHelper.Save(stream, nCompletedBonusGameStage);
			// A count of zero, since no optional fields are written.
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
			StreamHelper.Save(stream, nCompletedFreeSpinCount);
			StreamHelper.Save(stream, nCompletedBonusGameStage);
			return true;
		}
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
			// The counters are read into the fields through out parameters, so a failure here
			// still leaves both nested results already loaded.
			if(!StreamHelper.Load(stream, out nCompletedFreeSpinCount, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nCompletedBonusGameStage, bRequareByteOrder))
			{
				return false;
			}
			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			// Each optional field is a ushort flag and a payload; flag & 7 picks 1, 2, 4 or 8
			// bytes, or, for code 4, an int length prefix.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
				// For example, flag 0x14 (20) gives 20 & 7 = 4, taking the length-prefixed branch.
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
			// Same counter order as SaveWithoutOptional, with no trailing count byte expected.
			if(!StreamHelper.Load(stream, out nCompletedFreeSpinCount, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nCompletedBonusGameStage, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// If a nested SaveJSON fails, "{}" is returned.
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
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
			// The counters are added after the nested objects as plain numeric values.
			Json_root.Add(new JsonNumericValue("nCompletedFreeSpinCount", nCompletedFreeSpinCount));
			Json_root.Add(new JsonNumericValue("nCompletedBonusGameStage", nCompletedBonusGameStage));
			return true;
		}
	}
}
