/*
 * Holds one room-info notification, made of a room record, a list of game players and a list of
 * reserved sit-down orders, and moves it between memory, a binary stream and JSON. The binary
 * layout is: the room record, an int count with that many player entries, an int count with that
 * many reserve entries, then one byte giving the number of optional fields. Save writes that byte
 * as zero, and Load reads it and skips any tagged optional fields it announces. The
 * WithoutOptional pair omits the trailing byte on both sides, so the two styles must be paired
 * when writing and reading.
 */
namespace Telsavex.Quatano.Service.Room
{
    using System.Collections.Generic;

	public class RoomInfo_Noti : IDarMsg
    {
        /// <summary>
        /// The static id and name are shared by every instance and returned unchanged by the two
        /// getters below.
        /// </summary>
        public static uint msgid_ = 2041900763;
        public static string msgname_ = "Service::Room::RoomInfo_Noti";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// All three members start non-null, so GetLength, Save and SaveJSON work on a freshly
        /// constructed instance with empty lists.
        /// </summary>
        public _RoomInfo clRoomInfo = new _RoomInfo();
        public List<_GamePlayerInfo> lstGamePlayerInfo = new List<_GamePlayerInfo>();
        public List<_ReserveSitdownOrder> lstReserveOrderInfo = new List<_ReserveSitdownOrder>();

        public RoomInfo_Noti()
        {
            Init();
        }
        public void Init()
        {
        }
        /// <summary>
        /// Resets the contents in place. Load appends to the lists rather than replacing them, so
        /// an instance should be cleared before it is loaded again.
        /// </summary>
        public void Clear()
        {
            clRoomInfo.Clear();
            lstGamePlayerInfo.Clear();
            lstReserveOrderInfo.Clear();
        }
        /// <summary>
        /// Gives an empty object of this same message type through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new RoomInfo_Noti();
        }


