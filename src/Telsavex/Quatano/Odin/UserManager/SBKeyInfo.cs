using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	/// <summary>
	/// A gifted key. Save, SaveWithoutOptional, Load, LoadWithoutOptional, GetLength and SaveJSON
	/// must all keep the same field order: keyId, keyType, expireTime, senderFBId.
	/// </summary>
	public class SBKeyInfo : IDarMsg
	{
		public static uint msgid_ = 1488600962;
		public static string msgname_ = "Odin::UserManager::SBKeyInfo";

		// 육성 포인트 획득 키 번호
		public long keyId;

		// 키 형태
		public Int32 keyType;

		// 킥이 사라지는 날. UTC Time
		public Int32 expireTime;

		// 키를 선물해준 친구
		public string senderFBId;


		public SBKeyInfo()
		{
			// Init sets senderFBId to empty, so GetLength and Save never see a null string on a
			// new instance.
			Init();
		}


		public UInt32 GetMessageId()
		{
			return msgid_;
		}


		public string GetMessageName()
		{
			return msgname_;
		}


		public void Init() {
			keyId = 0;
			keyType = 0;
			expireTime = 0;
			senderFBId = string.Empty;
		}


		public void Clear() {
			keyId = 0;
			keyType = 0;
			expireTime = 0;
			senderFBId = string.Empty;
		}


		public IDarMsg NewInstance()
		{
			return new SBKeyInfo();
		}


		public int GetLength()
		{
			// Byte count of Save's output: 8 for keyId, 4 each for keyType and expireTime, the
			// encoded senderFBId plus its 4-byte length prefix, and 1 tag-count byte. If
			// senderFBId encodes to 5 bytes, the total is 8+4+4+5+4+1 = 26. SaveWithoutOptional
			// writes one byte less.
			int size_ = 0;

			// 육성 포인트 획득 키 번호
			size_ += 8;

			// 키 형태
			size_ += 4;

			// 킥이 사라지는 날. UTC Time
			size_ += 4;

			// 키를 선물해준 친구
			size_ += StreamHelper.defaultEncoder_.GetByteCount(senderFBId);
			size_ += 4; // string length bytes

			
			// Tags
			size_ += 1;

			return size_;
		}


		public bool Save(BinaryWriter stream)
		{
			// 육성 포인트 획득 키 번호
			StreamHelper.Save(stream, keyId);

			// 키 형태
			StreamHelper.Save(stream, keyType);

			// 킥이 사라지는 날. UTC Time
			StreamHelper.Save(stream, expireTime);

			// 키를 선물해준 친구
			StreamHelper.Save(stream, senderFBId);

			
			// Optional Tags
			byte tagCount_ = 0;

			StreamHelper.Save(stream, tagCount_);

			return true;
		}


		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// 육성 포인트 획득 키 번호
			StreamHelper.Save(stream, keyId);

			// 키 형태
			StreamHelper.Save(stream, keyType);

			// 킥이 사라지는 날. UTC Time
			StreamHelper.Save(stream, expireTime);

			// 키를 선물해준 친구
			StreamHelper.Save(stream, senderFBId);




			return true;
		}


		/// <summary>
		/// Returns false at the first read that fails. Fields read before that point keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// 육성 포인트 획득 키 번호
			if (StreamHelper.Load(stream, out keyId, bRequareByteOrder) == false)
			{
				return false;
			}

			// 키 형태
			if (StreamHelper.Load(stream, out keyType, bRequareByteOrder) == false)
			{
				return false;
			}

			// 킥이 사라지는 날. UTC Time
			if (StreamHelper.Load(stream, out expireTime, bRequareByteOrder) == false)
			{
				return false;
			}

			// 키를 선물해준 친구
			if (StreamHelper.Load(stream, out senderFBId, bRequareByteOrder) == false)
			{
				return false;
			}
			


			// Optional Tags
			byte TagCount_ = 0;
			if (!StreamHelper.Load(stream, out TagCount_, bRequareByteOrder))
			{
				return false;
			}
			// Optional tags are skipped, not stored. Each tag is a ushort header, and its type
			// bits give the payload size.
			for (uint i = 0; i < TagCount_; ++i)
			{
				ushort Temp_ = 0;
				if (!StreamHelper.Load(stream, out Temp_, bRequareByteOrder))
				{
					return false;
				}
				
				ushort type_ = (ushort)(Temp_ & MsgConst.SERIAL_BITMASK_TYPE);

				if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_ONE_BYTE)
				{
					StreamHelper.Skip(stream, 1);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_TWO_BYTE)
				{
					StreamHelper.Skip(stream, 2);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_FOUR_BYTE)
				{
					StreamHelper.Skip(stream, 4);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_EIGHT_BYTE)
				{
					StreamHelper.Skip(stream, 8);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_VARIABLE_LENGTH)
				{
					// A variable-length tag carries its own Int32 byte count ahead of the payload.
					int cnt_ = 0;

					if (!StreamHelper.Load(stream, out cnt_, bRequareByteOrder))
					{
						return false;
					}

					StreamHelper.Skip(stream, cnt_);
				}
			}
			
			return true;
		}


		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// 육성 포인트 획득 키 번호
			if (StreamHelper.Load(stream, out keyId, bRequareByteOrder) == false)
			{
				return false;
			}

			// 키 형태
			if (StreamHelper.Load(stream, out keyType, bRequareByteOrder) == false)
			{
				return false;
			}

			// 킥이 사라지는 날. UTC Time
			if (StreamHelper.Load(stream, out expireTime, bRequareByteOrder) == false)
			{
				return false;
			}

			// 키를 선물해준 친구
			if (StreamHelper.Load(stream, out senderFBId, bRequareByteOrder) == false)
			{
				return false;
			}



			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection JSON_root = new JsonObjectCollection();

			if (!SaveJSON(JSON_root))
			{
				return "{}";
			}

			return JSON_root.ToString();
		}


		/// <summary>
		/// keyId is written as a JSON string, not a number, so readers that hold JSON numbers as
		/// doubles still get the full 64-bit value.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// 육성 포인트 획득 키 번호
			Json_root.Add(new JsonStringValue("keyId", keyId.ToString()));

			// 키 형태
			Json_root.Add(new JsonNumericValue("keyType", keyType));

			// 킥이 사라지는 날. UTC Time
			Json_root.Add(new JsonNumericValue("expireTime", expireTime));

			// 키를 선물해준 친구
			Json_root.Add(new JsonStringValue("senderFBId", senderFBId));


			return true;
		}



	}

}
