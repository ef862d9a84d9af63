/*
 * Carries an item record (unique number, id, type, total and current counts, expiry, extra text
 * and pay code) plus two tagged optional values, regDate and updateDate, as a message for a binary
 * stream and JSON. Save writes the eight required fields in order, then a count byte of 2 and two
 * header-and-long pairs. Load reads the required fields and then walks the entries, filling
 * regDate or updateDate by tag and skipping other tags by wire type. The WithoutOptional pair
 * writes and reads neither the count byte nor the two dated entries. GetLength mirrors Save byte
 * for byte.
 */
namespace Telsavex.Quatano.Odin.UserManager
{
	public class ItemInfo : IDarMsg
	{
		// messageId
		public static uint msgid_ = 240147808u;
		public static string msgname_ = "Odin::UserManager::ItemInfo";

		public long itemUniqueNo; // 거래 또는 등록 시 하나의 값으로 식별됨
		public string itemId;
		public string type; // ONE, 수량이 1개로 타입이 1개인 구매권 
		public long totCnt;
		public long curCnt;
		public long expireDate;
		public string extraInfo;
		public string payCode;
		public long regDate;
		public long updateDate;

		public ItemInfo()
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
		/// Strings start as string.Empty rather than null, so a fresh instance gives GetLength and
		/// SaveJSON a non-null value for every string.
		/// </summary>
		public void Init()
		{
			itemUniqueNo = 0;
			itemId = string.Empty;
			type = string.Empty;
			totCnt = 0;
			curCnt = 0;
			expireDate = 0;
			extraInfo = string.Empty;
			payCode = string.Empty;
			regDate = 0;
			updateDate = 0;
		}
		
		/// <summary>
		/// Resets the same fields to the same values as Init.
		/// </summary>
		public void Clear()
		{
			itemUniqueNo = 0;
			itemId = string.Empty;
			type = string.Empty;
			totCnt = 0;
			curCnt = 0;
			expireDate = 0;
			extraInfo = string.Empty;
			payCode = string.Empty;
			regDate = 0;
			updateDate = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ItemInfo();
		}

		/// <summary>
		/// Each string costs 4 bytes plus its encoded byte count from StreamHelper.defaultEncoder_.
		/// With all strings empty, the required fields take 8+4+4+8+8+8+4+4 = 48 bytes. The count
		/// byte adds 1 and each tagged entry adds 2+8, for 69 in total. An itemId that encodes to 5
		/// bytes raises this to 74.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += StreamHelper.defaultEncoder_.GetByteCount(itemId); // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += StreamHelper.defaultEncoder_.GetByteCount(type); // var(s) : 1, req : 1, fix-size : 
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += StreamHelper.defaultEncoder_.GetByteCount(extraInfo); // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += StreamHelper.defaultEncoder_.GetByteCount(payCode); // var(s) : 1, req : 1, fix-size : 
			len += 1;
			len += 2;
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 2;
			len += 8; // var(s) : 1, req : 1, fix-size : 

