/*
 * Holds a reply made of a sequence key, an error code, a device string, a market value and a
 * nested UserMobileNotiInfo, with binary and JSON forms. Save writes seqKey, errorcode, UDID,
 * MarketType and result in that order, then a zero optional-count byte, and GetLength predicts
 * exactly that size. Load reads the same sequence and steps over any optional entries appended
 * after the known fields. Init and Clear both reset the scalars and the string, and Clear also
 * empties the nested result. The WithoutOptional methods leave the count byte out, so they must be
 * used as a pair.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetUserMobileDeviceNotiInfo_Res : IDarMsg
	{
		public static uint msgid_ = 1618195922;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserMobileDeviceNotiInfo_Res";
		public uint seqKey;
		public uint errorcode;
		/// <summary>
		/// Starts as an empty string after Init or Clear, so GetByteCount and Save receive a string
		/// on a new message.
		/// </summary>
		public string UDID;
		/// <summary>
		/// Signed, unlike seqKey and errorcode, so negative values survive both the binary and the
		/// JSON round trip.
		/// </summary>
		public int MarketType;
		public UserMobileNotiInfo result = new UserMobileNotiInfo();
		public GetUserMobileDeviceNotiInfo_Res()
		{
			this.Init();
		}
		public uint GetMessageId()
		{
			return GetUserMobileDeviceNotiInfo_Res.msgid_;
		}
		public string GetMessageName()
		{
			return GetUserMobileDeviceNotiInfo_Res.msgname_;
		}
		public void Init()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.UDID = string.Empty;
			this.MarketType = 0;
		}
		public void Clear()
		{
			this.seqKey = 0;
			this.errorcode = 0;
			this.UDID = string.Empty;
			this.MarketType = 0;
			this.result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetUserMobileDeviceNotiInfo_Res();
		}
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += 4;
			// UDID is counted as four bytes plus its encoded bytes. If it encodes to 36 bytes and
			// result reports 16, the total is 4 + 4 + 4 + 36 + 4 + 16 + 1 = 69.
			num += StreamHelper.defaultEncoder_.GetByteCount(this.UDID);
			num += 4;
			num += this.result.GetLength();
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			StreamHelper.Save(stream, this.UDID);
			// Written before result; Load reads MarketType before result, so the two orders must
			// stay aligned.
			StreamHelper.Save(stream, this.MarketType);
			if (!this.result.Save(stream))
			{
				return false;
			}
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorcode);
			StreamHelper.Save(stream, this.UDID);
			StreamHelper.Save(stream, this.MarketType);
			return this.result.Save(stream);
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.UDID, bRequareByteOrder))
			{
				return false;
			}
			// A failure here leaves seqKey, errorcode and UDID already replaced with the new
			// values.
			if (!StreamHelper.Load(stream, out this.MarketType, bRequareByteOrder))
			{
				return false;
			}
			if (!this.result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			for (uint num = 0; num < (uint)b; num += 1u)
			{
				ushort b2;
				if (!StreamHelper.Load(stream, out b2, bRequareByteOrder))
				{
					return false;
				}
				// Header 0x0008 masks to 0 and skips one byte; header 0x0009 masks to 1 and skips
				// two bytes.
				ushort num2 = (ushort)(b2 & 7);
				if (num2 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else
				{
					if (num2 == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else
					{
						if (num2 == 2)
						{
							StreamHelper.Skip(stream, 4);
						}
						else
						{
							if (num2 == 3)
							{
								StreamHelper.Skip(stream, 8);
							}
							else
							{
								if (num2 == 4)
								{
									int count;
									// The four-byte count is read with the same byte-order flag as
									// every other field.
									if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
									{
										return false;
									}
									StreamHelper.Skip(stream, count);
								}
							}
						}
					}
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.UDID, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.MarketType, bRequareByteOrder))
			{
				return false;
			}
			// No count byte is expected after result, unlike Load.
			return this.result.Load(stream, bRequareByteOrder);
		}
		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorcode", (long)((ulong)this.errorcode)));
			Json_root.Add(new JsonStringValue("UDID", this.UDID));
			// A direct cast is enough for a signed int, so -1 appears as -1; the uint fields above
			// need the ulong step instead.
			Json_root.Add(new JsonNumericValue("MarketType", (long)this.MarketType));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("result");
			if (!this.result.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}
	}
}
