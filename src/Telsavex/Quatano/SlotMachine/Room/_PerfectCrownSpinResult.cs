/*
 * Bundles the extra results of a crown free spin: a list of long bonus values, a list of cell
 * entries, a list of symbol-count entries and one nested spin result. It serializes them to a
 * binary stream or a JSON tree. Save writes each list as a count followed by its elements, then
 * the nested spin result, then a zero option-count byte. Load reads in exactly that order, so
 * fields can only be reordered on both sides together. GetLength sums the same pieces to predict
 * Save's output size, and ToString wraps SaveJSON.
 */
using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.SlotMachine.Room
{
	///Crown이 Free Spin으로 나타날 때의 Spin 결과값을 담는 자료구조
	public class _PerfectCrownSpinResult : IDarMsg
	{
		// ID(index)
		public static uint		msgid_ = 2268038028;
		public static string	msgname_ = "SlotMachine::Room::_PerfectCrownSpinResult";
		// Free Spin의 개수와 개별 횟수에서 상승하는 밸류를 해당 횟수 순서 별로 담은 리스트
		public List<long> lstFreeSpinModeCrownBonus = new List<long>();
		// Free Spin 모드에서 크라운맵이 발동되어 오브젝트가 버프가 뜰 때 해당 셀의 이펙트 정보를 나타내는 리스트
		public List<_CellInfo> lstFreeSpinModeCrownCell = new List<_CellInfo>();
		// 특정 묶음 개수 이상의 보물이 나올 경우 보물의 개수
		public List<_SpecialWildSymbolInfo> lstJewelryCount = new List<_SpecialWildSymbolInfo>();
		// Spin에 대한 결과 정보(화면상의 피니시 전까지의 정보)
		public _SpinResult clSpinResult = new _SpinResult();

		public _PerfectCrownSpinResult()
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
		/// Init clears only the bonus list, which the field initializer already leaves empty. Clear
		/// resets all four members, including the nested clSpinResult through its own Clear.
		/// </summary>
		public void Init()
		{
			lstFreeSpinModeCrownBonus.Clear();
		}

		public void Clear()
		{
			lstFreeSpinModeCrownBonus.Clear();
			lstFreeSpinModeCrownCell.Clear();
			lstJewelryCount.Clear();
			clSpinResult.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new _PerfectCrownSpinResult();
		}

		public int GetLength()
		{
			// Bonus values count 8 bytes each after a 4-byte count. Each of the two object lists
			// adds a 4-byte count plus every element's own GetLength, and clSpinResult adds its
			// own size. With 3 bonuses, no cells, no counts and a 50-byte spin result, the total
			// is 4 + 24 + 4 + 4 + 50 + 1 = 87.
			int nLength = 0;
			// lstFreeSpinModeCrownBonus
			nLength += 4 + lstFreeSpinModeCrownBonus.Count * 8;
			// lstFreeSpinModeCrownCell
			nLength += 4;
			for (int nCellIndex = 0; nCellIndex < lstFreeSpinModeCrownCell.Count; nCellIndex++)
			{
				nLength += lstFreeSpinModeCrownCell[nCellIndex].GetLength();
			}
			// lstJewelryCount
			nLength += 4;
			for (int nCountIndex = 0; nCountIndex < lstJewelryCount.Count; nCountIndex++)
			{
				nLength += lstJewelryCount[nCountIndex].GetLength();
			}
			// clSpinResult
			nLength += clSpinResult.GetLength();

			// REALEND
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// lstFreeSpinModeCrownBonus
			StreamHelper.Save(stream, lstFreeSpinModeCrownBonus.Count);
			for (int nBonusIndex = 0; nBonusIndex < lstFreeSpinModeCrownBonus.Count; nBonusIndex++)
			{
				StreamHelper.Save(stream, lstFreeSpinModeCrownBonus[nBonusIndex]);
			}
			// lstFreeSpinModeCrownCell
			nCount = lstFreeSpinModeCrownCell.Count;
			StreamHelper.Save(stream, nCount);
			for (int nCellIndex = 0; nCellIndex < nCount; nCellIndex++)
			{
				if (lstFreeSpinModeCrownCell[nCellIndex].Save(stream) == false)
					return false;
			}
			// lstJewelryCount
			nCount = lstJewelryCount.Count;
			StreamHelper.Save(stream, nCount);
			for (int nCountIndex = 0; nCountIndex < nCount; nCountIndex++)
			{
				if (lstJewelryCount[nCountIndex].Save(stream) == false)
					return false;
			}
			// clSpinResult
			if (clSpinResult.Save(stream) == false)
				return false;

			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save minus the outermost option-count byte. Nested elements and
		/// clSpinResult still write their own trailing bytes, so the size is GetLength() - 1.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// lstFreeSpinModeCrownBonus
			StreamHelper.Save(stream, lstFreeSpinModeCrownBonus.Count);
			for (int nBonusIndex = 0; nBonusIndex < lstFreeSpinModeCrownBonus.Count; nBonusIndex++)
			{
				StreamHelper.Save(stream, lstFreeSpinModeCrownBonus[nBonusIndex]);
			}
			// lstFreeSpinModeCrownCell
			nCount = lstFreeSpinModeCrownCell.Count;
			StreamHelper.Save(stream, nCount);
			for (int nCellIndex = 0; nCellIndex < nCount; nCellIndex++)
			{
				if (lstFreeSpinModeCrownCell[nCellIndex].Save(stream) == false)
					return false;
			}
			// lstJewelryCount
			nCount = lstJewelryCount.Count;
			StreamHelper.Save(stream, nCount);
			for (int nCountIndex = 0; nCountIndex < nCount; nCountIndex++)
			{
				if (lstJewelryCount[nCountIndex].Save(stream) == false)
					return false;
			}
			// clSpinResult
			if (clSpinResult.Save(stream) == false)
				return false;

			//-------------------------------------------------------------

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstFreeSpinModeCrownBonus
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			// Each list read appends to the existing list, and a zero or negative count reads
			// nothing. A failure at any point returns false, leaving earlier lists filled and
			// later ones as they were.
			for (int nBonusIndex = 0; nBonusIndex < nCount; nBonusIndex++)
			{
				long tmp;
				if (StreamHelper.Load(stream, out tmp, bRequareByteOrder) == false)
					return false;
					lstFreeSpinModeCrownBonus.Add(tmp);
			}
			// lstFreeSpinModeCrownCell
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nCellIndex = 0; nCellIndex < nCount; nCellIndex++)
			{
				_CellInfo clCell = new _CellInfo();
				if (clCell.Load(stream, bRequareByteOrder) == false)
					return false;
				lstFreeSpinModeCrownCell.Add(clCell);
			}
			// lstJewelryCount
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nCountIndex = 0; nCountIndex < nCount; nCountIndex++)
			{
				_SpecialWildSymbolInfo clCount = new _SpecialWildSymbolInfo();
				if (clCount.Load(stream, bRequareByteOrder) == false)
					return false;
				lstJewelryCount.Add(clCount);
			}
			// clSpinResult
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

			//-------------------------------------------------------------
			// REALEND

			// 옵셔널 영역 읽기.
			byte bOptBit = 0;
			if (StreamHelper.Load(stream, out bOptBit, bRequareByteOrder) == false)
				return false;

			// Skips optional entries by tag: tag & 0x07 values of 0, 1, 2 and 3 skip 1, 2, 4 and 8
			// bytes, 4 reads an int length and skips that many, and 5 to 7 skip nothing. With
			// bOptBit of 2 and tags 0x0001 and 0x0002, 2 + 2 + 2 + 4 = 10 bytes follow the count
			// byte.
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
		/// Counterpart of SaveWithoutOptional: it reads the three lists and clSpinResult with their
		/// full Load methods and leaves out only the final option-count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// lstFreeSpinModeCrownBonus
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nBonusIndex = 0; nBonusIndex < nCount; nBonusIndex++)
			{
				long tmp;
				if (StreamHelper.Load(stream, out tmp, bRequareByteOrder) == false)
					return false;
					lstFreeSpinModeCrownBonus.Add(tmp);
			}
			// lstFreeSpinModeCrownCell
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nCellIndex = 0; nCellIndex < nCount; nCellIndex++)
			{
				_CellInfo clCell = new _CellInfo();
				if (clCell.Load(stream, bRequareByteOrder) == false)
					return false;
				lstFreeSpinModeCrownCell.Add(clCell);
			}
			// lstJewelryCount
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nCountIndex = 0; nCountIndex < nCount; nCountIndex++)
			{
				_SpecialWildSymbolInfo clCount = new _SpecialWildSymbolInfo();
				if (clCount.Load(stream, bRequareByteOrder) == false)
					return false;
				lstJewelryCount.Add(clCount);
			}
			// clSpinResult
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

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
			// lstFreeSpinModeCrownBonus
			JsonArrayCollection Json_alstFreeSpinModeCrownBonus = new JsonArrayCollection("lstFreeSpinModeCrownBonus");
			for (int nBonusIndex = 0; nBonusIndex < lstFreeSpinModeCrownBonus.Count; nBonusIndex++)
			{
				// Bonus values go into JSON as strings, one per element, in list order.
				Json_alstFreeSpinModeCrownBonus.Add(new JsonStringValue(lstFreeSpinModeCrownBonus[nBonusIndex].ToString()));
			}
			Json_root.Add(Json_alstFreeSpinModeCrownBonus);
			// lstFreeSpinModeCrownCell
			JsonArrayCollection Json_alstFreeSpinModeCrownCell = new JsonArrayCollection("lstFreeSpinModeCrownCell");
			for (int nCellIndex = 0; nCellIndex < lstFreeSpinModeCrownCell.Count; nCellIndex++)
			{
				// Arrays are added to Json_root as each one finishes, so if a later element fails,
				// earlier arrays are already in the caller's root. ToString then discards that
				// root and returns an empty JSON object.
				JsonObjectCollection Json_loElement1 = new JsonObjectCollection();
				if (false == lstFreeSpinModeCrownCell[nCellIndex].SaveJSON(Json_loElement1))
					return false;
				else
					Json_alstFreeSpinModeCrownCell.Add(Json_loElement1);
			}
			Json_root.Add(Json_alstFreeSpinModeCrownCell);
			// lstJewelryCount
			JsonArrayCollection Json_alstJewelryCount = new JsonArrayCollection("lstJewelryCount");
			for (int nCountIndex = 0; nCountIndex < lstJewelryCount.Count; nCountIndex++)
			{
				JsonObjectCollection Json_loElement1 = new JsonObjectCollection();
				if (false == lstJewelryCount[nCountIndex].SaveJSON(Json_loElement1))
					return false;
				else
					Json_alstJewelryCount.Add(Json_loElement1);
			}
			Json_root.Add(Json_alstJewelryCount);
			// clSpinResult
			JsonObjectCollection Json_oclSpinResult = new JsonObjectCollection("clSpinResult");
			if (false == clSpinResult.SaveJSON(Json_oclSpinResult))
				return false;
			Json_root.Add(Json_oclSpinResult);
			return true;
		}
	}
}
