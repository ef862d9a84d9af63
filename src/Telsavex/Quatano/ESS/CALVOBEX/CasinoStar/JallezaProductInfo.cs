/*
 * Holds one product record: two text keys, two Int32 amounts, two Int64 amounts, an Int32 rate and
 * a description. It moves the record to and from a binary stream through StreamHelper, and into
 * JSON through System.Net.Json. Save and Load use the same field order, followed by a one-byte
 * count of optional entries; Save always writes that count as zero, and Load reads and skips
 * whatever entries the count announces. The WithoutOptional pair keeps the field order but leaves
 * out the count byte, so data written by one pair must be read back by the same pair.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Every serialization method below lists the fields in the same order, so adding or moving a
    /// field in one of them without the others breaks the binary layout.
    /// </summary>
    public class JallezaProductInfo : IDarMsg
    {
       public  string id;
       public  string type;
       public  Int32 base_money;
       public  Int32 money;
       public  Int64 base_coin;
       public  Int64 coin;
       public  Int32 bonus_rate;
       public  string desc;
        /// <summary>
        /// Init gives the strings String.Empty instead of null before any Load or Save.
        /// </summary>
        public JallezaProductInfo()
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
       public void Init()
       {
           id = String.Empty;
           type = String.Empty;
           base_money = 0;
           money = 0;
           base_coin = 0;
           coin = 0;
           bonus_rate = 0;
           desc = String.Empty;
       }

       /// <summary>
       /// Sets the same defaults as Init, so both must change together when a field is added.
       /// </summary>
       public void Clear()
       {
           id = String.Empty;
           type = String.Empty;
           base_money = 0;
           money = 0;
           base_coin = 0;
           coin = 0;
           bonus_rate = 0;
           desc = String.Empty;
       }
       public IDarMsg NewInstance()
       {
           return new JallezaProductInfo();
       }

       /// <summary>
       /// Computes the byte size of the Save layout: each string is counted as a 4-byte prefix plus
       /// its encoded byte count, and each number by its size. The fixed part totals 41 bytes (four
       /// 4-byte prefixes or Int32 fields, four more Int32 or prefix slots, two 8-byte Int64
       /// fields, one count byte), plus the encoded lengths of id, type and desc.
       /// </summary>
       public Int32 GetLength()
       {
           Int32 iLength = 0;

           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(id);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(type);
           iLength += sizeof(Int32);
           iLength += sizeof(Int32);
           iLength += sizeof(Int64);
           iLength += sizeof(Int64);
           iLength += sizeof(Int32);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(desc);
           // This is the optional-entry count byte written by Save, so SaveWithoutOptional output
           // is one byte shorter than this total.
           iLength += sizeof(byte);

           return iLength;
       }
       public bool Save(System.IO.BinaryWriter stream)
       {
           StreamHelper.Save(stream, id);
           StreamHelper.Save(stream, type);
           StreamHelper.Save(stream, base_money);
           StreamHelper.Save(stream, money);
           StreamHelper.Save(stream, base_coin);
           StreamHelper.Save(stream, coin);
           StreamHelper.Save(stream, bonus_rate);
           StreamHelper.Save(stream, desc);

           // The count is always zero, so Save never writes optional entries.
           byte iOptionalDataCount = 0;
           StreamHelper.Save(stream, iOptionalDataCount);

           return true;
       }
       public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
       {
           StreamHelper.Save(stream, id);
           StreamHelper.Save(stream, type);
           StreamHelper.Save(stream, base_money);
           StreamHelper.Save(stream, money);
           StreamHelper.Save(stream, base_coin);
           StreamHelper.Save(stream, coin);
           StreamHelper.Save(stream, bonus_rate);
           StreamHelper.Save(stream, desc);
           return true;
       }
       /// <summary>
       /// Reads the fields in Save order and returns false at the first failed read. Fields read
       /// before the failure already hold the new values, and later fields keep their previous
       /// ones.
       /// </summary>
       public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
       {
           

           if (!StreamHelper.Load(stream, out id, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out base_money, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out money, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out base_coin, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out coin, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out bonus_rate, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out desc, bRequareByteOrder))
            {
                return false;
            }

			byte iOptionalDataCount = 0;
			//datacount
			if (!StreamHelper.Load(stream, out iOptionalDataCount, bRequareByteOrder))
			{
				return false;
			}

			// Optional entries are not stored. Each one starts with a UInt16 tag whose low three
			// bits decide how many bytes to skip.
			for (uint i = 0; i < iOptionalDataCount; ++i)
			{
				//datatype
				UInt16 datatype = 0;
				if (!StreamHelper.Load(stream, out datatype, bRequareByteOrder))
				{
					return false;
				}

				// Example: a tag of 0x001B gives 0x1B & 7 = 3, so 8 bytes are skipped.
				UInt16 state = (UInt16)(datatype & 7);

				if ( state == 0 )
				{
                    StreamHelper.Skip(stream,sizeof(Byte));
				}
				else if (state == 1)
				{
                    StreamHelper.Skip(stream,sizeof(short));
				}
				else if (state == 2)
				{
                    StreamHelper.Skip(stream, sizeof(Int32));
				}
				else if (state == 3)
				{
                    StreamHelper.Skip(stream,sizeof(Int64));
				}
				else if (state == 4)
				{
					// State 4 entries carry an Int32 length followed by that many bytes. States 5
					// to 7 match no branch, so nothing after the tag is skipped.
					Int32 iSize = 0;
					//size
			        if (!StreamHelper.Load(stream, out iSize, bRequareByteOrder))
			        {
				        return false;
			        }
                    StreamHelper.Skip(stream,iSize);
				}
			}

           return true;
       }

       /// <summary>
       /// Reads the eight fields with no count byte after them, which matches the layout written by
       /// SaveWithoutOptional.
       /// </summary>
       public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
       {
           

           if (!StreamHelper.Load(stream, out id, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out base_money, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out money, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out base_coin, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out coin, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out bonus_rate, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out desc, bRequareByteOrder))
            {
                return false;
            }

           return true;
       }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }
        /// <summary>
        /// Appends to the caller's collection without clearing it. The Int64 fields are written as
        /// strings through ToString, while the Int32 fields are written as JSON numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("id", id));
            Json_root.Add(new JsonStringValue("type", type));
            Json_root.Add(new JsonNumericValue("base_money", base_money));
            Json_root.Add(new JsonNumericValue("money", money));
            Json_root.Add(new JsonStringValue("base_coin", base_coin.ToString()));
            Json_root.Add(new JsonStringValue("coin", coin.ToString()));
            Json_root.Add(new JsonNumericValue("bonus_rate", bonus_rate));
            Json_root.Add(new JsonStringValue("desc", desc));

            return true;
        }

        /// <summary>
        /// These statics are public and not readonly. GetMessageId and GetMessageName return them
        /// for every instance.
        /// </summary>
        public static UInt32 msgid_ = 0x402418bd;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JallezaProductInfo";
    }
}
