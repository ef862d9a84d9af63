/*
 * Request message that names one item by its 64-bit number, together with a sequence value and a
 * UserKey, under a fixed id and name. Fields are written and read in the fixed order seqKey,
 * userKey, itemUniqueNo, and Save and Load must keep that order to match each other. The full
 * forms add the optional-field section after these fields. The nested UserKey sizes, writes, reads
 * and renders itself, and any failure in it is passed up as false.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// DelItem_Req
	public class DelItem_Req : IDarMsg
	{
		public static uint	msgid_ = 558684995;
		public static string	msgname_ = "CALVOBEX::CasinoStar::DelItem_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public long itemUniqueNo;
		
		/// 생성자
		public DelItem_Req()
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
			seqKey = 0;
			itemUniqueNo = 0;
		}

		/// 클리어
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			itemUniqueNo = 0;
		}

		/// 메시지 생성
		public IDarMsg NewInstance()
		{
			return new DelItem_Req();
		}

		/// byte stream으로 만들었을 때의 길이를 얻어낸다.
		public int GetLength()
		{
			// The size is 4 for seqKey, the UserKey's own length, 8 for itemUniqueNo and 1 for the
			// optional count, so a 12-byte UserKey gives 4 + 12 + 8 + 1 = 25.
			int size = 0;
			// seqKey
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
			// userKey
			if (!userKey.Save(stream))
			{
				// seqKey is already in the stream when the UserKey write fails, so the stream
				// holds a partial message.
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
			// userKey
			if (!userKey.Load(stream, bRequareByteOrder))
			{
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

				// Optional entries are skipped by the payload size encoded in the low three bits
				// of their header, so this reader passes over fields it does not store.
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
			// A failed SaveJSON yields "{}" rather than a partly filled object.
			if (!SaveJSON(Json_root))	return "{}";
			return Json_root.ToString();
		}
		
		/// JSON에 저장
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// userKey
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			// The UserKey becomes a nested object named userKey. itemUniqueNo follows as a decimal
			// string, so its full 64-bit value survives JSON readers that hold numbers as doubles.
			Json_root.Add(Json_userKey);
			// itemUniqueNo
			Json_root.Add(new JsonStringValue("itemUniqueNo", itemUniqueNo.ToString()));
			return true;
		}
	}

}
