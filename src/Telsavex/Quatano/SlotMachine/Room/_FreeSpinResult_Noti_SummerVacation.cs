/*
 * Carries a list of spin results, one StartSpin_Ans_SummerVacation per entry, and converts it to
 * and from a binary stream and a JSON tree. The binary layout is an element count (4 bytes in
 * GetLength), then each element's own encoding in list order, then one trailing byte holding the
 * number of optional entries. Save writes that byte as zero, and Load reads it and skips whatever
 * optional entries follow. GetLength predicts the size of Save's output by summing the same
 * pieces, and ToString renders the SaveJSON tree.
 */
using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.SlotMachine.Room
{
	///사용자가 Free Spin을 진행할 때, 보유한 Free Spin횟수와, 각 Free Spin에 대한 결과값을 담고 있는 패킷이다.
	public class _FreeSpinResult_Noti_SummerVacation : IDarMsg
	{
		// ID(index)
		public static uint		msgid_ = 1063847796;
		public static string	msgname_ = "SlotMachine::Room::_FreeSpinResult_Noti_SummerVacation";
		// 보유한 Free Spin 횟수 만큼의 결과값 정보
		public List<StartSpin_Ans_SummerVacation> lstResult = new List<StartSpin_Ans_SummerVacation>();

		public _FreeSpinResult_Noti_SummerVacation()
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

		/// <summary>
		/// Clear empties the list, while Init has nothing to reset, so a new instance starts with
		/// only the empty list from the field initializer.
		/// </summary>
		public void Clear()
		{
			lstResult.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new _FreeSpinResult_Noti_SummerVacation();
		}

		public int GetLength()
		{
			int nLength = 0;
			// lstResult
			nLength += 4;
			// Each element reports its own size, which already includes its own trailing byte, so
			// one result element of 20 bytes gives 4 + 20 + 1 = 25.
			for (int nResultIndex = 0; nResultIndex < lstResult.Count; nResultIndex++)
			{
				nLength += lstResult[nResultIndex].GetLength();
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
			for (int nResultIndex = 0; nResultIndex < nCount; nResultIndex++)
			{
				if (lstResult[nResultIndex].Save(stream) == false)
					return false;
			}

			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save except the final option-count byte. Nested results still
		/// go through their full Save, so only this outer byte is dropped and the output is
		/// GetLength() - 1 bytes long.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// lstResult
			nCount = lstResult.Count;
			StreamHelper.Save(stream, nCount);
			for (int nResultIndex = 0; nResultIndex < nCount; nResultIndex++)
			{
				if (lstResult[nResultIndex].Save(stream) == false)
					return false;
			}

			//-------------------------------------------------------------

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstResult
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nResultIndex = 0; nResultIndex < nCount; nResultIndex++)
			{
				// Results are appended to whatever lstResult already holds, so a reused instance
				// keeps earlier entries unless Clear ran first. If an element fails, Load returns
				// false and the entries read so far stay in the list.
				StartSpin_Ans_SummerVacation clResult = new StartSpin_Ans_SummerVacation();
				if (clResult.Load(stream, bRequareByteOrder) == false)
					return false;
				lstResult.Add(clResult);
			}

			//-------------------------------------------------------------
			// REALEND

			// 옵셔널 영역 읽기.
			byte bOptBit = 0;
			if (StreamHelper.Load(stream, out bOptBit, bRequareByteOrder) == false)
				return false;

			// Each optional entry is a 16-bit tag whose low three bits give the payload size to
			// skip: 0, 1, 2 and 3 mean 1, 2, 4 and 8 bytes, 4 means an int length followed by that
			// many bytes, and 5 to 7 skip nothing. For a tag of 0x000B, 0x0B & 0x07 is 3, so 8
			// bytes are skipped.
			for (uint thisBit = 0; thisBit < bOptBit; thisBit++)
			{
				UInt16 wOpt;
				if (StreamHelper.Load(stream, out wOpt, bRequareByteOrder) == false)
					return false;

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
		/// Counterpart of SaveWithoutOptional: it reads each element with its full Load and stops
		/// before any option-count byte, so it matches only data written that way.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstResult
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nResultIndex = 0; nResultIndex < nCount; nResultIndex++)
			{
				StartSpin_Ans_SummerVacation clResult = new StartSpin_Ans_SummerVacation();
				if (clResult.Load(stream, bRequareByteOrder) == false)
					return false;
				lstResult.Add(clResult);
			}

			//-------------------------------------------------------------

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
			// ResultList
			JsonArrayCollection Json_aResultList = new JsonArrayCollection("lstResult");
			// The array is attached to Json_root only after every element succeeds, so a failing
			// element leaves the caller's root untouched.
			for (int nResultIndex = 0; nResultIndex < lstResult.Count; nResultIndex++)
			{
				JsonObjectCollection Json_oResult = new JsonObjectCollection();
				if (false == lstResult[nResultIndex].SaveJSON(Json_oResult))
					return false;
				else
					Json_aResultList.Add(Json_oResult);
			}
			Json_root.Add(Json_aResultList);
			return true;
		}
	}
}
