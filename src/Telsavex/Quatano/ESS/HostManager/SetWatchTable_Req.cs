/*
 * Carries a request made of a sequence key, a list of 64-bit table ids and an integer option,
 * encoded as a flat binary record and also as JSON. Save writes seqKey, then the list's element
 * count, then each id, then watchOption, and finally a zero optional-count byte. Load reads these
 * back in the same order and skips any optional entries that follow. The WithoutOptional methods
 * use the same layout without the final byte, so the writer and the reader must be a matching
 * pair. GetLength follows Save's layout byte for byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.ESS.HostManager
{
    public class SetWatchTable_Req : IDarMsg
    {
        public static uint msgid_ = 2021990136;
        public static string msgname_ = "ESS::HostManager::SetWatchTable_Req";


        /// <summary>
        /// Written and read as four bytes; nothing here checks its value.
        /// </summary>
        public uint seqKey;
        /// <summary>
        /// Starts empty; Load adds to it rather than replacing it.
        /// </summary>
        public List<long> tableUidList = new List<long>();
        public int watchOption;

        //construct
        public SetWatchTable_Req()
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
        /// Sets the same defaults as Clear and is run by the constructor.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            tableUidList.Clear();
            watchOption = 0;

        }

        public void Clear()
        {
            seqKey = 0;
            tableUidList.Clear();
            watchOption = 0;
        }


        public IDarMsg NewInstance()
        {
            return new SetWatchTable_Req();
        }

        /// <summary>
        /// For example, with three ids the total is 4 + 4 + 3*8 + 4 + 1 = 37 bytes.
        /// </summary>
        public int GetLength()
        {
            int length = 0;

            length += 4;//seqKey
            // These four bytes hold the element count that Save writes, not a byte total; the ids
            // themselves are counted on the next line.
            length += 4; //!vector byte count
            length += tableUidList.Count * 8;
            length += 4;//watchOption
            length += 1; // optional

            return length;
        }

        public bool Save(BinaryWriter stream)
        {

            StreamHelper.Save(stream, seqKey);

            // The count goes first so that Load knows how many eight-byte ids follow; an empty
            // list writes only a zero here.
            StreamHelper.Save(stream, tableUidList.Count);
            for (int i = 0; i < tableUidList.Count; ++i)
            {
                StreamHelper.Save(stream, tableUidList[i]);
            }

            StreamHelper.Save(stream, watchOption);
            //optional
            byte optionalNum = 0;
        
            StreamHelper.Save(stream, optionalNum);



            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            StreamHelper.Save(stream, seqKey);

            StreamHelper.Save(stream, tableUidList.Count);
            for (int i = 0; i < tableUidList.Count; ++i)
            {
                StreamHelper.Save(stream, tableUidList[i]);
            }

            StreamHelper.Save(stream, watchOption);



            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {

            // Fields must be read in exactly the order Save wrote them, because a change in order
            // would shift every later value.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;

            Int32 tableUidList_size = 0;
            if (!StreamHelper.Load(stream, out tableUidList_size, bRequareByteOrder))
                return false;
            // A zero or negative count reads no ids. Each id is appended to whatever the list
            // already holds, so an instance reused without Clear keeps its earlier ids in front of
            // the new ones.
            for (int loop = 0; loop < tableUidList_size; ++loop)
            {
                long val = new long();
                if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
                    return false;
                tableUidList.Add(val);
            }

            // watchOption is read only after the last id, so a wrong count shifts where this value
            // is taken from.
            if (!StreamHelper.Load(stream, out watchOption, bRequareByteOrder))
                return false;
            //optional
            byte optionalNum = 0;
            if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder))
                return false;
            for (uint loop = 0; loop < optionalNum; ++loop)
            {
                ushort dataInfo = 0;
                if (!StreamHelper.Load(stream, out dataInfo, bRequareByteOrder))
                    return false;

                // The low three bits select the type; for example, 0x0013 & 0x7 gives 3.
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
                    // A string entry's four-byte length gives the number of bytes to skip.
                    int length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, length);
                }
            }



            return true;
        }

        /// <summary>
        /// Reads the layout that SaveWithoutOptional writes, which ends at watchOption with no
        /// count byte after it.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {

            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;

            Int32 tableUidList_size = 0;
            if (!StreamHelper.Load(stream, out tableUidList_size, bRequareByteOrder))
                return false;
            for (int loop = 0; loop < tableUidList_size; ++loop)
            {
                long val = new long();
                if (!StreamHelper.Load(stream, out val, bRequareByteOrder))
                    return false;
                tableUidList.Add(val);
            }

            if (!StreamHelper.Load(stream, out watchOption, bRequareByteOrder))
                return false;



            return true;
        }



        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey is widened to long so that values across its full unsigned range, such as
            // 3000000000, keep their value.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey)); 

            JsonArrayCollection Json_tableUidList = new JsonArrayCollection("tableUidList");
            for (int loop = 0; loop < tableUidList.Count; ++loop)
            {
                // Each id is emitted as decimal text, so the id 42 appears as the string "42"
                // rather than as a number.
                Json_tableUidList.Add(new JsonStringValue(tableUidList[loop].ToString())); 
            }
            Json_root.Add(Json_tableUidList);

            Json_root.Add(new JsonNumericValue("watchOption", watchOption)); 

            // This always returns true, since none of the steps here can report failure, so
            // ToString never falls back to {} for this type.
            return true;
        }

    }

}
