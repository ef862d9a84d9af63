/*
 * Carries a result with bonusMoney as a fixed field and addStarPoint as a tagged optional field
 * after a count byte. Save writes bonusMoney, a count of 1, one field header and the value. Load
 * reads the count and handles each header by its tag, skipping unknown fields by wire type. The
 * WithoutOptional pair handles only bonusMoney, so addStarPoint stays zero on that path.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	// 金庫情報取得応答
	public class OpenSBSafeResult : IDarMsg
	{
		// 獲得ポイント
		public long	bonusMoney;
		// ポイント獲得数
		public int	addStarPoint;

		public OpenSBSafeResult()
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
			bonusMoney = 0;
			addStarPoint = 0;
		}

		public void Clear()
		{
			bonusMoney = 0;
			addStarPoint = 0;
		}

		public IDarMsg NewInstance()
		{
			return new OpenSBSafeResult();
		}

		/// <summary>
		/// 8 bytes of bonusMoney, 1 count byte, 2 bytes of field header and 4 bytes of addStarPoint
		/// give 15, the size Save writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 8;
			len += 1;
			len += 2;
			len += 4;
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			{
				StreamHelper.Save(stream, bonusMoney);
			}
			byte _Count = 1;
			StreamHelper.Save(stream, _Count);
			{
				// The header packs tag and wire type: 41490 >> 3 is 5186, the tag Load matches,
				// and 41490 & 7 is 2, the four-byte wire type for an int. Changing this value
				// means Load no longer finds addStarPoint.
				ushort fl = 41490;
				StreamHelper.Save(stream, fl);
			}
			{
				StreamHelper.Save(stream, addStarPoint);
			}
			return true;
		}

		// optional , _Count is not saved.
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			{
				StreamHelper.Save(stream, bonusMoney);
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			{
				if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)){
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
					ushort fieldtag = (ushort)(fl >> 3);
					ushort wtype = (ushort)(fl & 0x7);
					switch (fieldtag) {
						// The value is read as an int whatever wire type the header carries, and
						// continue moves on to the next field.
						case 5186:
							if (!StreamHelper.Load(stream, out addStarPoint, bRequareByteOrder)){
								return false;
							}
							continue;
						default:
							// Unknown tags are skipped by wire type, so fields added by a newer
							// writer do not throw off the rest of the read.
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
							break;
					}
				}
			}
			return true;
		}

		// optional , _Count is not loaded.
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			{
				if (!StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)){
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
			Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
			Json_root.Add(new JsonNumericValue("addStarPoint", addStarPoint));
			return true;
		}

		public static uint msgid_ = 509751583;
		public static string msgname_ = @"CALVOBEX::CasinoStar::OpenSBSafeResult";
	}

}
