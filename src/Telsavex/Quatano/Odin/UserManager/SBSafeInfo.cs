using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	/// <summary>
	/// Stone counts held in one safe. Every field is a fixed 4-byte Int32, so the encoded size
	/// never depends on the values.
	/// </summary>
	public class SBSafeInfo : IDarMsg
	{
		public static uint msgid_ = 789306887;
		public static string msgname_ = "Odin::UserManager::SBSafeInfo";

		// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
		public Int32 safeType;

		// 보관할 수 있는 최대 석갯수
		public Int32 maxSafeStoneCnt;

		// 전설의 석 회수
		public Int32 safeStone1;

		// 기적의 석 회수
		public Int32 safeStone2;

		// 축복의 석 회수
		public Int32 safeStone3;


		public SBSafeInfo()
		{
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
			safeType = 0;
			maxSafeStoneCnt = 0;
			safeStone1 = 0;
			safeStone2 = 0;
			safeStone3 = 0;
		}


		public void Clear() {
			safeType = 0;
			maxSafeStoneCnt = 0;
			safeStone1 = 0;
			safeStone2 = 0;
			safeStone3 = 0;
		}


		public IDarMsg NewInstance()
		{
			return new SBSafeInfo();
		}


		public int GetLength()
		{
			// Five Int32 fields at 4 bytes each plus the 1-byte tag count: 5*4+1 = 21 bytes for
			// Save. SaveWithoutOptional writes 20.
			int size_ = 0;

			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			size_ += 4;

			// 보관할 수 있는 최대 석갯수
			size_ += 4;

			// 전설의 석 회수
			size_ += 4;

			// 기적의 석 회수
			size_ += 4;

			// 축복의 석 회수
			size_ += 4;
			
			// Tags
			size_ += 1;

			return size_;
		}


		public bool Save(BinaryWriter stream)
		{
			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			StreamHelper.Save(stream, safeType);

			// 보관할 수 있는 최대 석갯수
			StreamHelper.Save(stream, maxSafeStoneCnt);

			// 전설의 석 회수
			StreamHelper.Save(stream, safeStone1);

			// 기적의 석 회수
			StreamHelper.Save(stream, safeStone2);

			// 축복의 석 회수
			StreamHelper.Save(stream, safeStone3);

			
			// Optional Tags
			byte tagCount_ = 0;

			// Save always writes zero tags. Load on the reading side accepts any count up to 255
			// and skips those tags.
			StreamHelper.Save(stream, tagCount_);

			return true;
		}


		/// <summary>
		/// This form has no tag-count byte, so its output must be read with LoadWithoutOptional.
		/// Load would take the next byte of the stream as a tag count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			StreamHelper.Save(stream, safeType);

			// 보관할 수 있는 최대 석갯수
			StreamHelper.Save(stream, maxSafeStoneCnt);

			// 전설의 석 회수
			StreamHelper.Save(stream, safeStone1);

			// 기적의 석 회수
			StreamHelper.Save(stream, safeStone2);

			// 축복의 석 회수
			StreamHelper.Save(stream, safeStone3);




			return true;
		}


		/// <summary>
		/// Reads fields in the order Save writes them. On a short stream it returns false at the
		/// first missing field, and fields read before that keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			if (StreamHelper.Load(stream, out safeType, bRequareByteOrder) == false)
			{
				return false;
			}

			// 보관할 수 있는 최대 석갯수
			if (StreamHelper.Load(stream, out maxSafeStoneCnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// 전설의 석 회수
			if (StreamHelper.Load(stream, out safeStone1, bRequareByteOrder) == false)
			{
				return false;
			}

			// 기적의 석 회수
			if (StreamHelper.Load(stream, out safeStone2, bRequareByteOrder) == false)
			{
				return false;
			}

			// 축복의 석 회수
			if (StreamHelper.Load(stream, out safeStone3, bRequareByteOrder) == false)
			{
				return false;
			}
			


			// Optional Tags
			byte TagCount_ = 0;
			if (!StreamHelper.Load(stream, out TagCount_, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < TagCount_; ++i)
			{
				ushort Temp_ = 0;
				if (!StreamHelper.Load(stream, out Temp_, bRequareByteOrder))
				{
					return false;
				}
				
				// Only the type bits of the header decide how many payload bytes follow. The other
				// header bits are not read here.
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
			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			if (StreamHelper.Load(stream, out safeType, bRequareByteOrder) == false)
			{
				return false;
			}

			// 보관할 수 있는 최대 석갯수
			if (StreamHelper.Load(stream, out maxSafeStoneCnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// 전설의 석 회수
			if (StreamHelper.Load(stream, out safeStone1, bRequareByteOrder) == false)
			{
				return false;
			}

			// 기적의 석 회수
			if (StreamHelper.Load(stream, out safeStone2, bRequareByteOrder) == false)
			{
				return false;
			}

			// 축복의 석 회수
			if (StreamHelper.Load(stream, out safeStone3, bRequareByteOrder) == false)
			{
				return false;
			}



			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection JSON_root = new JsonObjectCollection();

			// SaveJSON in this class always returns true, so ToString never returns the "{}"
			// fallback here.
			if (!SaveJSON(JSON_root))
			{
				return "{}";
			}

			return JSON_root.ToString();
		}


		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// 금고 타입. 금고 20: 개별 금고20의 정보를 내려준다.
			Json_root.Add(new JsonNumericValue("safeType", safeType));

			// 보관할 수 있는 최대 석갯수
			Json_root.Add(new JsonNumericValue("maxSafeStoneCnt", maxSafeStoneCnt));

			// 전설의 석 회수
			Json_root.Add(new JsonNumericValue("safeStone1", safeStone1));

			// 기적의 석 회수
			Json_root.Add(new JsonNumericValue("safeStone2", safeStone2));

			// 축복의 석 회수
			Json_root.Add(new JsonNumericValue("safeStone3", safeStone3));


			return true;
		}



	}

}
