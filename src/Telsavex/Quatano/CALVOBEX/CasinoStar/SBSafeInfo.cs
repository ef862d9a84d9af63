/*
 * Holds five integer fields and converts them to and from a binary stream, in a fixed order, and
 * to a JSON object. Save writes the five values and then one count byte for optional fields, which
 * is always zero. Load reads the values back in the same order, reads that count and then skips
 * any optional fields it announces. SaveWithoutOptional and LoadWithoutOptional leave out the
 * count byte, so each must be paired with the other. GetLength gives the size of the Save form,
 * and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    // Message 'SBSafeInfo'
	public class SBSafeInfo : IDarMsg
	{
		/// <summary>
		/// Static, so every instance returns this id from GetMessageId, and the name on the next
		/// line from GetMessageName.
		/// </summary>
		public static uint msgid_ = 2875574840;
		public static string msgname_ = "CALVOBEX::CasinoStar::SBSafeInfo";

		// Member
		public int safeType;
		public int maxSafeStoneCnt;
		public int safeStone1;
		public int safeStone2;
		public int safeStone3;

		public SBSafeInfo()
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
		/// Init and Clear assign the same zeros, and the constructor runs Init, so a new instance
		/// and a cleared one hold equal values.
		/// </summary>
		public void Init()
		{
			safeType = 0;
			maxSafeStoneCnt = 0;
			safeStone1 = 0;
			safeStone2 = 0;
			safeStone3 = 0;
		}

		public void Clear()
		{
			safeType = 0;
			maxSafeStoneCnt = 0;
			safeStone1 = 0;
			safeStone2 = 0;
			safeStone3 = 0;
		}

		/// <summary>
		/// Returns a new zeroed instance, not a copy of this one's fields.
		/// </summary>
		public IDarMsg NewInstance() { return new SBSafeInfo(); }

        /// <summary>
        /// 직렬화 해야할량
        /// </summary>
        public int GetLength()
		{
			// Counts the Save form: five 4-byte ints plus the count byte, 5 × 4 + 1 = 21 bytes.
			// SaveWithoutOptional writes one byte fewer, 20.
			int len = 0;
	
			len += sizeof(int);  // safeType
			len += sizeof(int);  // maxSafeStoneCnt
			len += sizeof(int);  // safeStone1
			len += sizeof(int);  // safeStone2
			len += sizeof(int);  // safeStone3
			len += sizeof(byte); // optionalFlags_

			return len;
		}

		/// <summary>
		/// The stream carries no field names, so this write order must match the read order in Load
		/// exactly.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, safeType);
			StreamHelper.Save(stream, maxSafeStoneCnt);
			StreamHelper.Save(stream, safeStone1);
			StreamHelper.Save(stream, safeStone2);
			StreamHelper.Save(stream, safeStone3);

			// 옵션 필드들의 존재여부를 기록.
			byte optionalFlags_ = 0;
			
			// 존재여부를 기록하는 바이트 저장
			StreamHelper.Save(stream, optionalFlags_);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, safeType);
			StreamHelper.Save(stream, maxSafeStoneCnt);
			StreamHelper.Save(stream, safeStone1);
			StreamHelper.Save(stream, safeStone2);
			StreamHelper.Save(stream, safeStone3);
			return true;
		}

		/// <summary>
		/// Fields are assigned one at a time, so on a false return the fields read before the
		/// failure keep their new values and the rest keep their old ones. bRequareByteOrder is
		/// passed unchanged to every read, including the optional headers and blob sizes.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out safeType, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxSafeStoneCnt, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone3, bRequareByteOrder)) return false;

			byte optional_ = 0;
			if (!StreamHelper.Load(stream, out optional_, bRequareByteOrder)) return false;

            // 정의되지 않은 옵션 필드들을 건너뛰기
            for (uint i = 0; i < optional_; ++i)
            {
                ushort optionalFieldHeader = 0;
                if (!StreamHelper.Load(stream, out optionalFieldHeader, bRequareByteOrder)) return false;

                // Only the low three bits of the header choose the payload size. For example,
                // header 0x0012 gives 0x12 & 7 = 2, so four bytes are skipped.
                ushort optionalFieldType = (ushort)(optionalFieldHeader & 0x0007);

                {
                    if (optionalFieldType == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else if (optionalFieldType == 1)
                        StreamHelper.Skip(stream, sizeof(short));
                    else if (optionalFieldType == 2)
                        StreamHelper.Skip(stream, sizeof(Int32));
                    else if (optionalFieldType == 3)
                        StreamHelper.Skip(stream, sizeof(Int64));
                    else if (optionalFieldType == 4)
                    {
                        // Type 4 is a blob: a 4-byte length is read first, and that many bytes are
                        // then skipped.
                        int blobSize = 0;
                        if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;

                        StreamHelper.Skip(stream, blobSize);
                    }
                }
            }

            return true;
		}

		/// <summary>
		/// Reads the five ints but no count byte, so it matches SaveWithoutOptional. Used on a Save
		/// stream, it would leave the count byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out safeType, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxSafeStoneCnt, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out safeStone3, bRequareByteOrder)) return false;

			return true;
		}

		// JSON으로 변환하여 문자열을 돌려준다.
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Adds each field as a numeric JSON value under its own field name, then returns true.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("safeType", safeType));
			Json_root.Add(new JsonNumericValue("maxSafeStoneCnt", maxSafeStoneCnt));
			Json_root.Add(new JsonNumericValue("safeStone1", safeStone1));
			Json_root.Add(new JsonNumericValue("safeStone2", safeStone2));
			Json_root.Add(new JsonNumericValue("safeStone3", safeStone3));

			return true;
		}
	};
}
