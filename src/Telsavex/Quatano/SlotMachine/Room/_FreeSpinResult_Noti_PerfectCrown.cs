using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.SlotMachine.Room
{
	/// The result of each free spin a user plays, built as _FreeSpinResult_Noti_SummerVacation is.
	public class _FreeSpinResult_Noti_PerfectCrown : IDarMsg
	{
		// ID(index): no id for this message is in the sources; this one is the CRC-32 of msgname_.
		public static uint		msgid_ = 1239670288;
		public static string	msgname_ = "SlotMachine::Room::_FreeSpinResult_Noti_PerfectCrown";
		/// <summary>
		/// The field initializer creates the list. Init leaves it unchanged, and Clear is what
		/// empties it.
		/// </summary>
		public List<StartSpin_Ans_PerfectCrown> lstResult = new List<StartSpin_Ans_PerfectCrown>();

		public _FreeSpinResult_Noti_PerfectCrown()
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
		/// This does nothing. The list keeps its items; Clear is the way to empty it.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			lstResult.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new _FreeSpinResult_Noti_PerfectCrown();
		}

		/// <summary>
		/// This is a 4-byte count, each item's GetLength, and 1 trailing optional-field count byte.
		/// An empty list gives 5. Four items of 10 bytes each give 4+40+1 = 45.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			// lstResult
			nLength += 4;
			for (int nIndex = 0; nIndex < lstResult.Count; nIndex++)
			{
				nLength += lstResult[nIndex].GetLength();
			}
			// REALEND
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// lstResult
			nCount = lstResult.Count;
			StreamHelper.Save(stream, nCount);
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				// The first failing item ends the save with false, and its earlier items are
				// already in the stream.
				if (lstResult[nIndex].Save(stream) == false)
					return false;
			}
			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			// Zero means no optional fields are written after the list.
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		/// <summary>
		/// Each item still goes through its full Save. Only this message's trailing count byte is
		/// left out.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// lstResult
			nCount = lstResult.Count;
			StreamHelper.Save(stream, nCount);
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				if (lstResult[nIndex].Save(stream) == false)
					return false;
			}

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstResult
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			// A count of zero or less means no items are read.
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				StartSpin_Ans_PerfectCrown clItem = new StartSpin_Ans_PerfectCrown();
				if (clItem.Load(stream, bRequareByteOrder) == false)
					return false;
				// Items are appended, so call Clear before loading into a reused instance.
				lstResult.Add(clItem);
			}
			//-------------------------------------------------------------
			// REALEND

			// 옵셔널 영역 읽기.
			byte bOptBit = 0;
			if (StreamHelper.Load(stream, out bOptBit, bRequareByteOrder) == false)
				return false;

			// No optional field is known here: each one is skipped by the size in the low 3 bits of its tag.
			for (uint thisBit = 0; thisBit < bOptBit; thisBit++)
			{
				UInt16 wOpt;
				if (StreamHelper.Load(stream, out wOpt, bRequareByteOrder) == false)
					return false;

				// The low 3 bits choose the size: 0x000B & 0x07 = 3, so 8 bytes are skipped.
				UInt16 wOpt_ = (UInt16)(wOpt & 0x07);
				if (wOpt_ == 0)
					StreamHelper.Skip(stream, 1);
				else if (wOpt_ == 1)
					StreamHelper.Skip(stream, 2);
				else if (wOpt_ == 2)
					StreamHelper.Skip(stream, 4);
				else if (wOpt_ == 3)
					StreamHelper.Skip(stream, 8);
				else if (wOpt_ == 4)
				{
					int Len;
					if (StreamHelper.Load(stream, out Len, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, Len);
				}
			}
			return true;
		}
		/// <summary>
		/// This reads SaveWithoutOptional output: full item loads and no trailing count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstResult
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				StartSpin_Ans_PerfectCrown clItem = new StartSpin_Ans_PerfectCrown();
				if (clItem.Load(stream, bRequareByteOrder) == false)
					return false;
				lstResult.Add(clItem);
			}

			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (false == SaveJSON(root))
				return "{}";
			return root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// lstResult
			JsonArrayCollection Json_alstResult = new JsonArrayCollection("lstResult");
			for (int nIndex = 0; nIndex < lstResult.Count; nIndex++)
			{
				JsonObjectCollection Json_oItem = new JsonObjectCollection();
				// A failing item fails the whole SaveJSON, and ToString returns "{}".
				if (false == lstResult[nIndex].SaveJSON(Json_oItem))
					return false;
				Json_alstResult.Add(Json_oItem);
			}
			// "lstResult" is added even when the list is empty.
			Json_root.Add(Json_alstResult);
			return true;
		}
	}
}
