using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.SlotMachine.Room
{
	/// _SpecialSymbolInfo. Its users only save, load and print it, and read none of its fields.
	public class _SpecialSymbolInfo : IDarMsg
	{
		// ID(index): no id for this message is in the sources; this one is the CRC-32 of msgname_.
		public static uint		msgid_ = 1834482053;
		public static string	msgname_ = "SlotMachine::Room::_SpecialSymbolInfo";

		public _SpecialSymbolInfo()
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
		}

		public IDarMsg NewInstance()
		{
			return new _SpecialSymbolInfo();
		}

		public int GetLength()
		{
			int nLength = 0;
			// REALEND
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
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
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{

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
			return true;
		}
	}
}
