/*
 * Packs a spin answer and a free-spin result into one message that serializes to a binary stream
 * and to JSON. The binary layout is the spin result, then the free-spin result, then a zero byte
 * counting optional fields. Load consumes the parts in the same order and then skips any optional
 * fields the count announces. The WithoutOptional methods omit that final byte, so a stream
 * written by one pair cannot be read by the other.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_GrandWildShow : IDarMsg
	{
		public static uint msgid_ = 1381032395;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_GrandWildShow";
		/// <summary>
		/// Written and read ahead of clFreeSpinResult, with nothing between them.
		/// </summary>
		public StartSpin_Ans_GrandWildShow clSpinResult = new StartSpin_Ans_GrandWildShow();
		public FreeSpinResult_Noti_GrandWildShow clFreeSpinResult = new FreeSpinResult_Noti_GrandWildShow();

		public GameContinueInfo_Noti_GrandWildShow()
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
			// A fresh default message; field values of this instance are not carried over.
			GameContinueInfo_Noti_GrandWildShow instance = new GameContinueInfo_Noti_GrandWildShow();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// The one extra byte is the optional-field count that Save writes last.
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
			// This message never writes optional fields, so their count is zero.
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
		/// Fails fast: the first part that cannot be read ends the call with false, and parts read
		/// before it stay changed.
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
			// Each optional field begins with a ushort flag, and flag & 7 sets how much to skip: 0
			// is a byte, 1 is 2 bytes, 2 is 4, 3 is 8, 4 is an int length followed by that many
			// bytes.
			for(uint _=0; _<nOptionalFieldCount ; _++)
			{
				ushort nOptionalFlag = 0;
				if (!StreamHelper.Load(stream, out nOptionalFlag, bRequareByteOrder))
				{
					return false;
				}
				// For example, flag 0x12 is 18, and 18 & 7 = 2, so 4 bytes are skipped.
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
					// Advances past the variable-length payload whose size was just read.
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
			// Falls back to an empty JSON object when SaveJSON fails.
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
			// If this part fails, the root already holds clSpinResult, so callers other than
			// ToString may see a partial object.
			if(!clFreeSpinResult.SaveJSON(Json_clFreeSpinResult))
			{
				return false;
			}
			Json_root.Add(Json_clFreeSpinResult);
			return true;
		}
	}
}