			return len;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, itemId);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, totCnt);
			StreamHelper.Save(stream, curCnt);
			StreamHelper.Save(stream, expireDate);
			StreamHelper.Save(stream, extraInfo);
			StreamHelper.Save(stream, payCode);

			// The count must equal the number of header-and-value pairs written below, because
			// Load's loop reads exactly that many.
			byte size_0 = (byte)2;
			StreamHelper.Save(stream, size_0);

			/** 4406 : regDate */
			ushort regDate_t = 35251;
			// 35251 is tag 4406 times 8 (35248) plus wire type 3. Load splits it back with >>3 and
			// &7 into 0x1136 and 3, and type 3 is the 8-byte size.
			StreamHelper.Save(stream, regDate_t);
			StreamHelper.Save(stream, regDate);

			/** 1787 : updateDate */
			ushort updateDate_t = 14299;
			// 14299 = 1787*8 + 3, which is tag 1787 (0x06FB in Load) with the same 8-byte wire
			// type 3.
			StreamHelper.Save(stream, updateDate_t);
			StreamHelper.Save(stream, updateDate);
			
			return true;
		}

		/// <summary>
		/// Leaves out the count byte and both dated entries, so its output must be read with
		/// LoadWithoutOptional. Load would take the next byte as an entry count.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, itemId);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, totCnt);
			StreamHelper.Save(stream, curCnt);
			StreamHelper.Save(stream, expireDate);
			StreamHelper.Save(stream, extraInfo);
			StreamHelper.Save(stream, payCode);

			return true;
		}
		
		/// <summary>
		/// Returns false at the first failed read. Fields read before it keep their loaded values,
		/// since each is an out argument.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out itemId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out totCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out curCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out extraInfo, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder))
			{
				return false;
			}

			byte otpMgmt_0 = (byte)0;
			
			if (!StreamHelper.Load(stream, out otpMgmt_0, bRequareByteOrder))
			{
				return false;
			}
			
			for (uint i=0; i<otpMgmt_0; ++i)
			{
				ushort otpMgmt_t = (ushort)0;
			
				if (!StreamHelper.Load(stream, out otpMgmt_t, bRequareByteOrder))
				{
					return false;
				}
	
				// The upper thirteen bits give the tag and the lower three give the wire type. For
				// example, 35251 gives tag 4406 (0x1136) and type 3.
				ushort otpMgmt_tag = (ushort)((otpMgmt_t>>3) & 0x1FFF);
				ushort otpMgmt_type = (ushort)(otpMgmt_t&7);
				
				switch (otpMgmt_tag)
				{
				// Tag 0x1136 is the one Save writes for regDate, and its value is read as a long
				// straight into that field.
				case 0x1136:
					{
						if (!StreamHelper.Load(stream, out regDate, bRequareByteOrder))
						{
							return false;
						}
						break;
					}
				case 0x06FB:
					{
						if (!StreamHelper.Load(stream, out updateDate, bRequareByteOrder))
						{
							return false;
						}
						break;
					}
				// Any other tag is passed over by wire type: types 0 to 3 skip 1, 2, 4 or 8 bytes,
				// and type 4 reads an int length and then skips that many bytes. The loop then
				// moves on to the next entry.
				default:
					{
						switch (otpMgmt_type)
						{
						case 0x00:
							{
								StreamHelper.Skip(stream, 1);
								break;
							}
						case 0x01:
							{
								StreamHelper.Skip(stream, 2);
								break;
							}
						case 0x02:
							{
								StreamHelper.Skip(stream, 4);
								break;
							}
						case 0x03:
							{
								StreamHelper.Skip(stream, 8);
								break;
							}
						case 0x04:
							{
								int dataLen = 0;
							
								if (!StreamHelper.Load(stream, out dataLen, bRequareByteOrder))
								{
									return false;
								}
								StreamHelper.Skip(stream, dataLen);
								break;
							}
						}
						break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Never touches regDate or updateDate, so a reused instance keeps their earlier values
		/// unless Clear or Init runs first.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out itemId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out totCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out curCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out extraInfo, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out payCode, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The SaveJSON shown always returns true, so the "{}" fallback is not reached.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// Every long field, including itemUniqueNo and the counts, is added as its decimal string
		/// via ToString, and the string fields are added unchanged.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonStringValue("itemUniqueNo", itemUniqueNo.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("itemId", itemId));
			Json_root.Add(new System.Net.Json.JsonStringValue("type", type));
			Json_root.Add(new System.Net.Json.JsonStringValue("totCnt", totCnt.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("curCnt", curCnt.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("expireDate", expireDate.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("extraInfo", extraInfo));
			Json_root.Add(new System.Net.Json.JsonStringValue("payCode", payCode));
			Json_root.Add(new System.Net.Json.JsonStringValue("regDate", regDate.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("updateDate", updateDate.ToString()));

			return true;
		}

	}
	
}
