/*
 * Wraps one TableInfo value as a binary message with a fixed id and name, plus a JSON view. Save
 * writes the nested TableInfo and then a one-byte count of optional entries, which is always zero
 * here. Load reads that same layout and steps over any optional entries it finds, so input that
 * carries them still loads. The WithoutOptional pair leaves out the count byte, so a stream must
 * be read with the method that matches how it was written. GetLength includes the byte that Save
 * adds.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.ESS.HostManager
{
    public class OnCloseTableReserve_Noti : IDarMsg
    {
        /// <summary>
        /// Identifier returned by GetMessageId; every instance shares it.
        /// </summary>
        public static uint msgid_ = 1034005299;
        public static string msgname_ = "ESS::HostManager::OnCloseTableReserve_Noti";


        /// <summary>
        /// Created together with the message and holds its whole payload; Clear, Save, Load and
        /// SaveJSON all delegate to it.
        /// </summary>
        public TableInfo tableInfo = new TableInfo();

        //construct
        public OnCloseTableReserve_Noti()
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

        }

        public void Clear()
        {
            tableInfo.Clear();
        }


        /// <summary>
        /// Returns a new, empty message of this type, not a copy of this instance's data.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new OnCloseTableReserve_Noti();
        }

        public int GetLength()
        {
            int length = 0;

            length += tableInfo.GetLength();
            // This is the trailing optional-count byte; SaveWithoutOptional does not write it, so
            // its output is one byte shorter than this total.
            length += 1; // optional

            return length;
        }

        public bool Save(BinaryWriter stream)
        {

            // If the nested write fails, the method returns before the count byte is written.
            if (!tableInfo.Save(stream))
                return false;
            //optional
            byte optionalNum = 0;
        
            StreamHelper.Save(stream, optionalNum);



            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            if (!tableInfo.Save(stream))
                return false;




            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            if (!tableInfo.Load(stream, bRequareByteOrder))
                return false;
            //optional
            byte optionalNum = 0;
            // At the first read that fails, Load returns false and keeps whatever was already read
            // into tableInfo.
            if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder))
                return false;
            for (uint loop = 0; loop < optionalNum; ++loop)
            {
                ushort dataInfo = 0;
                if (!StreamHelper.Load(stream, out dataInfo, bRequareByteOrder))
                    return false;

                // Only the low three bits choose the value type; for example, 0x0013 & 0x7 gives
                // 3. The higher bits are not used here.
                ushort dataType = (ushort)(dataInfo & 0x7);

                if (dataType == (ushort)DataInfoType.DATAINFO_BYTE)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (dataType == (ushort)DataInfoType.DATAINFO_SHORT)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (dataType == (ushort)DataInfoType.DATAINFO_INT)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (dataType == (ushort)DataInfoType.DATAINFO_LONG)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (dataType == (ushort)DataInfoType.DATAINFO_STRING)
                {
                    // A string entry carries a four-byte length ahead of its bytes, and that
                    // length sets how far to skip.
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Reads the layout that SaveWithoutOptional writes and expects no count byte after the
        /// TableInfo.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {

            if (!tableInfo.Load(stream, bRequareByteOrder))
                return false;




            return true;
        }



        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // If the conversion fails, the result is an empty JSON object rather than partial
            // output.
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Placed under the key tableInfo; nothing is added to the root if the nested
            // conversion fails.
            JsonObjectCollection Json_tableInfo = new JsonObjectCollection("tableInfo");
            if (!tableInfo.SaveJSON(Json_tableInfo))
                return false;
            Json_root.Add(Json_tableInfo);

            return true;
        }

    }

}
