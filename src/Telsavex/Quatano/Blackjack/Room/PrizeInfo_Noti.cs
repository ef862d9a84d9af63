/*
 * Defines a notification carrying a room id, a pay code string and a 64-bit prize value, and
 * converts it to and from binary streams and JSON. Save writes the three fields in order and then
 * a zero option count. Load reads the same fields and then passes over any tagged optional entries
 * that follow. The WithoutOptional pair reads and writes the fields without the option-count byte,
 * so a stream must be read with the variant that matches how it was written.
 */
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Blackjack.Room
{
    [Serializable]
    public class PrizeInfo_Noti:IDarMsg
    {
		/// <summary>
		/// Static, so every instance reports the same id through GetMessageId.
		/// </summary>
		public static uint msgid_ = 3694546167u;
		public static string msgname_ = "Blackjack::Room::PrizeInfo_Noti";
		public UInt32 nRoomId;
		public String strPayCode;
		public Int64 nPrizeValue;
        public PrizeInfo_Noti()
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
        
        public void Init()
        {
			nRoomId = 0;
			strPayCode = String.Empty;
			nPrizeValue = 0;
		}
        /// <summary>
        /// Resets the fields to the same values that Init sets.
        /// </summary>
        public void Clear()
        {
			nRoomId = 0;
			strPayCode = String.Empty;
			nPrizeValue = 0;
		}
        

        public Telsavex.Quatano.IDarMsg NewInstance()
        {
            return new PrizeInfo_Noti();
        }

        public int GetLength()
        {
            // Sums the byte sizes Save produces. For example, a pay code that encodes to 5 bytes
            // gives 4+4+5+8+1 = 22.
            int len = 0;
            len += (int)4;
            len += (int)4;
            len += (int)StreamHelper.defaultEncoder_.GetByteCount(strPayCode);
            len += (int)8;
            // This byte is the option count, so the total matches Save and is one byte more than
            // SaveWithoutOptional writes.
            len += (int)1;
            return len;
        }
        
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, strPayCode);
            StreamHelper.Save(stream, nPrizeValue);
            // Save always writes zero options, so loading its own output never enters the option
            // loop in Load.
            byte nOptionCount = 0;
            StreamHelper.Save(stream, nOptionCount);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, strPayCode);
			StreamHelper.Save(stream, nPrizeValue);
			return true;
		}

        /// <summary>
        /// Each read receives bRequareByteOrder unchanged.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Stops at the first failed read. Fields read before the failure keep their new
            // values.
            if( false == StreamHelper.Load(stream,out nRoomId, bRequareByteOrder))
                return false;
            if( false == StreamHelper.Load(stream,out strPayCode, bRequareByteOrder))
                return false;
            if( false == StreamHelper.Load(stream,out nPrizeValue, bRequareByteOrder))
                return false;
            byte nOptionCount = 0;
            if (false == StreamHelper.Load(stream, out nOptionCount, bRequareByteOrder))
                return false;
            // Each option begins with a 16-bit tag word. Only its low bits, selected by
            // s_MaxRangeUnsignedInt3, decide how many bytes to skip. A type that matches none of
            // the branches consumes only its tag word.
            for (uint cur_option = 0; cur_option < nOptionCount; ++cur_option)
            {
                ushort nTypeAndTag = 0;
                if (false == StreamHelper.Load(stream, out nTypeAndTag, bRequareByteOrder))
                    return false;

                UInt16 nType = (UInt16)(nTypeAndTag & StreamHelper.s_MaxRangeUnsignedInt3);

                if ((UInt16)StreamHelper.Types.INT8 == nType)
                {
                    StreamHelper.Skip(stream, (Int32)StreamHelper.s_sizeof_INT8);
                }
                else if ((UInt16)StreamHelper.Types.INT16 == nType)
                {
                    StreamHelper.Skip(stream, (Int32)StreamHelper.s_sizeof_INT16);
                }
                else if ((UInt16)StreamHelper.Types.INT32 == nType)
                {
                    StreamHelper.Skip(stream, (Int32)StreamHelper.s_sizeof_INT32);
                }
                else if ((UInt16)StreamHelper.Types.INT64 == nType)
                {
                    StreamHelper.Skip(stream, (Int32)StreamHelper.s_sizeof_INT64);
                }
                else if ((UInt16)StreamHelper.Types.LENGTH_INT32 == nType)
                {
                    // A length-typed option carries its own int size, which is read first and then
                    // skipped.
                    int Length = 0;
                    if (false == StreamHelper.Load(stream, out Length, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, Length);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( false == StreamHelper.Load(stream,out nRoomId, bRequareByteOrder))
                return false;
            if( false == StreamHelper.Load(stream,out strPayCode, bRequareByteOrder))
                return false;
            if( false == StreamHelper.Load(stream,out nPrizeValue, bRequareByteOrder))
                return false;

            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection collection = new JsonObjectCollection();
            if (SaveJSON(collection) == false)
            {
                return "{}";
            }
            else
            {
                return collection.ToString();
            }
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The unsigned room id is widened to long for the numeric JSON value.
            Json_root.Add(new JsonNumericValue("nRoomId",(long)nRoomId));
            Json_root.Add(new JsonStringValue("strPayCode",strPayCode));
            // The prize value is written as a decimal string rather than a number, so 1500 appears
            // as "1500".
            Json_root.Add(new JsonStringValue("nPrizeValue",nPrizeValue.ToString()));
            return true;
        }

    }
}
