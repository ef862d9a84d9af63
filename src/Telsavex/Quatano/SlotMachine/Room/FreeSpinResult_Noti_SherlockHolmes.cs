/*
 * Packs a result code, a player id and a list of StartSpin_Ans_SherlockHolmes entries for a binary
 * stream or JSON. The stream order is eResult, strPlayerId, list count, entries, and for Save and
 * Load a final optional-field count byte. GetLength measures exactly what Save writes.
 */
using System.Net.Json;
using System.IO;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class FreeSpinResult_Noti_SherlockHolmes : IDarMsg
	{
		/// <summary>
		/// Static, so GetMessageId gives the same id from any instance.
		/// </summary>
		public static uint msgid_ = (uint)0xF3B05919;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_SherlockHolmes";
		
		public int eResult;
		public string strPlayerId;
		
		// Struct : StartSpin_Ans_SherlockHolmes
		public List<StartSpin_Ans_SherlockHolmes> lstResult = new List<StartSpin_Ans_SherlockHolmes>();
		
		public FreeSpinResult_Noti_SherlockHolmes()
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
		/// Touches only eResult and strPlayerId, whereas Clear also empties lstResult, which Load
		/// otherwise appends to.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
		}
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_SherlockHolmes();
		}
		/// <summary>
		/// Counts 4 for eResult, 4 plus strPlayerId's encoded bytes, 4 for the count, each entry's
		/// length, and 1 for the trailing byte. A 10-byte id and one 20-byte entry give
		/// 4+4+10+4+20+1 = 43.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length += 4;
			for (int i = 0; i < lstResult.Count; i++)
			{
				length += lstResult[i].GetLength();
			}
			length += 1;
			return length;
		}
		
		/// <summary>
		/// Abandons at the first entry Save that fails, leaving a partial message in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			int lstResultCnt = lstResult.Count;
			StreamHelper.Save(stream, lstResultCnt);
			for (int i = 0; i < lstResultCnt; i ++)
			{
				if (!lstResult[i].Save(stream)) return false;
			}
			// Written as zero so a reader using Load finds the byte it expects after the list.
			byte optionalFieldCount = 0;
			
			StreamHelper.Save(stream, optionalFieldCount);
			return true;
		}
		/// <summary>
		/// Without the count byte, only LoadWithoutOptional reads this back correctly.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			int lstResultCnt = lstResult.Count;
			StreamHelper.Save(stream, lstResultCnt);
			for (int i = 0; i < lstResultCnt; i ++)
			{
				if (!lstResult[i].Save(stream)) return false;
			}
			return true;
		}
		/// <summary>
		/// New entries are appended in stream order. The bRequareByteOrder flag is passed to every
		/// read, including each entry's Load.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			int _lstResultCnt = 0;
			if (!StreamHelper.Load(stream, out _lstResultCnt, bRequareByteOrder)) return false;
			for (int _lstResultIdx = 0; _lstResultIdx < _lstResultCnt; ++_lstResultIdx)
			{
				StartSpin_Ans_SherlockHolmes vlstResult = new StartSpin_Ans_SherlockHolmes();
				if (!vlstResult.Load(stream, bRequareByteOrder)) return false;
				lstResult.Add(vlstResult);
			}
			
			byte receivedOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out receivedOptionalFieldCount, bRequareByteOrder)) return false;
			// Any optional fields from the sender are skipped, not stored.
			for (uint optionalFieldIndex = 0; optionalFieldIndex < receivedOptionalFieldCount; ++optionalFieldIndex)
			{
				ushort fieldType = 0;
				if (!StreamHelper.Load(stream, out fieldType, bRequareByteOrder)) return false;
				// The size class is the tag's low three bits. For 0x000A, 0x0A & 7 = 2 skips 4
				// bytes; class 4 uses an int length prefix, and 5 to 7 skip nothing.
				ushort type = (ushort)(fieldType & 0x0007);
				if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == 4)
				{
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, length);
				}
			}	
			return true;
		}
		/// <summary>
		/// Ends after the list without consuming any count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			int _lstResultCnt = 0;
			if (!StreamHelper.Load(stream, out _lstResultCnt, bRequareByteOrder)) return false;
			for (int _lstResultIdx = 0; _lstResultIdx < _lstResultCnt; ++_lstResultIdx)
			{
				StartSpin_Ans_SherlockHolmes vlstResult = new StartSpin_Ans_SherlockHolmes();
				if (!vlstResult.Load(stream, bRequareByteOrder)) return false;
				lstResult.Add(vlstResult);
			}
			
			return true;
		}
			
		/// <summary>
		/// Any entry failure yields "{}" rather than a half-built object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}
		
		/// <summary>
		/// Builds a lstResult array from each entry's SaveJSON. It returns false at the first
		/// failure, after the scalars are already added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			{
				JsonArrayCollection lstResultArr = new JsonArrayCollection("lstResult");
				for (int vlstResultIdx = 0; vlstResultIdx < lstResult.Count; ++vlstResultIdx)
				{
					JsonObjectCollection vlstResult = new JsonObjectCollection();
					if (!lstResult[vlstResultIdx].SaveJSON(vlstResult)) return false;
					lstResultArr.Add(vlstResult);
				}
				Json_root.Add(lstResultArr);
			}
			
			return true;
		}
		
	}
}
