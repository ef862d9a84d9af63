/*
 * Carries a request made of a sequence key, a user key, a promotion key and an extra text field,
 * with binary and JSON conversion. The first three are fixed fields written in order. extraInfo
 * travels only as a tagged optional entry with field number 7052, after a count byte of 1 and with
 * a 4-byte block size. Load reads the fixed fields, assigns extraInfo when field 7052 appears and
 * skips other entries by wire type. The WithoutOptional pair leaves out both extraInfo and the
 * count byte.
 */
using System;
using System.IO;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptPromotionPrizeInfo_Req : IDarMsg
	{
		public static UInt32 msgid_ = 1078763835;

		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Req";

		public UInt32 seqKey;

		public UserKey userKey = new UserKey();

		public string promotionKey;

		/// <summary>
		/// Keeps its previous value when the incoming stream has no entry for field 7052.
		/// </summary>
		public string extraInfo;

		/// <summary>
		/// 생성자
		/// </summary>
		public AcceptPromotionPrizeInfo_Req()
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
		/// Empties both strings and zeroes the sequence key, but leaves userKey as constructed.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			this.promotionKey = string.Empty;
			this.extraInfo = string.Empty;
		}

		public void Clear()
		{
			this.seqKey = 0;
			this.userKey.Clear();
			this.promotionKey = string.Empty;
			this.extraInfo = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new AcceptPromotionPrizeInfo_Req();
		}

		/// <summary>
		/// Includes the optional entry: tag, block size and string. Example: empty strings and a
		/// user key of K bytes give 4 + K + 4 + 0 + 1 + 2 + 4 + 4 + 0 = K + 19.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;

			nLength += sizeof(UInt32);	// seqKey

			nLength += userKey.GetLength();	// userKey

			nLength += sizeof(Int32);	// promotionKey Length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);	// promotionKey

			nLength += sizeof(byte);	// optional 우와 endMaker 의 크기

			nLength += sizeof(ushort);	// extraInfo tag
			nLength += sizeof(Int32);	// extraInfo safebinary Length
			nLength += sizeof(Int32);	// extraInfo Length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(extraInfo);	// extraInfo

			return nLength;
		}

		public bool Save(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			if( false == this.userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save(stream, this.promotionKey);

			// The count is 1 because extraInfo is always written, even when empty.
			byte tagOfOptionals = 1;
			StreamHelper.Save(stream, tagOfOptionals);

			// extraInfo
			ushort safebinaryTag = 7052 << 3 | StreamHelper.safebinary;
			// 7052 << 3 = 56416 is ORed with the binary type in the low three bits, and the result
			// still fits in a ushort.
			StreamHelper.Save(stream, safebinaryTag);
			// The block size is the string's encoded byte count plus its 4-byte length prefix; for
			// "abc" with one byte per character it is 3 + 4 = 7.
			uint extraInfoByte = (uint)StreamHelper.defaultEncoder_.GetByteCount(extraInfo) + sizeof(Int32);
			StreamHelper.Save(stream, extraInfoByte);
			StreamHelper.Save(stream, extraInfo);

			return true;
		}

		/// <summary>
		/// Writes the fixed fields only; extraInfo is not sent.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter	stream)
		{
			//------------------------------------------------------------------------
			StreamHelper.Save(stream, this.seqKey);
			//------------------------------------------------------------------------
			if( false == this.userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save(stream, this.promotionKey);

			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.promotionKey, bRequareByteOrder) )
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

				// tag >> 3 recovers the field number, so a tag built from 56416 gives 7052.
				ushort tempTag = (ushort)(tag >> 3);
				ushort lwType = (ushort)(tag & 0x07);
				switch(tempTag)
				{
				case 7052: // extraInfo
					{
						// The block size is read to move past it; the string load that follows
						// reads its own length prefix.
						uint nCalculatedSize = 0;
						if( false == StreamHelper.Load(stream, out nCalculatedSize, bRequareByteOrder) )
						{
							return false;
						}
						if( false == StreamHelper.Load(stream, out extraInfo, bRequareByteOrder) )
						{
							return false;
						}
					}
					break;
				// Other field numbers are skipped by wire type, so a reader can pass over entries
				// it does not know.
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
		/// Leaves extraInfo untouched, since it appears only in the optional section.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == this.userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			//------------------------------------------------------------------------
			if( false == StreamHelper.Load(stream, out this.promotionKey, bRequareByteOrder) )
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
		/// Writes extraInfo with the other fields, even though the binary form treats it as
		/// optional.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", this.seqKey));
			{
				System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
				if( false == this.userKey.SaveJSON(Json_userKey) )
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			Json_root.Add(new System.Net.Json.JsonStringValue("promotionKey", this.promotionKey));
			Json_root.Add(new System.Net.Json.JsonStringValue("extraInfo", this.extraInfo));
			return true;
		}
	}
}
