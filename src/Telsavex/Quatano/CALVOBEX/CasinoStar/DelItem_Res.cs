/*
 * Mirrors the DelItem_Req layout with an errorcode added after seqKey, under its own fixed id and
 * name. The binary order is seqKey, errorcode, userKey, itemUniqueNo. The full Save and Load forms
 * add an optional-field section, which is written empty and skipped on read. JSON output holds the
 * same fields, with the UserKey as a nested object. Every save and load step stops at the first
 * failure and returns false.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// DelItem_Res
	public class DelItem_Res : IDarMsg
	{
		public static uint	msgid_ = 1472865195;
		public static string	msgname_ = "CALVOBEX::CasinoStar::DelItem_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public long itemUniqueNo;
		
		/// 생성자
		public DelItem_Res()
		{
			Init();
		}

		/// 메시지 식별자를 얻는다
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// 메시지의 이름을 얻는다
		public string GetMessageName()
		{
			return msgname_;
		}

		/// 초기화
		public void Init()
		{
			// Init zeroes the value fields, including errorcode; Clear also empties userKey.
			seqKey = 0;
			errorcode = 0;
			itemUniqueNo = 0;
		}

		/// 클리어
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			itemUniqueNo = 0;
		}

		/// 메시지 생성
		public IDarMsg NewInstance()
		{
			return new DelItem_Res();
		}

		/// byte stream으로 만들었을 때의 길이를 얻어낸다.
		public int GetLength()
		{
			// With a 12-byte UserKey the size is 4 + 4 + 12 + 8 + 1 = 29 bytes, and
			// SaveWithoutOptional writes one byte fewer.
			int size = 0;
			// seqKey
			size += sizeof(uint);
			// errorcode
			size += sizeof(uint);
			// userKey
			size += userKey.GetLength();
			// itemUniqueNo
			size += sizeof(long);
			// OptionalList size
			size += sizeof(byte);
			return size;
		}

		/// byte stream에 쓰기
		public bool Save( System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// errorcode
			StreamHelper.Save(stream, errorcode);
			// userKey
			if (!userKey.Save(stream))
			{
				// seqKey and errorcode are already in the stream when this failure returns.
				return false;
			}
			// itemUniqueNo
			StreamHelper.Save(stream, itemUniqueNo);

			// optional
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// byte stream에 쓰기
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream)
		{
			// seqKey
			StreamHelper.Save(stream, seqKey);
			// errorcode
			StreamHelper.Save(stream, errorcode);
			// userKey
			if (!userKey.Save(stream))
			{
				return false;
			}
			// itemUniqueNo
			StreamHelper.Save(stream, itemUniqueNo);
			return true;
		}

		/// byte stream에서 읽기
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			// errorcode
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			// userKey
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				// A UserKey read failure leaves seqKey and errorcode holding the values read from
				// the stream.
				return false;
			}
			// itemUniqueNo
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) return false;

			// optional
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for (uint i = 0; i < optionalCount; ++i)
			{
				ushort operate = 0;
				if (!StreamHelper.Load(stream, out operate, bRequareByteOrder)) return false;

				// A header of 0x0004 gives type 4, so an int length is read and that many bytes
				// are skipped; lower types skip a fixed width.
				ushort type = (ushort)(operate & 0x7);
				if (type == 0)	StreamHelper.Skip(stream, sizeof(byte));
				else if (type == 1)	StreamHelper.Skip( stream, sizeof(ushort));
				else if (type == 2)	StreamHelper.Skip( stream, sizeof(uint));
				else if (type == 3)	StreamHelper.Skip( stream, sizeof(ulong));
				else if (type == 4)
				{
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) return false;
					StreamHelper.Skip( stream, len);
				}
			}
			return true;
		}

		/// byte stream에서 읽기
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// seqKey
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			// errorcode
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			// userKey
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// itemUniqueNo
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) return false;
			return true;
		}

		/// JSON으로 보내기위해 문자열로 만든다
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))	return "{}";
			return Json_root.ToString();
		}
		
		/// JSON에 저장
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// errorcode
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			// userKey
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// By here seqKey and errorcode have been added as numbers, cast to long so values
			// above 2,147,483,647 stay positive. If the UserKey fails, ToString falls back to
			// "{}".
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			// itemUniqueNo
			Json_root.Add(new JsonStringValue("itemUniqueNo", itemUniqueNo.ToString()));
			// itemUniqueNo was added as a decimal string, so its exact 64-bit value is kept.
			return true;
		}
	}

}
