using System.Collections.Generic;
using System.IO;
using System;
using System.Net.Sockets;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Lobby
{
    /// <summary>
    /// Lobby answer: result code, player id string, and a count-prefixed list of _PlayerInfo, then
    /// an optional-data block.
    /// </summary>
    public class GetPlayerInfoList_Ans : IDarMsg
    {
        public GetPlayerInfoList_Ans()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }

        public String GetMessageName() { return msgname_; }

        public void Init()
        {

            eResult = 0;
            strPlayerId = String.Empty;
        }

        public void Clear()
        {

            eResult = 0;
            strPlayerId = String.Empty;


            lstPlayerInfo.Clear();

        }
        public IDarMsg NewInstance()
        {
            return new GetPlayerInfoList_Ans();
        }
        public int GetLength()
        {
            int len = 0;


            // eResult is an int, 4 bytes.
            len += 4;

            //strPlayerId

            //byte32
            len += 4;
            // Length prefix plus encoded bytes; "abc" in a one-byte-per-char encoding counts 4 + 3
            // = 7.
            len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);



            //lstPlayerInfo

            //count
            len += 4;

            // Each element reports its own length, so entries with different string sizes are
            // summed one by one.
            for (int k = 0; k < lstPlayerInfo.Count; k++) {
                len += lstPlayerInfo[k].GetLength();
            }



            // Trailing optional-data count byte written by Save only.
            len++;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, eResult);

            StreamHelper.Save(stream, strPlayerId);

            // The count is written before the elements, so the list must not change while saving
            // or the prefix will not match.
            int lstPlayerInfoOffset = lstPlayerInfo.Count;
            StreamHelper.Save(stream, lstPlayerInfoOffset);

            for (int lstPlayerInfoIdx = 0; lstPlayerInfoIdx < lstPlayerInfoOffset; lstPlayerInfoIdx++) {

                // A failing element stops the write midway; the stream then holds a partial
                // message and should be discarded.
                if (!lstPlayerInfo[lstPlayerInfoIdx].Save(stream)) {
                    return false;
                }

            }



            // Optional fields are never emitted, only the zero count.
            byte _optional_data_count_ = 0;
            StreamHelper.Save(stream, _optional_data_count_);

            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            StreamHelper.Save(stream, eResult);

            StreamHelper.Save(stream, strPlayerId);

            int lstPlayerInfoOffset = lstPlayerInfo.Count;
            StreamHelper.Save(stream, lstPlayerInfoOffset);

            for (int lstPlayerInfoIdx = 0; lstPlayerInfoIdx < lstPlayerInfoOffset; lstPlayerInfoIdx++) {

                if (!lstPlayerInfo[lstPlayerInfoIdx].Save(stream)) {
                    return false;
                }

            }

            return true;
        }


        /// <summary>
        /// Fields are read in the same order Save writes them; reordering either side breaks the
        /// format.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }

            int lstPlayerInfoOffset;
            if (!StreamHelper.Load(stream, out lstPlayerInfoOffset, bRequareByteOrder)) {
                return false;
            }

            // A zero or negative count reads no elements. Elements are appended, so call Clear
            // first when reusing an instance.
            for (int i = 0; i < lstPlayerInfoOffset; i++) {

                _PlayerInfo cb_tmp_ = new _PlayerInfo();
                if (!cb_tmp_.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                lstPlayerInfo.Add(cb_tmp_);
            }




            //optionaldata 
            byte _optional_data_count_;
            if (!StreamHelper.Load(stream, out _optional_data_count_, bRequareByteOrder)) {
                return false;
            }

            // Skips unknown optional fields by wire type: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 is
            // an int32 length plus that many bytes.
            for (uint i = 0; i < _optional_data_count_; i++) {
                ushort optional_data_header_;
                if (!StreamHelper.Load(stream, out optional_data_header_, bRequareByteOrder)) {
                    return false;
                }
                ushort optional_data_wire_type_ = (ushort)((int)optional_data_header_ & 7);
                if (optional_data_wire_type_ == 0) {
                    StreamHelper.Skip(stream, 1);
                }
                else if (optional_data_wire_type_ == 1) {
                    StreamHelper.Skip(stream, 2);
                }
                else if (optional_data_wire_type_ == 2) {
                    StreamHelper.Skip(stream, 4);
                }
                else if (optional_data_wire_type_ == 3) {
                    StreamHelper.Skip(stream, 8);
                }
                else if (optional_data_wire_type_ == 4) {
                    //segoff
                    int segment_length_;
                    if (!StreamHelper.Load(stream, out segment_length_, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, segment_length_);
                }
            }

            return true;
        }


        /// <summary>
        /// Reads the layout SaveWithoutOptional writes, with no optional-data count byte at the
        /// end.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }

            int lstPlayerInfoOffset;
            if (!StreamHelper.Load(stream, out lstPlayerInfoOffset, bRequareByteOrder)) {
                return false;
            }

            for (int i = 0; i < lstPlayerInfoOffset; i++) {

                _PlayerInfo cb_tmp_ = new _PlayerInfo();
                if (!cb_tmp_.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                lstPlayerInfo.Add(cb_tmp_);
            }



            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // Any element that fails to render turns the whole output into "{}".
            if (!SaveJSON(Json_root)) {
                return "{}";
            }


            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            JsonNumericValue tmp_Json_0 = new JsonNumericValue("eResult", eResult);
            Json_root.Add(tmp_Json_0);

            JsonStringValue tmp_Json_1 = new JsonStringValue("strPlayerId", strPlayerId);
            Json_root.Add(tmp_Json_1);


            //lstPlayerInfo
            JsonArrayCollection tmp_Json_lstPlayerInfo = new JsonArrayCollection("lstPlayerInfo");
            // Each element becomes its own JSON object inside the "lstPlayerInfo" array, in list
            // order.
            for (int k = 0; k < lstPlayerInfo.Count; k++) {
                JsonObjectCollection tmp_Json = new JsonObjectCollection();
                if (!lstPlayerInfo[k].SaveJSON(tmp_Json)) {
                    return false;
                }
                tmp_Json_lstPlayerInfo.Add(tmp_Json);
            }
            Json_root.Add(tmp_Json_lstPlayerInfo);






            return true;
        }

        public static uint msgid_ = 2874650869;
        public static String msgname_ = "Service::Lobby::GetPlayerInfoList_Ans";
        public int eResult;
        public String strPlayerId;
        public List<_PlayerInfo> lstPlayerInfo = new List<_PlayerInfo>();
    }
}
