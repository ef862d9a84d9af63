using System.IO;
using System;
using System.Net.Sockets;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Channel
{
    /// <summary>
    /// Channel notice that carries one _RoomInfo and an optional-data block whose count this side
    /// always writes as zero.
    /// </summary>
    public class RoomInfo_Noti : IDarMsg
    {
        public RoomInfo_Noti()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }

        public String GetMessageName() { return msgname_; }

        public void Init()
        {
        }

        public void Clear()
        {

            clRoomInfo.Clear();

        }
        public IDarMsg NewInstance()
        {
            return new RoomInfo_Noti();
        }
        public int GetLength()
        {
            int len = 0;

            len += clRoomInfo.GetLength();

            // One byte for the optional-data count that Save writes after the room info;
            // SaveWithoutOptional omits it, so its output is one byte shorter than this.
            len++;
            return len;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            if (!clRoomInfo.Save(stream)) {
                return false;
            }


            // Always zero here, so a reader sees no optional fields; Load still skips any that a
            // newer sender appends.
            byte _optional_data_count_ = 0;
            StreamHelper.Save(stream, _optional_data_count_);

            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {


            if (!clRoomInfo.Save(stream)) {
                return false;
            }

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {


            if (!clRoomInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }


            //optionaldata 
            byte _optional_data_count_;
            if (!StreamHelper.Load(stream, out _optional_data_count_, bRequareByteOrder)) {
                return false;
            }

            // Unknown optional fields are skipped, not stored: the low 3 bits of each ushort
            // header pick how many bytes follow.
            for (uint i = 0; i < _optional_data_count_; i++) {
                ushort optional_data_header_;
                if (!StreamHelper.Load(stream, out optional_data_header_, bRequareByteOrder)) {
                    return false;
                }
                // Header 0x0013 gives wire type 3, so 8 bytes are skipped; types 5 to 7 skip
                // nothing and the next header is read straight after.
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
                    // Type 4 is length-prefixed: an int32 length, then that many bytes to skip.
                    if (!StreamHelper.Load(stream, out segment_length_, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, segment_length_);
                }
            }

            return true;
        }


        /// <summary>
        /// Must be paired with SaveWithoutOptional; reading a Save stream this way leaves the
        /// optional-data count byte unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {


            if (!clRoomInfo.Load(stream, bRequareByteOrder)) {
                return false;
            }


            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // A field that fails to render yields "{}" rather than a partial object.
            if (!SaveJSON(Json_root)) {
                return "{}";
            }


            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {


            JsonObjectCollection tmp_Json_0 = new JsonObjectCollection("clRoomInfo");
            if (!clRoomInfo.SaveJSON(tmp_Json_0)) {
                return false;
            }
            Json_root.Add(tmp_Json_0);



            return true;
        }

        public static uint msgid_ = 2668606548;
        public static String msgname_ = "Service::Channel::RoomInfo_Noti";
        public _RoomInfo clRoomInfo = new _RoomInfo();
    }
}
