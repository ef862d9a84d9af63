/*
 * Bundles a spin answer and a free-spin result into one message that writes itself to a binary
 * stream, reads itself back, and renders itself as JSON. Save writes the spin result, then the
 * free-spin result, then a one-byte optional-field count of zero. Load reads the two parts in the
 * same order, then reads that count and skips over any optional fields the sender appended. The
 * WithoutOptional pair leaves out that trailing byte, so a stream must be read with the method
 * that matches how it was written.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GameContinueInfo_Noti_GoldenBell : IDarMsg
	{
		public static uint msgid_ = 3732122898;
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_GoldenBell";
		/// <summary>
		/// Its bytes come first and are followed directly by clFreeSpinResult with no separator, so
		/// the writer and the reader must keep this order.
		/// </summary>
		public StartSpin_Ans_GoldenBell clSpinResult = new StartSpin_Ans_GoldenBell();
		public FreeSpinResult_Noti_GoldenBell clFreeSpinResult = new FreeSpinResult_Noti_GoldenBell();

		public GameContinueInfo_Noti_GoldenBell()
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
			GameContinueInfo_Noti_GoldenBell instance = new GameContinueInfo_Noti_GoldenBell();
			return instance;
		}
		public int GetLength()
		{
			int nLength = 0;
			nLength += clSpinResult.GetLength();
			nLength += clFreeSpinResult.GetLength();
			// One extra byte for the optional-field count that Save appends; SaveWithoutOptional
			// writes one byte fewer than this total.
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
			// A count of zero, so a reader using Load reads this byte and runs its skip loop no
			// times.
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
		/// Returns false at the first part that fails, and parts loaded before that point keep
		/// their new values.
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
			// Each optional field is a ushort flag followed by a payload, and the low three bits
			// of the flag give the payload size so the field can be skipped without knowing it.
			// For example, flag 10 gives 10 & 7 = 2, so 4 bytes are skipped.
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
					// Case 4 is variable length: an int length prefix is read first, then that
					// many bytes are skipped.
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
			// If SaveJSON fails, the partly filled root is dropped and an empty JSON object is
			// returned.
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
