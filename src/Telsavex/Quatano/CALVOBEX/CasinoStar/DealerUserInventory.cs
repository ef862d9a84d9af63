/*
 * Wraps a list of DealerInfo records as a message with a fixed id and name, serialised to a binary
 * stream and to JSON. Each record writes, reads, sizes and renders itself. This class only adds
 * the int count before the records and, in the full form, the optional-field section after them.
 * Save and Load stop at the first record that fails and return false, leaving bytes already
 * written in the stream or records already read in the list. Init leaves dealerInfos untouched
 * while Clear empties it, and Load appends, so call Clear before reusing an instance for reading.
 */
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// DealerUserInventory
	public class DealerUserInventory : IDarMsg
	{
		public static uint	msgid_ = 2991990946;
		public static string	msgname_ = "CALVOBEX::CasinoStar::DealerUserInventory";
		public List<Telsavex.Quatano.Odin.HostManager.DealerInfo> dealerInfos = new List<Telsavex.Quatano.Odin.HostManager.DealerInfo>();
		
		/// 생성자
		public DealerUserInventory()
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
		}

		/// 클리어
		public void Clear()
		{
			dealerInfos.Clear();
		}

		/// 메시지 생성
		public IDarMsg NewInstance()
		{
			return new DealerUserInventory();
		}

		/// byte stream으로 만들었을 때의 길이를 얻어낸다.
		public int GetLength()
		{
			int size = 0;
			// dealerInfos
			size += sizeof(int);
			// The size is the 4-byte count, plus each record's own GetLength, plus one byte for
			// the optional count, so two 10-byte records give 4 + 20 + 1 = 25.
			for (int i = 0; i < dealerInfos.Count; ++i) size += dealerInfos[i].GetLength();
			// OptionalList size
			size += sizeof(byte);
			return size;
		}

		/// byte stream에 쓰기
		public bool Save( System.IO.BinaryWriter stream)
		{
			// dealerInfos
			int dealerInfos_Size = dealerInfos.Count;
			StreamHelper.Save(stream, dealerInfos_Size);
			for (int i = 0; i < dealerInfos_Size; ++i)
			{
				if (!dealerInfos[i].Save(stream))
				{
					return false;
				}
			}

			// optional
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// byte stream에 쓰기
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream)
		{
			// dealerInfos
			int dealerInfos_Size = dealerInfos.Count;
			StreamHelper.Save(stream, dealerInfos_Size);
			for (int i = 0; i < dealerInfos_Size; ++i)
			{
				if (!dealerInfos[i].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		/// byte stream에서 읽기
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// dealerInfos
			int dealerInfos_count = 0;
			if (!StreamHelper.Load(stream, out dealerInfos_count, bRequareByteOrder)) return false;
			for (int i = 0; i < dealerInfos_count; ++i)
			{
				Telsavex.Quatano.Odin.HostManager.DealerInfo dealerInfos_value = new Telsavex.Quatano.Odin.HostManager.DealerInfo();
				// Each record is built fresh and added only after its Load succeeds, so a record
				// that fails to load never enters the list.
				if (!dealerInfos_value.Load(stream, bRequareByteOrder)) return false;
				dealerInfos.Add(dealerInfos_value);
			}

			// optional
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for (uint i = 0; i < optionalCount; ++i)
			{
				ushort operate = 0;
				if (!StreamHelper.Load(stream, out operate, bRequareByteOrder)) return false;

				// Optional entries are skipped by the width their header's low three bits select:
				// values 0 to 3 mean 1, 2, 4 or 8 bytes, and 4 means a length-prefixed block. None
				// of these entries are stored on this message.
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
			// dealerInfos
			int dealerInfos_count = 0;
			if (!StreamHelper.Load(stream, out dealerInfos_count, bRequareByteOrder)) return false;
			for (int i = 0; i < dealerInfos_count; ++i)
			{
				Telsavex.Quatano.Odin.HostManager.DealerInfo dealerInfos_value = new Telsavex.Quatano.Odin.HostManager.DealerInfo();
				if (!dealerInfos_value.Load(stream, bRequareByteOrder)) return false;
				dealerInfos.Add(dealerInfos_value);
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
			// dealerInfos
			JsonArrayCollection Json_dealerInfos = new JsonArrayCollection("dealerInfos");
			for (int i = 0; i < dealerInfos.Count; ++i)
			{
				JsonObjectCollection Json_dealerInfos_c = new JsonObjectCollection();
				// If any record's SaveJSON fails, the method returns false before the array is
				// added to the root, and ToString then returns "{}".
				if (!dealerInfos[i].SaveJSON(Json_dealerInfos_c))
				{
					return false;
				}
				Json_dealerInfos.Add(Json_dealerInfos_c);
			}
			Json_root.Add(Json_dealerInfos);
			return true;
		}
	}
}
