/*
 * Wraps a single spin answer as a message with binary and JSON forms. Save writes the spin result
 * and then a zero byte counting optional fields. Load reads the spin result, then reads that count
 * and skips each optional field by the width coded in the low three bits of its flag.
 * SaveWithoutOptional and LoadWithoutOptional leave out the count byte and must be used together
 * on the same stream.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_GrandWheelShow : IDarMsg
	{
		public static uint msgid_ = 2196301678;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_GrandWheelShow";
		/// <summary>
		/// The only payload here; unlike the sibling messages there is no free-spin part.
		/// </summary>
		public StartSpin_Ans_GrandWheelShow clSpinResult = new StartSpin_Ans_GrandWheelShow();

		public GameContinueInfo_Noti_GrandWheelShow()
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
		}
		public IDarMsg NewInstance()
		{
			// Returns a default-constructed message without copying this one's state.
			GameContinueInfo_Noti_GrandWheelShow instance = new GameContinueInfo_Noti_GrandWheelShow();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			// Spin result length plus the one optional-count byte from Save.
			nLength++;
			return nLength;
		}
		public bool Save(BinaryWriter stream)
		{
			if(!clSpinResult.Save(stream))
			{
				return false;
			}
			// Zero optional fields follow.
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
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!clSpinResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			// Runs once per announced optional field; each is a ushort flag whose value & 7 picks
			// the payload to skip, for example flag 9 masks to 1, so 2 bytes are skipped.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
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
					// Width code 4 reads an int length and then skips that many bytes.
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
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// A failed SaveJSON yields "{}".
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
			return true;
		}
	}
}
