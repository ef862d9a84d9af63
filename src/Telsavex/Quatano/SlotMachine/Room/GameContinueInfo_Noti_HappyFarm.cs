/*
 * Groups a spin answer and a free-spin result into one message with binary and JSON serialization.
 * Save writes the two parts in order and ends with a zero optional-field count byte. Load reads
 * the two parts and that count, then steps over each optional field using the payload width coded
 * in its flag. The WithoutOptional methods skip the count byte entirely, so writer and reader must
 * use the same pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_HappyFarm : IDarMsg
	{
		public static uint msgid_ = 862718930;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_HappyFarm";
		/// <summary>
		/// First on the wire, immediately followed by clFreeSpinResult.
		/// </summary>
		public StartSpin_Ans_HappyFarm clSpinResult = new StartSpin_Ans_HappyFarm();
		public FreeSpinResult_Noti_HappyFarm clFreeSpinResult = new FreeSpinResult_Noti_HappyFarm();

		public GameContinueInfo_Noti_HappyFarm()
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
			// Creates a default message; it is not a clone of this one.
			GameContinueInfo_Noti_HappyFarm instance = new GameContinueInfo_Noti_HappyFarm();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// Counts the optional-field count byte appended by Save.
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
			// A zero count, so readers skip no optional fields.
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
		/// Returns false at the first failed read; fields read earlier keep their loaded values.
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
			// Loops once per optional field; each has a ushort flag whose low three bits select
			// how many bytes follow.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
				// For example, flag 0x1B (27) gives 27 & 7 = 3, so an 8-byte payload is skipped.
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
					// Code 4 means variable length: an int prefix gives the byte count to skip.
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
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// Returns "{}" when SaveJSON fails rather than a partial dump.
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
			return true;
		}
	}
}
