/*
 * Carries a spin answer together with a free-spin result as one message with binary and JSON
 * forms. Save emits the spin result, then the free-spin result, then a zero byte that counts
 * optional fields. Load consumes the same sequence and then skips each optional field by the size
 * coded in its flag. SaveWithoutOptional and LoadWithoutOptional omit that count byte and must be
 * used as a pair, because Load would otherwise take the next byte of the stream as the count.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_GoldenMedal : IDarMsg
	{
		public static uint msgid_ = 2066953116;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_GoldenMedal";
		/// <summary>
		/// Serialized before clFreeSpinResult, back to back, so both sides depend on this order.
		/// </summary>
		public StartSpin_Ans_GoldenMedal clSpinResult = new StartSpin_Ans_GoldenMedal();
		public FreeSpinResult_Noti_GoldenMedal clFreeSpinResult = new FreeSpinResult_Noti_GoldenMedal();

		public GameContinueInfo_Noti_GoldenMedal()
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
			// Builds a fresh default message and does not copy the fields of this one.
			GameContinueInfo_Noti_GoldenMedal instance = new GameContinueInfo_Noti_GoldenMedal();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// Counts the trailing optional-count byte; the total fits Save but not
			// SaveWithoutOptional.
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
			// Writing zero here means the message never carries optional fields of its own.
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
			// The loop runs once for each optional field announced by the count byte, up to 255
			// fields. The flag's low three bits pick the payload width: 0 is 1 byte, 1 is 2, 2 is
			// 4, 3 is 8.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
				// Only bits 0 to 2 select the width; for example, flag 0x0B masks to 3, so 8 bytes
				// are skipped.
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
					// Width code 4 carries its own length: an int is read, then that many bytes
					// are passed over.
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
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// If the spin result fails, nothing has been added to the root yet; if the free-spin
			// result fails, the root already holds clSpinResult.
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
