/*
 * Holds a purchase result made of an Int32 code and four strings. It serializes the result to a
 * binary stream through StreamHelper and renders it as JSON through System.Net.Json. Save and Load
 * share one field order followed by a one-byte optional-entry count: Save writes the count as
 * zero, and Load skips any entries the count announces. The WithoutOptional pair drops the count
 * byte, so a stream must be read back with the pair that wrote it.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Save, Load, the WithoutOptional pair and GetLength must all list retcode, cashreal,
    /// cashbonus, chargeno and retmsg in the same order.
    /// </summary>
    public class JallezaPurchaseWbItemResult : IDarMsg
    {
       public  Int32 retcode;
       public  string cashreal;
       public  string cashbonus;
       public  string chargeno;
       public  string retmsg;
        public JallezaPurchaseWbItemResult()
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
           retcode = 0;
           cashreal = String.Empty;
           cashbonus = String.Empty;
           chargeno = String.Empty;
           retmsg = String.Empty;
       }

       public void Clear()
       {
           retcode = 0;
           cashreal = String.Empty;
           cashbonus = String.Empty;
           chargeno = String.Empty;
           retmsg = String.Empty;
       }
       public IDarMsg NewInstance()
       {
           return new JallezaPurchaseWbItemResult();
       }

       /// <summary>
       /// Counts retcode as 4 bytes and each of the four strings as a 4-byte prefix plus its
       /// encoded bytes, then adds one count byte. The fixed part is 4 + 4 × 4 + 1 = 21 bytes, and
       /// the string byte counts are added on top. The total matches Save, not SaveWithoutOptional.
       /// </summary>
       public Int32 GetLength()
       {
           Int32 iLength = 0;

           iLength += sizeof(Int32);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(cashreal);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(cashbonus);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(chargeno);
           iLength += sizeof(Int32);
           iLength += StreamHelper.defaultEncoder_.GetByteCount(retmsg);
           iLength += sizeof(byte);

           return iLength;
       }
       public bool Save(System.IO.BinaryWriter stream)
       {
           StreamHelper.Save(stream, retcode);
           StreamHelper.Save(stream, cashreal);
           StreamHelper.Save(stream, cashbonus);
           StreamHelper.Save(stream, chargeno);
           StreamHelper.Save(stream, retmsg);

           // The count is always zero, so no optional entries follow the fields.
           byte iOptionalDataCount = 0;
           StreamHelper.Save(stream, iOptionalDataCount);

           return true;
       }
       public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
       {
           StreamHelper.Save(stream, retcode);
           StreamHelper.Save(stream, cashreal);
           StreamHelper.Save(stream, cashbonus);
           StreamHelper.Save(stream, chargeno);
           StreamHelper.Save(stream, retmsg);
           return true;
       }
       /// <summary>
       /// Stops at the first failed read and returns false. Fields already read keep their new
       /// values, and later fields keep their previous ones.
       /// </summary>
       public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
       {
           

           if (!StreamHelper.Load(stream, out retcode, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out cashreal, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out cashbonus, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out chargeno, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out retmsg, bRequareByteOrder))
            {
                return false;
            }

			byte iOptionalDataCount = 0;
			//datacount
			if (!StreamHelper.Load(stream, out iOptionalDataCount, bRequareByteOrder))
			{
				return false;
			}

			for (uint i = 0; i < iOptionalDataCount; ++i)
			{
				//datatype
				UInt16 datatype = 0;
				if (!StreamHelper.Load(stream, out datatype, bRequareByteOrder))
				{
					return false;
				}

				// Only the low three bits of the tag matter. For example, tag 0x000A gives 0xA & 7
				// = 2, so 4 bytes are skipped.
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
					// State 4 is the only variable-size case: an Int32 length is read first, then
					// that many bytes are skipped. Tags with states 5 to 7 skip nothing after the
					// tag.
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
       /// Expects no count byte after retmsg, which matches SaveWithoutOptional.
       /// </summary>
       public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
       {
           

           if (!StreamHelper.Load(stream, out retcode, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out cashreal, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out cashbonus, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out chargeno, bRequareByteOrder))
            {
                return false;
            }
           

           if (!StreamHelper.Load(stream, out retmsg, bRequareByteOrder))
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
        /// Adds five entries to the caller's collection without clearing it. Only retcode is a JSON
        /// number; the other four are JSON strings.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("retcode", retcode));
            Json_root.Add(new JsonStringValue("cashreal", cashreal));
            Json_root.Add(new JsonStringValue("cashbonus", cashbonus));
            Json_root.Add(new JsonStringValue("chargeno", chargeno));
            Json_root.Add(new JsonStringValue("retmsg", retmsg));

            return true;
        }

        /// <summary>
        /// These statics are shared, writable values that GetMessageId and GetMessageName return
        /// for every instance.
        /// </summary>
        public static UInt32 msgid_ = 0xb0711c3d;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::JallezaPurchaseWbItemResult";
    }
}
