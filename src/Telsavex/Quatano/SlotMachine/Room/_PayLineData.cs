/*
 * Holds one pay line, made up of its number and a list of byte-sized indexes, and moves them
 * between a binary stream and a JSON tree. Save writes the number, then a count and each index
 * byte, then a zero option-count byte. Load reads in the same order and skips any optional entries
 * that follow. GetLength adds up the same pieces, and ToString renders the SaveJSON tree.
 */
using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.SlotMachine.Room
{
	///특정 Pay Line 정보를 담고 있는 자료구조
	public class _PayLineData : IDarMsg
	{
		// ID(index)
		public static uint		msgid_ = 500332956;
		public static string	msgname_ = "SlotMachine::Room::_PayLineData";
		// Pay Line 번호
		public ushort nPayLineNumber;
		// Pay Line을 생성하는 릴과 무늬의 인덱스 정보들
		public List<byte> lstPayLineIndex = new List<byte>();

		public _PayLineData()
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
		/// Init and Clear reset the same two fields. The constructor runs Init even though the
		/// field initializer already leaves the list empty.
		/// </summary>
		public void Init()
		{
			nPayLineNumber = 0;
			lstPayLineIndex.Clear();
		}

		public void Clear()
		{
			nPayLineNumber = 0;
			lstPayLineIndex.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new _PayLineData();
		}

		public int GetLength()
		{
			// GetLength counts 2 bytes for the number, 4 for the count plus one per index, and 1
			// for the trailing byte, so a line with 5 indexes gives 2 + 4 + 5 + 1 = 12.
			int nLength = 0;
			// nPayLineNumber
			nLength += 2;
			// lstPayLineIndex
			nLength += 4 + lstPayLineIndex.Count * 1;

			// REALEND
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// nPayLineNumber
			StreamHelper.Save(stream, nPayLineNumber);
			// lstPayLineIndex
			nCount = lstPayLineIndex.Count;
			StreamHelper.Save(stream, nCount);
			for (int nPayLineIndexIndex = 0; nPayLineIndexIndex < nCount; nPayLineIndexIndex++)
			{
				StreamHelper.Save(stream, lstPayLineIndex[nPayLineIndexIndex]);
			}

			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save without the last option-count byte, so its output is
		/// GetLength() - 1 bytes long.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nCount;
			//-------------------------------------------------------------
			// nPayLineNumber
			StreamHelper.Save(stream, nPayLineNumber);
			// lstPayLineIndex
			nCount = lstPayLineIndex.Count;
			StreamHelper.Save(stream, nCount);
			for (int nPayLineIndexIndex = 0; nPayLineIndexIndex < nCount; nPayLineIndexIndex++)
			{
				StreamHelper.Save(stream, lstPayLineIndex[nPayLineIndexIndex]);
			}

			//-------------------------------------------------------------

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// nPayLineNumber
			if (StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder) == false)
				return false;
			// lstPayLineIndex
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			// A count of zero or less reads no index bytes. Indexes are appended to the existing
			// list without clearing it, and a short stream returns false, leaving a partly filled
			// list.
			for (int nPayLineIndexIndex = 0; nPayLineIndexIndex < nCount; nPayLineIndexIndex++)
			{
				byte tmp;
				if (StreamHelper.Load(stream, out tmp, bRequareByteOrder) == false)
					return false;
					lstPayLineIndex.Add(tmp);
			}

			//-------------------------------------------------------------
			// REALEND

			// 옵셔널 영역 읽기.
			byte bOptBit = 0;
			if (StreamHelper.Load(stream, out bOptBit, bRequareByteOrder) == false)
				return false;

			// The low three bits of each 16-bit tag pick a skip of 1, 2, 4 or 8 bytes, or for 4 a
			// length-prefixed block. For example, a tag of 0x0014 gives 4, so an int length is
			// read and that many bytes are skipped.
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
		/// Reads only what SaveWithoutOptional writes and does not consume a trailing option-count
		/// byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nCount;

			//-------------------------------------------------------------
			// nPayLineNumber
			if (StreamHelper.Load(stream, out nPayLineNumber, bRequareByteOrder) == false)
				return false;
			// lstPayLineIndex
			if (StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false)
				return false;
			for (int nPayLineIndexIndex = 0; nPayLineIndexIndex < nCount; nPayLineIndexIndex++)
			{
				byte tmp;
				if (StreamHelper.Load(stream, out tmp, bRequareByteOrder) == false)
					return false;
					lstPayLineIndex.Add(tmp);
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
			// PayLineNumber
			Json_root.Add(new JsonNumericValue("nPayLineNumber", nPayLineNumber));
			{
				JsonArrayCollection Json_aPayLineIndex = new JsonArrayCollection("lstPayLineIndex");
				for (int nPayLineIndexIndex = 0; nPayLineIndexIndex < lstPayLineIndex.Count; nPayLineIndexIndex++)
				{
					// Each index byte is written as a JSON string rather than a number, while
					// nPayLineNumber above stays numeric. This SaveJSON has no failing path and
					// always returns true.
					Json_aPayLineIndex.Add(new JsonStringValue(lstPayLineIndex[nPayLineIndexIndex].ToString()));
				}
				Json_root.Add(Json_aPayLineIndex);
			}
			return true;
		}
	}
}
