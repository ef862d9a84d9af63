/*
 * Holds one product catalogue entry (identifiers, prices, a bonus rate, a currency and display
 * texts) and converts it between public fields, a binary stream and JSON text. GetLength predicts
 * the size of what Save writes: twelve fields in a fixed order, then a zero optional-field count.
 * Load consumes the same order, then skips any optional fields that follow. SaveWithoutOptional
 * and LoadWithoutOptional drop that trailing count, so data written by one must be read by the
 * other. ToString fills a JsonObjectCollection through SaveJSON and returns its text.
 */
using System;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// All fields are public; callers and the stream methods read and write them directly, so the
    /// field order in Save, Load and GetLength must stay in step.
    /// </summary>
    public class ProductMasterInfo : IDarMsg
    {
        /// <summary>
        /// Shared by every instance and returned by GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 513184678;
        public static string msgname_ = "CALVOBEX::CasinoStar::ProductMasterInfo";
        public string productId;
        public string productName;
        public string type;
        /// <summary>
        /// baseMoney, money and bonusRate are 8-byte doubles in the binary form and stay numbers in
        /// JSON.
        /// </summary>
        public double baseMoney;

        public double money;
        /// <summary>
        /// baseCnt is an 8-byte long in the binary form but becomes a string in SaveJSON.
        /// </summary>
        public long baseCnt;
        public double bonusRate;
        public string currency;
        public string desc;
        public string fbDisplayTitle;
        public string fbDisplayDescription;
        /// <summary>
        /// A 4-byte int in the binary form, written as a JSON number.
        /// </summary>
        public int isDefault;

        public ProductMasterInfo()
        {
            // Init leaves no string field null, which matters because GetLength passes each one to
            // GetByteCount, and that call throws on null.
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
            productId = String.Empty;
            productName = String.Empty;
            type = String.Empty;
            // The float literals are widened to double; the stored value is zero either way.
            baseMoney = 0.0f;
            money = 0.0f;
            baseCnt = 0;
            bonusRate = 0.0f;
            currency = String.Empty;
            desc = String.Empty;
            fbDisplayTitle = String.Empty;
            fbDisplayDescription = String.Empty;
            isDefault = 0;
        }

        /// <summary>
        /// Puts every field back to the values Init assigns, so a reused object serializes like a
        /// new one.
        /// </summary>
        public void Clear()
        {
            productId = String.Empty;
            productName = String.Empty;
            type = String.Empty;
            baseMoney = 0.0f;
            money = 0.0f;
            baseCnt = 0;
            bonusRate = 0.0f;
            currency = String.Empty;
            desc = String.Empty;
            fbDisplayTitle = String.Empty;
            fbDisplayDescription = String.Empty;
            isDefault = 0;
        }

        public IDarMsg NewInstance()
        {
            // Creates a new default-initialised object behind the IDarMsg interface; none of this
            // object's values are carried over.
            return new ProductMasterInfo();
        }

        /// <summary>
        /// Adds each field's encoded size in Save's order: a 4-byte prefix plus encoded bytes per
        /// string, 8 per double or long, 4 for the int and 1 for the count byte. Seven strings give
        /// 28, three doubles 24, the long 8, the int 4 and the count 1, for 65 bytes before string
        /// contents. SaveWithoutOptional writes one byte fewer than this total.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.productId);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.productName);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.type);
            length += sizeof(double);
            length += sizeof(double);
            length += sizeof(long);
            length += sizeof(double);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.currency);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.desc);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.fbDisplayTitle);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.fbDisplayDescription);
            length += sizeof(int);
            length += sizeof(byte);
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            // Each field goes through the StreamHelper.Save overload for its type, and the writes
            // follow declaration order, so a reorder here needs the same reorder in Load,
            // LoadWithoutOptional and GetLength.
            StreamHelper.Save(stream, this.productId);
            StreamHelper.Save(stream, this.productName);
            StreamHelper.Save(stream, this.type);
            StreamHelper.Save(stream, this.baseMoney);
            StreamHelper.Save(stream, this.money);
            StreamHelper.Save(stream, this.baseCnt);
            StreamHelper.Save(stream, this.bonusRate);
            StreamHelper.Save(stream, this.currency);
            StreamHelper.Save(stream, this.desc);
            StreamHelper.Save(stream, this.fbDisplayTitle);
            StreamHelper.Save(stream, this.fbDisplayDescription);
            StreamHelper.Save(stream, this.isDefault);
            // Nothing optional is written, so the count is zero; Load expects this byte and would
            // misread the stream without it.
            byte OptParamNum = 0;
            StreamHelper.Save(stream, OptParamNum);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // The same twelve writes as Save, without the trailing count byte; the result is meant
            // only for LoadWithoutOptional.
            StreamHelper.Save(stream, this.productId);
            StreamHelper.Save(stream, this.productName);
            StreamHelper.Save(stream, this.type);
            StreamHelper.Save(stream, this.baseMoney);
            StreamHelper.Save(stream, this.money);
            StreamHelper.Save(stream, this.baseCnt);
            StreamHelper.Save(stream, this.bonusRate);
            StreamHelper.Save(stream, this.currency);
            StreamHelper.Save(stream, this.desc);
            StreamHelper.Save(stream, this.fbDisplayTitle);
            StreamHelper.Save(stream, this.fbDisplayDescription);
            StreamHelper.Save(stream, this.isDefault);
            return true;
        }

        /// <summary>
        /// Each read stops the method with false on failure. Fields assigned before the failing
        /// read keep their new values, so a partly loaded object is possible when false is
        /// returned.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out productId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out productName, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out baseMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out money, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out baseCnt, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out bonusRate, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out currency, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out desc, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out fbDisplayTitle, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out fbDisplayDescription, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isDefault, bRequareByteOrder))
            {
                return false;
            }
            // This count says how many optional entries follow the fixed fields; with zero the
            // loop does not run.
            byte nOptParamNum = 0;
            if (!StreamHelper.Load(stream, out nOptParamNum, bRequareByteOrder))
            {
                return false;
            }
            // Each optional entry is read only to move past it; nothing from it is kept.
            for (UInt32 i = 0; i < nOptParamNum; ++i)
            {
                UInt16 wFildMark;
                if (!StreamHelper.Load(stream, out wFildMark, bRequareByteOrder))
                {
                    return false;
                }
                // Only bits 0–2 of the mark decide the payload size. For example, a mark of 0x000B
                // has low bits 3, so 8 bytes are skipped.
                UInt16 wDataType = (UInt16)(wFildMark & 0x0007);
                if (wDataType == 0)
                {
                    StreamHelper.Skip(stream, sizeof(byte)); // pay1
                }
                else if (wDataType == 1)
                {
                    StreamHelper.Skip(stream, sizeof(short)); // pay2
                }
                else if (wDataType == 2)
                {
                    StreamHelper.Skip(stream, sizeof(int)); // pay4
                }
                else if (wDataType == 3)
                {
                    StreamHelper.Skip(stream, sizeof(long)); // pay8
                }
                else if (wDataType == 4)
                {
                    // A string payload starts with an int giving its byte length; that length is
                    // then passed to Skip. If reading the length fails, the method returns false.
                    int val = 0;
                    if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, val); // paystring
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the twelve fields in Save's order and stops after isDefault, without reading a
        /// count byte, matching what SaveWithoutOptional writes.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out productId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out productName, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out baseMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out money, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out baseCnt, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out bonusRate, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out currency, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out desc, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out fbDisplayTitle, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out fbDisplayDescription, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isDefault, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A false result from SaveJSON yields an empty JSON object instead of partial text.
        /// </summary>
        public override string ToString() {
            var json_root = new JsonObjectCollection();
            if ( !SaveJSON( json_root ) )
                return "{}";
            return json_root.ToString();
        }

        /// <summary>
        /// Strings and baseCnt become JSON strings, while the three doubles and isDefault become
        /// JSON numbers. A reader therefore sees baseCnt as text, for example "5", and bonusRate as
        /// a number.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root ) {
            Json_root.Add( new JsonStringValue( "productId", productId ) );
            Json_root.Add( new JsonStringValue( "productName", productName ) );
            Json_root.Add( new JsonStringValue( "type", type ) );
            Json_root.Add( new JsonNumericValue( "baseMoney", baseMoney ) );
            Json_root.Add( new JsonNumericValue( "money", money ) );
            Json_root.Add( new JsonStringValue( "baseCnt", baseCnt.ToString() ) );
            Json_root.Add( new JsonNumericValue( "bonusRate", bonusRate ) );
            Json_root.Add( new JsonStringValue( "currency", currency ) );
            Json_root.Add( new JsonStringValue( "desc", desc ) );
            Json_root.Add( new JsonStringValue( "fbDisplayTitle", fbDisplayTitle ) );
            Json_root.Add( new JsonStringValue( "fbDisplayDescription", fbDisplayDescription ) );
            Json_root.Add( new JsonNumericValue( "isDefault", isDefault ) );
            return true;
        }
    }
}
