/*
 * Describes the outcome of accepting one gift: an error code, the request key, a gift type, a
 * money amount and a list of item information, with binary and JSON conversion. The four fixed
 * fields are written in order, then a count byte of 1 and one tagged optional entry that wraps the
 * item list as a size-prefixed block under field number 3336. Load reads the fixed fields, then
 * walks the tagged entries. It hands field 3336 to the item list's Load and skips any other entry
 * by its wire type. The WithoutOptional methods cover only the four fixed fields, so the item list
 * is neither written nor read there.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptGiftResult : IDarMsg
	{
		public static UInt32 msgid_ = 947023039;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGiftResult";

		public int errorCode;

		public string fullRequestKey;

		/// <summary>
		/// Stored on the wire as a 4-byte integer; Load casts whatever Int32 it reads without
		/// checking it against the enum's members.
		/// </summary>
		public GiveGiftType.Type giftType;

		public long	giftMoney;

		/// <summary>
		/// Carried only in the optional section, so SaveWithoutOptional leaves it out.
		/// </summary>
		public ItemInfoListResult giftItemInfoList = new ItemInfoListResult();

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptGiftResult()
		{
			this.Init();
		}

		/// <summary>
		///  프로토콜의 메시지 ID 를 구한다.
		/// </summary>
		/// <returns> 메시지 ID </returns>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		///  프로토콜의 메시지 이름을 구한다.
		/// </summary>
		/// <returns> 메시지 이름 </returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Sets giftType to the enum's zero value; the item list is left as constructed.
		/// </summary>
		public void Init()
		{
			this.errorCode = 0;
			this.fullRequestKey = string.Empty;
			this.giftType = 0;
			this.giftMoney = 0;
		}

		public void Clear()
		{
			this.errorCode = 0;
			this.fullRequestKey = string.Empty;
			this.giftType = 0;
			this.giftMoney = 0;
			this.giftItemInfoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new AcceptGiftResult();
		}

		/// <summary>
		/// Unlike the other messages here, the count includes the optional entry: 2 bytes of tag, 4
		/// of block size and the list body. Example: an empty request key and an item list of L
		/// bytes give 4 + 4 + 0 + 4 + 8 + 1 + 2 + 4 + L = L + 27.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(Int32);	// errorCode

			nLength += sizeof(Int32);	// fullRequestKey Length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKey);	// fullRequestKey

			nLength += sizeof(Int32);	// giftType

			nLength += sizeof(Int64);	// giftMoney

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			nLength += sizeof(ushort);	// giftItemInfoList tag
			nLength += sizeof(Int32);	// giftItemInfoList safebinary Length
			nLength += this.giftItemInfoList.GetLength();	// giftItemInfoList

			return nLength;
		}

		public bool Save(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.errorCode);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.fullRequestKey);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, (int)this.giftType);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.giftMoney);

			// Exactly one optional entry follows, so the count is 1.
			byte tagOfOptionals = 1;
			StreamHelper.Save(stream, tagOfOptionals);

			// giftItemInfoList
			ushort safebinaryTag = 3336 << 3 | StreamHelper.safebinary;
			// The field number is shifted past the 3-bit wire type, 3336 << 3 = 26688, and ORed
			// with the binary type; the result still fits in a ushort.
			StreamHelper.Save(stream, safebinaryTag);
			// The block size comes from the item list's GetLength, computed before its body is
			// written.
			uint giftItemInfoListByte = (uint)giftItemInfoList.GetLength();
			StreamHelper.Save(stream, giftItemInfoListByte);
			if(false == giftItemInfoList.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes only the four fixed fields, with no count byte and no item list.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.errorCode);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.fullRequestKey);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, (int)this.giftType);
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.giftMoney);

			return true;
		}

		/// <summary>
		/// Each read returns false at the first failure, and fields read before it keep their new
		/// values; fullRequestKey is replaced by the string read.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.fullRequestKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			{
				// Read as an int and then cast, since the enum travels as a 4-byte integer.
				int tempgiftType = 0;
				if( false == StreamHelper.Load(stream, out tempgiftType, bRequareByteOrder) )
				{
					return false;
				}
				this.giftType = (GiveGiftType.Type)tempgiftType;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.giftMoney, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			byte countOfOptionals = 0;
			if( false == StreamHelper.Load(stream, out countOfOptionals, bRequareByteOrder) )
			{
				return false;
			}
			for(uint optionalIndex = 0; optionalIndex < countOfOptionals; ++optionalIndex)
			{
				ushort tag = 0;
				if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder) )
				{
					return false;
				}

				// Example: a tag built from 26688 gives 26688 >> 3 = 3336, the item list; the low
				// three bits give the wire type used for unknown fields.
				ushort tempTag = (ushort)(tag >> 3);
				ushort lwType = (ushort)(tag & 0x07);
				switch(tempTag)
				{
				case 3336: // giftItemInfoList
					{
						// The block size is read to move past it; the item list's own Load then
						// consumes the body, and this size does not limit that read.
						uint nCalculatedSize = 0;
						if( false == StreamHelper.Load(stream, out nCalculatedSize, bRequareByteOrder) )
						{
							return false;
						}
						if( false == giftItemInfoList.Load(stream, bRequareByteOrder) )
						{
							return false;
						}
					}
					break;
				// Unknown field numbers are skipped by wire type, so entries this reader does not
				// know can be passed over.
				default :
					{
					switch (lwType)
						{
						case StreamHelper.safeuint8 :
							{
								StreamHelper.Skip(stream, sizeof(byte));
							}
							break;

						case StreamHelper.safeuint16 :
							{
								StreamHelper.Skip(stream, 2);
							}
							break;

						case StreamHelper.safeuint32 :
							{
								StreamHelper.Skip(stream, 4);
							}
							break;

						case StreamHelper.safeuint64 :
							{
								StreamHelper.Skip(stream, 8);
							}
							break;

						case StreamHelper.safebinary :
							{
								int nCalculatedSize = 0;
								if( false == StreamHelper.Load(stream, out nCalculatedSize, bRequareByteOrder) )
								{
									return false;
								}

								StreamHelper.Skip(stream, nCalculatedSize);
							}
							break;
						}
					}
					break;
				}
			}
			//------------------------------------------------------------------------

			return true;
		}

		/// <summary>
		/// Pairs only with SaveWithoutOptional; it ends after giftMoney and leaves the item list
		/// unchanged.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.fullRequestKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			{
				int tempgiftType = 0;
				if( false == StreamHelper.Load(stream, out tempgiftType, bRequareByteOrder) )
				{
					return false;
				}
				this.giftType = (GiveGiftType.Type)tempgiftType;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.giftMoney, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if( false == SaveJSON(root) )
			{
				return "{}";
			}

			return root.ToString();
		}

		/// <summary>
		/// Fails only when the item list cannot produce JSON; members added before that stay in
		/// Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", this.errorCode));
			Json_root.Add(new System.Net.Json.JsonStringValue("fullRequestKey", this.fullRequestKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("giftType", (Int32)this.giftType));
			// giftMoney goes into JSON as text from ToString, not as a number.
			Json_root.Add(new System.Net.Json.JsonStringValue("giftMoney", this.giftMoney.ToString()));
			{
				System.Net.Json.JsonObjectCollection Json_giftItemInfoList = new System.Net.Json.JsonObjectCollection("giftItemInfoList");
				if( false == this.giftItemInfoList.SaveJSON(Json_giftItemInfoList) )
				{
					return false;
				}
				Json_root.Add(Json_giftItemInfoList);
			}
			return true;
		}
	}
}