        /// <summary>
        /// Sums the bytes Save writes. For example, with a room record of R bytes, two players of P
        /// bytes each and no reserves, it gives R + 4 + 2P + 4 + 1. Each 4 is an int count prefix
        /// and the final 1 is the optional-field count byte, so the result is one byte more than
        /// SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += clRoomInfo.GetLength();
            length += sizeof(int);
            for (int i = 0; i < lstGamePlayerInfo.Count; i++)
            {
                length += lstGamePlayerInfo[i].GetLength();
            }
            length += sizeof(int);
            for (int i = 0; i < lstReserveOrderInfo.Count; i++)
            {
                length += lstReserveOrderInfo[i].GetLength();
            }
            length += sizeof(byte);
            return length;
        }
        /// <summary>
        /// Writes the parts in a fixed order and returns false at the first nested Save that fails.
        /// Bytes already written stay in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            if (!clRoomInfo.Save(stream))
            {
                return false;
            }
            // The count goes ahead of the entries so Load knows how many entries to read back.
            int lstGamePlayerInfo_count = (int)lstGamePlayerInfo.Count;
            StreamHelper.Save(stream, lstGamePlayerInfo_count);
            for (int i = 0; i < lstGamePlayerInfo_count; i++)
            {
                if (!lstGamePlayerInfo[i].Save(stream))
                {
                    return false;
                }
            }
            int lstReserveOrderInfo_count = (int)lstReserveOrderInfo.Count;
            StreamHelper.Save(stream, lstReserveOrderInfo_count);
            for (int i = 0; i < lstReserveOrderInfo_count; i++)
            {
                if (!lstReserveOrderInfo[i].Save(stream))
                {
                    return false;
                }
            }

            // 뒤에 관련한 옵션이 있으면 몇개인지 명시한다.
            byte optCount = 0;  
            // A zero here tells the reader that no tagged optional fields follow.
            StreamHelper.Save(stream, optCount);
            return true;
        }
        /// <summary>
        /// Same as Save but without the trailing count byte. Its output must be read with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            if (!clRoomInfo.Save(stream))
            {
                return false;
            }
            int lstGamePlayerInfo_count = (int)lstGamePlayerInfo.Count;
            StreamHelper.Save(stream, lstGamePlayerInfo_count);
            for (int i = 0; i < lstGamePlayerInfo_count; i++)
            {
                if (!lstGamePlayerInfo[i].Save(stream))
                {
                    return false;
                }
            }
            int lstReserveOrderInfo_count = (int)lstReserveOrderInfo.Count;
            StreamHelper.Save(stream, lstReserveOrderInfo_count);
            for (int i = 0; i < lstReserveOrderInfo_count; i++)
            {
                if (!lstReserveOrderInfo[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads in the same order Save writes and passes bRequareByteOrder to every nested load.
        /// On failure it returns false and keeps whatever entries were already appended.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!clRoomInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            int lstGamePlayerInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstGamePlayerInfo_count, bRequareByteOrder))
            {
                return false;
            }
            // The count comes straight from the stream. A zero or negative value runs the loop
            // zero times.
            for (int i = 0; i < lstGamePlayerInfo_count; i++)
            {
                _GamePlayerInfo value = new _GamePlayerInfo();
                if (!value.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstGamePlayerInfo.Add(value);
            }
            int lstReserveOrderInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstReserveOrderInfo_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstReserveOrderInfo_count; i++)
            {
                _ReserveSitdownOrder value = new _ReserveSitdownOrder();
                if (!value.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstReserveOrderInfo.Add(value);
            }

            // 옵션 필드 Skip 처리
            {
                byte optCount = 0;  // 필드 개수
                if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder))
                {
                    return false;
                }
                // Skips each optional field the writer sent, so data added after the known members
                // does not break this reader.
                for (uint idx = 0; idx < optCount; idx++)
                {
                    ushort tag = 0;
                    if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    {
                        return false;
                    }
                    // Only the low three bits of the tag choose the field width. For example, tag
                    // 0x000A gives 0b1010 & 7 = 2, so four bytes are skipped. Types 5 to 7 match
                    // no branch, so only the tag itself is consumed.
                    ushort type = (ushort)(tag & 0b0000000000000111);
                    if (type == 0) // BYTE
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (type == 1) // WORD
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (type == 2) // DWORD
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (type == 3) // QWORD
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (type == 4) // String
                    {
                        // A string field carries an int length prefix, and that many bytes are
                        // skipped after it.
                        int len = 0;
                        if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, len);
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Reads everything Save writes except the optional-field count byte. A stream written by
        /// Save therefore leaves that byte and any optional fields unread after this call.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!clRoomInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            int lstGamePlayerInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstGamePlayerInfo_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstGamePlayerInfo_count; i++)
            {
                _GamePlayerInfo value = new _GamePlayerInfo();
                if (!value.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstGamePlayerInfo.Add(value);
            }
            int lstReserveOrderInfo_count = 0;
            if (!StreamHelper.Load(stream, out lstReserveOrderInfo_count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstReserveOrderInfo_count; i++)
            {
                _ReserveSitdownOrder value = new _ReserveSitdownOrder();
                if (!value.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstReserveOrderInfo.Add(value);
            }

            return true;
        }

        /// <summary>
        /// Gives the message as JSON text, or "{}" if any nested SaveJSON reports failure.
        /// </summary>
        public override string ToString()
        {
            var json = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(json))
            {
                return "{}";
            }
            return json.ToString();
        }

        /// <summary>
        /// Adds the room record as an object named "clRoomInfo" and each list as an array named
        /// after its field. If a nested call fails, it returns false, and the parts already added
        /// remain in Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            {
                var json = new System.Net.Json.JsonObjectCollection("clRoomInfo");
                if (!clRoomInfo.SaveJSON(json))
                {
                    return false;
                }
                Json_root.Add(json);
            }
            {
                var jsonArray = new System.Net.Json.JsonArrayCollection("lstGamePlayerInfo");
                for (int i = 0; i < lstGamePlayerInfo.Count; i++)
                {
                    var json = new System.Net.Json.JsonObjectCollection();
                    if (!lstGamePlayerInfo[i].SaveJSON(json))
                    {
                        return false;
                    }
                    jsonArray.Add(json);
                }
                Json_root.Add(jsonArray);
            }
            {
                var jsonArray = new System.Net.Json.JsonArrayCollection("lstReserveOrderInfo");
                for (int i = 0; i < lstReserveOrderInfo.Count; i++)
                {
                    var json = new System.Net.Json.JsonObjectCollection();
                    if (!lstReserveOrderInfo[i].SaveJSON(json))
                    {
                        return false;
                    }
                    jsonArray.Add(json);
                }
                Json_root.Add(jsonArray);
            }
            return true;
        }
    }

}//namespace Telsavex.Quatano.Service.Room
