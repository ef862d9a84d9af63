/*
 * Holds the result of opening a box as six values and moves them between a binary stream and JSON.
 * Save writes the fields in a fixed order and then a zero count byte for optional fields. Load
 * reads the fields back in that order and then skips as many optional fields as the count gives.
 * The WithoutOptional pair leaves the count byte out, so data must be read by the pair that wrote
 * it.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class OpenSBBoxResult : IDarMsg
	{
		public int	boxType;
		public long	bonusMoney;
		public string	itemCode;
		public int	itemCnt;
		public int	gaugePoint;
		public int	keyCnt;

		/// <summary>
		/// Construction runs Init, so a new instance starts with zero numbers and an empty
		/// itemCode, not null.
		/// </summary>
		public OpenSBBoxResult()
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
			boxType = 0;
			bonusMoney = 0;
			itemCode = string.Empty;
			itemCnt = 0;
			gaugePoint = 0;
			keyCnt = 0;
		}

		public void Clear()
		{
			boxType = 0;
			bonusMoney = 0;
			itemCode = string.Empty;
			itemCnt = 0;
			gaugePoint = 0;
			keyCnt = 0;
		}

		public IDarMsg NewInstance()
		{
			return new OpenSBBoxResult();
		}

		/// <summary>
		/// Counts the bytes Save writes: 4 for boxType, 8 for bonusMoney, 4 plus the encoded bytes
		/// for itemCode, 4 each for itemCnt, gaugePoint and keyCnt, and 1 for the count byte. That
		/// is 29 bytes plus the itemCode bytes, one more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += 8;
			len += 4;	// string of itemCode, 
			len += StreamHelper.defaultEncoder_.GetByteCount(itemCode);
			len += 4;
			len += 4;
			len += 4;
			len += 1;
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			{
				StreamHelper.Save(stream, boxType);
			}
			{
				StreamHelper.Save(stream, bonusMoney);
			}
			{
				StreamHelper.Save(stream, itemCode);
			}
			{
				StreamHelper.Save(stream, itemCnt);
			}
			{
				StreamHelper.Save(stream, gaugePoint);
			}
			{
				StreamHelper.Save(stream, keyCnt);
			}
			// No optional fields are written, so the count is zero and a reader stops right after
			// it.
			byte _Count = 0;
			StreamHelper.Save(stream, _Count);
			return true;
		}

		// optional , _Count is not saved.
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			{
				StreamHelper.Save(stream, boxType);
			}
			{
				StreamHelper.Save(stream, bonusMoney);
			}
			{
				StreamHelper.Save(stream, itemCode);
			}
			{
				StreamHelper.Save(stream, itemCnt);
			}
			{
				StreamHelper.Save(stream, gaugePoint);
			}
			{
				StreamHelper.Save(stream, keyCnt);
			}
			return true;
		}

		/// <summary>
		/// Any failed read ends the load at once and returns false, with earlier fields already
		/// assigned.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			{
				if (!StreamHelper.Load(stream, out boxType, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out itemCode, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out itemCnt, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out gaugePoint, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out keyCnt, bRequareByteOrder)){
					return false;
				}
			}
			{
				byte _Count = 0;
				if (!StreamHelper.Load(stream, out _Count, bRequareByteOrder)){
					return false;
				}
				for (uint index = 0; index < _Count; index++) {
					ushort fl = 0;
					if (!StreamHelper.Load(stream, out fl, bRequareByteOrder)){
						return false;
					}
					// The low three bits of each field header give its wire type, which sets how
					// many bytes to skip. Types 0 to 3 skip 1, 2, 4 and 8 bytes, and type 4 reads
					// an int length and skips that many. Tags are not examined, because this
					// message takes no optional fields.
					ushort wtype = (ushort)(fl & 0x7);
					if (wtype == 0) {
						StreamHelper.Skip(stream, 1);
					} else if (wtype == 1) {
						StreamHelper.Skip(stream, 2);
					} else if (wtype == 2) {
						StreamHelper.Skip(stream, 4);
					} else if (wtype == 3) {
						StreamHelper.Skip(stream, 8);
					} else if (wtype == 4) {
						int __length = 0;
						if (!StreamHelper.Load(stream, out __length, bRequareByteOrder)){
							return false;
						}
						StreamHelper.Skip(stream, __length);
					}
				}
			}
			return true;
		}

		// optional , _Count is not loaded.
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			{
				if (!StreamHelper.Load(stream, out boxType, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out itemCode, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out itemCnt, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out gaugePoint, bRequareByteOrder)){
					return false;
				}
			}
			{
				if (!StreamHelper.Load(stream, out keyCnt, bRequareByteOrder)){
					return false;
				}
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return @"{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("boxType", boxType));
			// bonusMoney goes out as a JSON string, while the int fields stay numeric.
			Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
			Json_root.Add(new JsonStringValue("itemCode", itemCode));
			Json_root.Add(new JsonNumericValue("itemCnt", itemCnt));
			Json_root.Add(new JsonNumericValue("gaugePoint", gaugePoint));
			Json_root.Add(new JsonNumericValue("keyCnt", keyCnt));
			return true;
		}

		/// <summary>
		/// Static, so every instance returns the same id and name from GetMessageId and
		/// GetMessageName.
		/// </summary>
		public static uint msgid_ = 3716937302;
		public static string msgname_ = @"CALVOBEX::CasinoStar::OpenSBBoxResult";
	}

}
