/*
 * Carries a list of byte values as a message with a fixed id and name, and converts it to and from
 * a binary stream and to JSON. The binary form is an int count, then one byte per entry, then an
 * optional-field section; Save writes that section as a single zero count byte, and Load reads it
 * and skips each entry. GetLength predicts the size Save produces. The WithoutOptional variants
 * read and write the same layout without that trailing section. Load appends to bumpHitList, so a
 * reused instance needs Clear first.
 */
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// DailyPinballBumperHitInfo
	public class DailyPinballBumperHitInfo : IDarMsg
	{
		public static uint	msgid_ = 3714766353;
		public static string	msgname_ = "CALVOBEX::CasinoStar::DailyPinballBumperHitInfo";
		public List<byte> bumpHitList = new List<byte>();
		
		/// 생성자
		public DailyPinballBumperHitInfo()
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
			bumpHitList.Clear();
		}

		/// 클리어
		public void Clear()
		{
			bumpHitList.Clear();
		}

		/// 메시지 생성
		public IDarMsg NewInstance()
		{
			return new DailyPinballBumperHitInfo();
		}

		/// byte stream으로 만들었을 때의 길이를 얻어낸다.
		public int GetLength()
		{
			int size = 0;
			// bumpHitList
			size += sizeof(int);
			// Each entry counts one byte, so 3 entries give 4 + 3 + 1 = 8 bytes.
			// SaveWithoutOptional writes 7 bytes for the same list because it omits the trailing
			// count byte.
			size += bumpHitList.Count * sizeof(byte);
			// OptionalList size
			size += sizeof(byte);
			return size;
		}

		/// byte stream에 쓰기
		public bool Save( System.IO.BinaryWriter stream)
		{
			// bumpHitList
			StreamHelper.Save(stream, bumpHitList.Count);
			for (int i = 0; i < bumpHitList.Count; ++i)
			{
				StreamHelper.Save(stream, bumpHitList[i]);
			}

			// optional
			byte optionalCount = 0;
			// A zero count tells Load that no optional entries follow.
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// byte stream에 쓰기
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream)
		{
			// bumpHitList
			StreamHelper.Save(stream, bumpHitList.Count);
			for (int i = 0; i < bumpHitList.Count; ++i)
			{
				StreamHelper.Save(stream, bumpHitList[i]);
			}
			return true;
		}

		/// byte stream에서 읽기
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// bumpHitList
			int bumpHitList_count = 0;
			// A failed read stops the method at once, and entries read before the failure stay in
			// bumpHitList.
			if (!StreamHelper.Load(stream, out bumpHitList_count, bRequareByteOrder)) return false;
			for (int i = 0; i < bumpHitList_count; ++i)
			{
				byte bumpHitList_value;
				if (!StreamHelper.Load(stream, out bumpHitList_value, bRequareByteOrder)) return false;
				bumpHitList.Add(bumpHitList_value);
			}

			// optional
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for (uint i = 0; i < optionalCount; ++i)
			{
				ushort operate = 0;
				if (!StreamHelper.Load(stream, out operate, bRequareByteOrder)) return false;

				// The low three bits of each header pick the payload to skip: 0 skips one byte, 1
				// two, 2 four and 3 eight, while 4 reads an int length and skips that many bytes.
				// A header of 0x0012 gives 2 and skips four bytes.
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
			// bumpHitList
			int bumpHitList_count = 0;
			if (!StreamHelper.Load(stream, out bumpHitList_count, bRequareByteOrder)) return false;
			for (int i = 0; i < bumpHitList_count; ++i)
			{
				byte bumpHitList_value;
				if (!StreamHelper.Load(stream, out bumpHitList_value, bRequareByteOrder)) return false;
				bumpHitList.Add(bumpHitList_value);
			}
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
			// bumpHitList
			JsonArrayCollection Json_bumpHitList = new JsonArrayCollection("bumpHitList");
			for (int i = 0; i < bumpHitList.Count; ++i)
			{
				// Each byte is written as a decimal string, so 7 becomes "7" in the bumpHitList
				// array.
				Json_bumpHitList.Add(new JsonStringValue(bumpHitList[i].ToString()));
			}
			Json_root.Add(Json_bumpHitList);
			return true;
		}
	}
}
