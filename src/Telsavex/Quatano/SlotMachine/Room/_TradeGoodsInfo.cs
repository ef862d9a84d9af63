/*
 * Holds a two-field record, a symbol ID and a price rate, each an unsigned 2-byte value, and moves
 * it between a binary stream and JSON. Save writes both fields and then a trailing optional-field
 * count of zero, while SaveWithoutOptional writes the fields alone. Load must therefore be paired
 * with Save and LoadWithoutOptional with SaveWithoutOptional, since only Load expects the count
 * byte. Load also steps past optional fields that a writer may append after the known ones.
 * GetLength reports the size Save produces.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.SlotMachine.Room
{
    public class _TradeGoodsInfo : IDarMsg
    {

        public _TradeGoodsInfo()
        {
            Init();
        }

        // Symbol ID
        public ushort			nSymbolId;					// 기본자료형: 부호 없는 2바이트 정수
		// 차감 가격 비율
		public ushort			nPriceRate;					// 기본자료형: 부호 없는 2바이트 정수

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
            nSymbolId = 0;
            nPriceRate = 0;
        }

        public void Clear()
        {
            nSymbolId = 0;
            nPriceRate = 0;
        }

        public IDarMsg NewInstance()
        {
            return new _TradeGoodsInfo();
        }

        public int GetLength()
        {
			int length = 0;
			// Symbol ID
			length += 2;	// 기본자료형: 부호 없는 2바이트 정수
			// 차감 가격 비율
			length += 2;	// 기본자료형: 부호 없는 2바이트 정수
			// With the count byte the total is 2 + 2 + 1 = 5 bytes; SaveWithoutOptional writes
			// only the first 4 of them.
			length++; // 최적화 패브릭 추가 배열 길이
			return length;
        }


        public bool Save(BinaryWriter stream)
        {
			// Symbol ID
			StreamHelper.Save(stream, nSymbolId);
			// 차감 가격 비율
			StreamHelper.Save(stream, nPriceRate);
			// A zero count tells Load that no optional fields follow the two known ones.
			byte optionalArraySize = 0;
			StreamHelper.Save(stream, optionalArraySize);
			return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			// Symbol ID
			StreamHelper.Save(stream, nSymbolId);
			// 차감 가격 비율
			StreamHelper.Save(stream, nPriceRate);
			return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// Symbol ID
			if(StreamHelper.Load(stream, out nSymbolId, bRequareByteOrder) == false)
			{
				return false;
			}
			// 차감 가격 비율
			if(StreamHelper.Load(stream, out nPriceRate, bRequareByteOrder) == false)
			{
				return false;
			}
			// If this count or either field cannot be read, false is returned, and fields read
			// before the failure are not restored to their earlier values.
			byte optionalArraySize = 0;
			if (StreamHelper.Load(stream, out optionalArraySize, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint unknownOptionalArrayIndex = 0; unknownOptionalArrayIndex < optionalArraySize; unknownOptionalArrayIndex++)
			{
				ushort optionalFieldHeader = 0;
				if (StreamHelper.Load(stream, out optionalFieldHeader, bRequareByteOrder) == false)
				{
					return false;
				}
				// The low three bits of each header give the field's size: type 0 skips 1 byte, 1
				// skips 2, 2 skips 4, 3 skips 8, and 4 first reads a 4-byte length and then skips
				// that many bytes. For example, a header of 0x0013 is type 3 and skips 8 bytes;
				// any other type consumes only the header.
				ushort optionalFieldType = (ushort)(optionalFieldHeader & 7);
				if (optionalFieldType == 0) /* 1 */
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionalFieldType == 1) /* 2 */
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionalFieldType == 2) /* 4 */
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionalFieldType == 3) /* 8 */
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionalFieldType == 4) /* Variable */
				{
					int byteSize2 = 0;
					if (StreamHelper.Load(stream, out byteSize2, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, byteSize2);
				}
			}
			return true;
		}

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			// Symbol ID
			if(StreamHelper.Load(stream, out nSymbolId, bRequareByteOrder) == false)
			{
				return false;
			}
			// 차감 가격 비율
			if(StreamHelper.Load(stream, out nPriceRate, bRequareByteOrder) == false)
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Symbol ID
			Json_root.Add(new JsonNumericValue("nSymbolId", (int)nSymbolId));
			// 차감 가격 비율
			Json_root.Add(new JsonNumericValue("nPriceRate", (int)nPriceRate));
			return true;
		}
        /// <summary>
        /// These are static, so every instance reports the same ID and name.
        /// </summary>
        public static uint msgid_ = 2645369140;
        public static string msgname_ = "SlotMachine::Room::_TradeGoodsInfo";
	}
}
