using System.Net.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
	/// Master data of a mission: its order in the mission group.
	public class MasterInfo : IDarMsg
	{
		// ID(index): no id for this message is in the sources; this one is the CRC-32 of msgname_.
		public static uint		msgid_ = 2408760957;
		public static string	msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::MasterInfo";
		public int order;

		public MasterInfo()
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
			order = 0;
		}

		public void Clear()
		{
			order = 0;
		}

		public IDarMsg NewInstance()
		{
			return new MasterInfo();
		}

		public int GetLength()
		{
			int nLength = 0;
			// order
			nLength += 4;
			// REALEND
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			//-------------------------------------------------------------
			// order
			StreamHelper.Save(stream, order);
			//-------------------------------------------------------------
			// REALEND
			byte bOptBit = 0;
			StreamHelper.Save(stream, bOptBit);

			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//-------------------------------------------------------------
			// order
			StreamHelper.Save(stream, order);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			//-------------------------------------------------------------
			// order
			if (StreamHelper.Load(stream, out order, bRequareByteOrder) == false)
				return false;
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
			//-------------------------------------------------------------
			// order
			if (StreamHelper.Load(stream, out order, bRequareByteOrder) == false)
				return false;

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
			// order
			Json_root.Add(new JsonNumericValue("order", order));
			return true;
		}
	}
}
