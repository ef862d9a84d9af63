using System;
using System.Net.Json;
using System.IO;


// -----------------------------------------------------------------------------
// datafile(AcceptCoinResult.xml) serializer script
// auto generated from darfile AcceptCoinResult.xml. do not edit. editting this file. 
// -----------------------------------------------------------------------------

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// ...\spec\DAR2tools\datafile\AcceptCoinResult.xml
    /// </summary>
    public class AcceptCoinResult : IDarMsg
    {
        public static uint msgid_ = 2154126347;
        public static string msgname_ = "CALVOBEX::CasinoStar::AcceptCoinResult";
        public Int64 sendCoinRequestKey;
        public Int64 sendMoney;

        public AcceptCoinResult()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public String GetMessageName()
        {
            return msgname_;
        }

        public void Init()
        {
            sendCoinRequestKey = 0;
            sendMoney = 0;
        }

        public void Clear()
        {
            sendCoinRequestKey = 0;
            sendMoney = 0;
        }

        public IDarMsg NewInstance()
        {
            return new AcceptCoinResult();
        }

        public int GetLength()
        {
            int length = 0;
            length += 8; // sendCoinRequestKey Int64
            length += 8; // sendMoney Int64
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, sendCoinRequestKey);
            StreamHelper.Save(stream, sendMoney);
            // dar::OptionalData 
            byte optionalData1 = 0;
            StreamHelper.Save(stream, optionalData1);

            return true;
        }

        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save(stream, sendCoinRequestKey);
            StreamHelper.Save(stream, sendMoney);

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) return false;
            // dar::OptionalData 
            byte optional_data_num1 = 0;
            if (false == StreamHelper.Load(stream, out optional_data_num1, bRequareByteOrder)) return false;
            for (uint i1 = 0; i1 < optional_data_num1; ++i1)
            {
                UInt16 tagIndex1 = 0;
                if (false == StreamHelper.Load(stream, out tagIndex1, bRequareByteOrder)) return false;
                UInt16 valueType1 = ((UInt16)(tagIndex1 & 7)); // 8:111
                switch (valueType1)
                {
                    case  (UInt16)OptionalVariableType.eByte:
                        {
                            StreamHelper.Skip(stream, 1);
                            break;
                        }
                    case  (UInt16)OptionalVariableType.eShort:
                        {
                            StreamHelper.Skip(stream, 2);
                            break;
                        }
                    case  (UInt16)OptionalVariableType.eInteger:
                        {
                            StreamHelper.Skip(stream, 4);
                            break;
                        }
                    case  (UInt16)OptionalVariableType.eLong:
                        {
                            StreamHelper.Skip(stream, 8);
                            break;
                        }
                    case  (UInt16)OptionalVariableType.eByteArray:
                        {
                            int dataLength1 = 0;
                            if (false == StreamHelper.Load(stream, out dataLength1, bRequareByteOrder)) return false;
                            StreamHelper.Skip(stream, dataLength1);
                            break;
                        }
                }
            }
            return true;
        }

        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (false == StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out sendMoney, bRequareByteOrder)) return false;

            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON( Json_root )) return "{}";
            return Json_root.ToString();
        }
        public bool SaveJSON( JsonObjectCollection Json_root )
        {
            Json_root.Add(new JsonStringValue("sendCoinRequestKey", sendCoinRequestKey.ToString()));
  
            Json_root.Add(new JsonStringValue("sendMoney", sendMoney.ToString()));
  
            return true;
        }
    }
}
