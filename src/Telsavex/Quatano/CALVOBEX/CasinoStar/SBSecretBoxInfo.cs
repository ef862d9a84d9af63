/*
 * Carries seven int fields and one long field. It writes them to a binary stream in declaration
 * order and reads them back the same way, and it can also render them as a JSON object. Save
 * appends an optional-field count byte, always zero, after gaugePrize. Load reads that count and
 * discards any optional fields that follow it, so a stream holding extra fields still loads.
 * SaveWithoutOptional and LoadWithoutOptional leave the count byte out and work only with each
 * other. GetLength sizes the Save form, and ToString goes through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    // Message 'SBSecretBoxInfo'
	public class SBSecretBoxInfo : IDarMsg
	{
		/// <summary>
		/// Static and shared by all instances. GetMessageId and GetMessageName return these two
		/// values.
		/// </summary>
		public static uint msgid_ = 3247373134;
		public static string msgname_ = "CALVOBEX::CasinoStar::SBSecretBoxInfo";

		// Member
		public int needKeyType1;
		public int needKeyType2;
		public int needKeyType3;
		public int accuirePointType1;
		public int accuirePointType2;
		public int accuirePointType3;
		public int gaugePoint;
		/// <summary>
		/// The only 8-byte field. It is written and read as a long, and it appears in JSON as a
		/// string.
		/// </summary>
		public long gaugePrize;

		public SBSecretBoxInfo()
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
		/// The constructor calls Init. Clear sets the same eight zeros, so a cleared instance
		/// equals a new one.
		/// </summary>
		public void Init()
		{
			needKeyType1 = 0;
			needKeyType2 = 0;
			needKeyType3 = 0;
			accuirePointType1 = 0;
			accuirePointType2 = 0;
			accuirePointType3 = 0;
			gaugePoint = 0;
			gaugePrize = 0;
		}

		public void Clear()
		{
			needKeyType1 = 0;
			needKeyType2 = 0;
			needKeyType3 = 0;
			accuirePointType1 = 0;
			accuirePointType2 = 0;
			accuirePointType3 = 0;
			gaugePoint = 0;
			gaugePrize = 0;
		}

		/// <summary>
		/// Gives a fresh zeroed SBSecretBoxInfo, not a copy of the current values.
		/// </summary>
		public IDarMsg NewInstance() { return new SBSecretBoxInfo(); }

        /// <summary>
        /// 직렬화 해야할량
        /// </summary>
        public int GetLength()
		{
			// The Save form is seven 4-byte ints, one 8-byte long and the count byte: 7 × 4 + 8 +
			// 1 = 37 bytes. The form without the optional section is 36.
			int len = 0;
	
			len += sizeof(int);  // needKeyType1
			len += sizeof(int);  // needKeyType2
			len += sizeof(int);  // needKeyType3
			len += sizeof(int);  // accuirePointType1
			len += sizeof(int);  // accuirePointType2
			len += sizeof(int);  // accuirePointType3
			len += sizeof(int);  // gaugePoint
			len += sizeof(long);  // gaugePrize
			len += sizeof(byte); // optionalFlags_

			return len;
		}

		/// <summary>
		/// The stream has no field tags, so the order here and the order in Load must stay
		/// identical. Moving one field shifts every later value.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, needKeyType1);
			StreamHelper.Save(stream, needKeyType2);
			StreamHelper.Save(stream, needKeyType3);
			StreamHelper.Save(stream, accuirePointType1);
			StreamHelper.Save(stream, accuirePointType2);
			StreamHelper.Save(stream, accuirePointType3);
			StreamHelper.Save(stream, gaugePoint);
			StreamHelper.Save(stream, gaugePrize);

			// 옵션 필드들의 존재여부를 기록.
			byte optionalFlags_ = 0;
			
			// 존재여부를 기록하는 바이트 저장
			StreamHelper.Save(stream, optionalFlags_);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, needKeyType1);
			StreamHelper.Save(stream, needKeyType2);
			StreamHelper.Save(stream, needKeyType3);
			StreamHelper.Save(stream, accuirePointType1);
			StreamHelper.Save(stream, accuirePointType2);
			StreamHelper.Save(stream, accuirePointType3);
			StreamHelper.Save(stream, gaugePoint);
			StreamHelper.Save(stream, gaugePrize);
			return true;
		}

		/// <summary>
		/// Each out argument is assigned as it is read. If a read fails, the method returns false
		/// with the earlier fields already replaced and the later ones untouched.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out needKeyType1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out needKeyType2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out needKeyType3, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType3, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gaugePoint, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gaugePrize, bRequareByteOrder)) return false;

			byte optional_ = 0;
			// The count byte written by Save. Because Save always writes zero, a stream produced
			// by this class runs the loop below no times.
			if (!StreamHelper.Load(stream, out optional_, bRequareByteOrder)) return false;

            // 정의되지 않은 옵션 필드들을 건너뛰기
            for (uint i = 0; i < optional_; ++i)
            {
                ushort optionalFieldHeader = 0;
                if (!StreamHelper.Load(stream, out optionalFieldHeader, bRequareByteOrder)) return false;

                // Masks to the low three bits. Header 0x000B gives 0x0B & 7 = 3, so an 8-byte
                // value is skipped.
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
                        // A blob field stores its own 4-byte length, which must be read before its
                        // bytes can be skipped.
                        int blobSize = 0;
                        if (!StreamHelper.Load(stream, out blobSize, bRequareByteOrder)) return false;

                        StreamHelper.Skip(stream, blobSize);
                    }
                }
            }

            return true;
		}

		/// <summary>
		/// Stops after gaugePrize and reads no count byte, which is the layout SaveWithoutOptional
		/// writes.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out needKeyType1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out needKeyType2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out needKeyType3, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType1, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType2, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out accuirePointType3, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gaugePoint, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gaugePrize, bRequareByteOrder)) return false;

			return true;
		}

		// JSON으로 변환하여 문자열을 돌려준다.
		public override string ToString()
		{
			// Builds a fresh JSON object through SaveJSON and returns its text.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("needKeyType1", needKeyType1));
			Json_root.Add(new JsonNumericValue("needKeyType2", needKeyType2));
			Json_root.Add(new JsonNumericValue("needKeyType3", needKeyType3));
			Json_root.Add(new JsonNumericValue("accuirePointType1", accuirePointType1));
			Json_root.Add(new JsonNumericValue("accuirePointType2", accuirePointType2));
			Json_root.Add(new JsonNumericValue("accuirePointType3", accuirePointType3));
			Json_root.Add(new JsonNumericValue("gaugePoint", gaugePoint));
			// Unlike the int fields, gaugePrize goes out as a JSON string made by long.ToString().
			// For example, 1500 appears as "1500" in quotes, so a JSON reader has to parse it back
			// into a number.
			Json_root.Add(new JsonStringValue("gaugePrize", gaugePrize.ToString()));

			return true;
		}
	};
}
