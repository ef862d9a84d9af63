/*
 * Holds a lobby reply made of a result code, a player id and a list of _RoomInfo entries, and
 * converts it to and from a binary stream and JSON. Save writes the three fields in a fixed order,
 * then an option-tag byte of zero. Load reads them back in the same order and skips any tagged
 * optional fields it finds. The WithoutOptional variants omit that trailing byte and work only
 * with each other. ToString builds its text through SaveJSON.
 */
namespace Telsavex.Quatano.Service.Lobby
{
    public class GetRoomInfoList_Ans : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        public System.Collections.Generic.List<_RoomInfo> lstRoomInfo = new System.Collections.Generic.List<_RoomInfo>();

        public GetRoomInfoList_Ans()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }

        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Resets eResult and strPlayerId but leaves lstRoomInfo untouched; Clear also empties the
        /// rooms.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
        }

        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            lstRoomInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GetRoomInfoList_Ans();
        }

        public int GetLength()
        {
            // Adds 4 for eResult, 4 plus the encoded byte count of strPlayerId, 4 for the room
            // count, each room's own length, and 1 for the option tag, in the same order Save
            // writes them. Example: an empty strPlayerId and no rooms give 4+4+0+4+1 = 13.
            int l_size = 0;

            l_size += 4;
            l_size += 4;
            l_size += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            l_size += 4;
            for (int i = 0; i < lstRoomInfo.Count; i++)
            {
                l_size += lstRoomInfo[i].GetLength();
            }

            // This byte is the optionTag that Save writes. SaveWithoutOptional omits it, so its
            // output is one byte shorter than this count.
            l_size++;

            return l_size;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);

            StreamHelper.Save(stream, strPlayerId);

            // The count goes before the rooms so Load knows how many _RoomInfo entries to read. If
            // a room fails to save, writing stops part way, and earlier bytes stay in the stream.
            int lstRoomInfo_count = lstRoomInfo.Count;
            StreamHelper.Save(stream, lstRoomInfo_count);
            for (int i = 0; i < lstRoomInfo_count; i++)
            {
                if (false == lstRoomInfo[i].Save(stream))
                {
                    return false;
                }
            }

            // Zero means no optional fields follow; Load reads this byte as the number of tagged
            // fields to skip.
            byte optionTag = 0x0;

            StreamHelper.Save(stream, optionTag);

            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);

            StreamHelper.Save(stream, strPlayerId);

            int lstRoomInfo_count = lstRoomInfo.Count;
            StreamHelper.Save(stream, lstRoomInfo_count);
            for (int i = 0; i < lstRoomInfo_count; i++)
            {
                if (false == lstRoomInfo[i].Save(stream))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and returns false at the first failed read; fields read
        /// before that keep their new values. Loaded rooms are appended after anything lstRoomInfo
        /// already holds.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            int lstRoomInfo_count = 0;
            if (false == StreamHelper.Load(stream, out lstRoomInfo_count, bRequareByteOrder))
            {
                return false;
            }

            for (int i = 0; i < lstRoomInfo_count; i++)
            {
                _RoomInfo lstRoomInfo_unit = new _RoomInfo();

                if (false == lstRoomInfo_unit.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                lstRoomInfo.Add(lstRoomInfo_unit);
            }

            byte optionTag = 0x0;
            if (false == StreamHelper.Load(stream, out optionTag, bRequareByteOrder))
            {
                return false;
            }
            // Each optional field starts with a ushort tag whose low three bits give its size.
            // Type 0 skips 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads an int length and
            // skips that many bytes. For tag 0x0012 the low bits are 2, so 4 bytes are skipped.
            // Types 5 to 7 skip nothing.
            for (uint tagCount = 0; tagCount < optionTag; ++tagCount)
            {
                ushort tagID;
                if (false == StreamHelper.Load(stream, out tagID, bRequareByteOrder))
                {
                    return false;
                }
                ushort wType = (ushort)(tagID & 0x7);
                if (wType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (wType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (wType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (wType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (wType == 4)
                {
                    int draw_count = 0;
                    if (false == StreamHelper.Load(stream, out draw_count, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, draw_count);
                }
            }

            return true;
        }

        /// <summary>
        /// Expects no option-tag byte, so it reads only what SaveWithoutOptional writes; like Load,
        /// it appends the rooms it reads.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            int lstRoomInfo_count = 0;
            if (false == StreamHelper.Load(stream, out lstRoomInfo_count, bRequareByteOrder))
            {
                return false;
            }

            for (int i = 0; i < lstRoomInfo_count; i++)
            {
                _RoomInfo lstRoomInfo_unit = new _RoomInfo();

                if (false == lstRoomInfo_unit.Load(stream, bRequareByteOrder))
                {
                    return false;
                }

                lstRoomInfo.Add(lstRoomInfo_unit);
            }

            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();

            // If any room fails to write its JSON, the partly filled collection is dropped and
            // "{}" is returned.
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {

            Json_root.Add(new System.Net.Json.JsonNumericValue("eResult", eResult));

            Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));

            // Each room goes into its own object through _RoomInfo.SaveJSON. If a room fails, the
            // method returns false before the array is added, but the two scalar values are
            // already in Json_root.
            System.Net.Json.JsonArrayCollection arrayRegNICInfo = new System.Net.Json.JsonArrayCollection("lstRoomInfo");

            int lstRoomInfo_count = lstRoomInfo.Count;
            for (int i = 0; i < lstRoomInfo_count; i++)
            {

                System.Net.Json.JsonObjectCollection element = new System.Net.Json.JsonObjectCollection();

                if (false == lstRoomInfo[i].SaveJSON(element))
                {
                    return false;
                }

                arrayRegNICInfo.Add(element);
            }

            Json_root.Add(arrayRegNICInfo);

            return true;
        }

        /// <summary>
        /// GetMessageId and GetMessageName return these static values, so every instance reports
        /// the same id and name.
        /// </summary>
        public static uint msgid_ = 2865828700;
        public static string msgname_ = "Service::Lobby::GetRoomInfoList_Ans";
    }

};
