/*
 * Holds a charge result made of a money amount and an item-info list, and converts it to and from
 * a binary stream and to JSON. Save and Load handle addMoney, then itemInfoListResult, then an
 * optional-field count byte. The WithoutOptional pair handle the same two fields with no count
 * byte, so a stream must be read by the pair that matches how it was written. GetLength sizes the
 * Save layout, and ToString builds its text through SaveJSON.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	using System;
	using Telsavex.Quatano;
	using Telsavex.Quatano.Odin.UserManager;

	public class JallezaStarChargeResult : IDarMsg
	{
		public JallezaStarChargeResult()
		{
			// Init resets only addMoney; the item list comes from its field initializer and is not
			// emptied here.
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }


		public void Init()
		{
			addMoney = (long)0;
		}


		/// <summary>
		/// Unlike Init, this also empties the nested item list, so a reused instance keeps no old
		/// items.
		/// </summary>
		public void Clear()
		{
			addMoney = (long)0;
			itemInfoListResult.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new JallezaStarChargeResult();
		}


		public int GetLength()
		{
			int _Offset=0;
			// Sizes the Save layout: 8 bytes for the long, the list's own length and one count
			// byte, so a 20-byte list gives 29; SaveWithoutOptional writes one byte fewer.
			_Offset += 8;		// addMoney
			_Offset += itemInfoListResult.GetLength();		// itemInfoListResult
			_Offset += 1;		// optional count
			return _Offset;
		}


		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, addMoney);
			if (!itemInfoListResult.Save(stream)) { return false; }
			// No optional fields are ever written, so the count byte is always zero.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}


		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, addMoney);
			if (!itemInfoListResult.Save(stream)) { return false; }
			return true;
		}


		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) return false;
			if (!itemInfoListResult.Load(stream, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			// Optional entries are not kept; each is skipped according to the size type in the low
			// three bits of its id.
			for (uint i = 0; i < optionalCount; i++)
			{
				// read optional id info(separated type)
				ushort optionalIdInfo = 0;
				if (!StreamHelper.Load(stream, out optionalIdInfo, bRequareByteOrder)) { return false; }
				ushort sizeType = (ushort)(optionalIdInfo & 0x0007); // take low 3bits:size type
				if (sizeType == 0x0000)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 0x0001)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 0x0002)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 0x0003)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 0x0004)
				{
					int optionDataLength = 0;
					if (!StreamHelper.Load(stream, out optionDataLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, optionDataLength);
				}
			}
			return true;
		}


		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) return false;
			if (!itemInfoListResult.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}


		public override String ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(root))
			{
				return "{}";
			}
			else
			{
				return root.ToString();
			}
		}


		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// addMoney is written as a JSON string value, not as a number.
			Json_root.Add(new System.Net.Json.JsonStringValue("addMoney", addMoney.ToString()));
			System.Net.Json.JsonObjectCollection Json_itemInfoListResult = new System.Net.Json.JsonObjectCollection("itemInfoListResult");
			if(!itemInfoListResult.SaveJSON(Json_itemInfoListResult)) { return false; }
			Json_root.Add(Json_itemInfoListResult);
			return true;
		}


		public long addMoney;
		public Telsavex.Quatano.Odin.UserManager.ItemInfoListResult itemInfoListResult = new Telsavex.Quatano.Odin.UserManager.ItemInfoListResult();

		public static uint msgid_ = 306115137;
		public static string msgname_ = "CALVOBEX::CasinoStar::JallezaStarChargeResult";
	}
}
