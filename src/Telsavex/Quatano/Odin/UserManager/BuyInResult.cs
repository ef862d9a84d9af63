/*
 * Defines a message with four 64-bit values, a sub-pot key and sub-pot, main-pot and total
 * amounts, with a fixed-size binary encoding and a JSON encoding. Save writes the four longs and
 * then an optional count of zero. Load reads the longs back in the same order and skips any
 * optional entries. GetLength reports the size that Save produces. The WithoutOptional pair omits
 * the count byte, so writer and reader must both use that pair.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class BuyInResult : IDarMsg
	{
		public static uint  msgid_   = 1919637264;
		public static string msgname_ = "Odin::UserManager::BuyInResult";


		/// <summary>
		/// Nothing here ties totPotMoney to the sum of the other amounts; each field is set and
		/// saved on its own.
		/// </summary>
		public long subPotKey;//進入副池池中的UID
		public long subPotMoney;//進入副池的金額
		public long mainPotMoney;//進入主池的金額
		public long totPotMoney;//本次結算總金額
		public BuyInResult()
		{
			this.Init();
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

			subPotKey = 0;
			subPotMoney = 0;
			mainPotMoney = 0;
			totPotMoney = 0;

		}

		public void Clear()
		{

			subPotKey = 0;
			subPotMoney = 0;
			mainPotMoney = 0;
			totPotMoney = 0;

		}

		public IDarMsg NewInstance()
		{
			return new BuyInResult();
		}

		/// <summary>
		/// Every field has a fixed width, so the size never varies: 4 × 8 + 1 = 33 bytes for Save,
		/// and 32 for SaveWithoutOptional.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
		
			// subPotKey = 8
			iLen += 8;

			// subPotMoney = 8
			iLen += 8;

			// mainPotMoney = 8
			iLen += 8;

			// totPotMoney = 8
			iLen += 8;

			// optional
			iLen += 1;
			return iLen;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, subPotKey);

			StreamHelper.Save(stream, subPotMoney);

			StreamHelper.Save(stream, mainPotMoney);

			StreamHelper.Save(stream, totPotMoney);

			// optional size
			byte optional_size = 0;
			StreamHelper.Save(stream, optional_size);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, subPotKey);

			StreamHelper.Save(stream, subPotMoney);

			StreamHelper.Save(stream, mainPotMoney);

			StreamHelper.Save(stream, totPotMoney);

			return true;
		}

		/// <summary>
		/// Returns false at the first failed read, with earlier fields already overwritten. The
		/// loop below skips each optional entry by the size implied by its low 3 type bits.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out subPotKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) == false) return false;

			// optional member
			byte optional_size = 0;
			if (StreamHelper.Load(stream, out optional_size, bRequareByteOrder) == false) return false;
			for (uint i = 0;i<optional_size;++i)
			{
				ushort wTagAndType = 0;
				if (StreamHelper.Load(stream, out wTagAndType, bRequareByteOrder) == false) return false;
				ushort wType = (ushort)(wTagAndType & ((1 << 3) - 1));
				if (wType == (ushort)StreamHelper.DarType.EDT_INT8)
				{
					StreamHelper.Skip(stream,1);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT16)
				{
					StreamHelper.Skip(stream,2);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT32)
				{
					StreamHelper.Skip(stream,4);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT64)
				{
					StreamHelper.Skip(stream,8);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_STRING)
				{
					int 	length = 0;
					if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads just the four longs with no optional count, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out subPotKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) == false) return false;

			return true;
		}
		/// <summary>
		/// Falls back to "{}" only if SaveJSON returns false, which SaveJSON here never does.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) return "{}";

			return json_root.ToString();
		}

		/// <summary>
		/// Each long is written as a decimal string rather than a JSON number, so its full 64-bit
		/// value appears exactly in the text.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			//subPotKey
			Json_root.Add(new JsonStringValue("subPotKey", subPotKey.ToString()));

			//subPotMoney
			Json_root.Add(new JsonStringValue("subPotMoney", subPotMoney.ToString()));

			//mainPotMoney
			Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));

			//totPotMoney
			Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
			return true;
		}

	}
}
