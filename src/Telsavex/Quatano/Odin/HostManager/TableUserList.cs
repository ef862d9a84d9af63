/*
 * Carries a list of TableUserInfo records as an IDarMsg message, encoding it to a binary stream
 * and to JSON and decoding it back from a stream. Save writes the user count, every user in order,
 * and a closing zero byte for the number of optional fields. Load reads that layout and discards
 * any optional fields the stream lists after the users. SaveWithoutOptional and
 * LoadWithoutOptional use the shorter layout without that byte or those fields.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
    public class TableUserList : IDarMsg
    {
        /// <summary>
        /// Static message identifier and qualified name, shared by all instances and returned
        /// through the IDarMsg getters.
        /// </summary>
        public static uint msgid_ = 456185533;
        public static string msgname_ = "Odin::HostManager::TableUserList";
        /// <summary>
        /// Empty on construction because Init does nothing. It is filled only by Load,
        /// LoadWithoutOptional or direct use.
        /// </summary>
        public System.Collections.Generic.List<TableUserInfo> userlist = new System.Collections.Generic.List<TableUserInfo>();

        public TableUserList()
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
            userlist.Clear();
        }

        /// <summary>
        /// Factory method: gives back a new, empty TableUserList through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new TableUserList();
        }

        /// <summary>
        /// The result is 4 for the count, plus each user's length, plus 1 for the optional-field
        /// byte. For example, three users of 8 bytes each total 4 + 24 + 1 = 29, the size Save
        /// writes.
        /// </summary>
        public int GetLength()
        {
            int count = 0;
            count += 4;
            for (int i = 0; i < userlist.Count; i++)
            {
                count += userlist[i].GetLength();
            }
            count += 1;
            return count;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            int userlist_size = userlist.Count;
            StreamHelper.Save(stream, userlist_size);
            for (int i = 0; i < userlist_size; i++)
            {
                // A failing user ends the write at once, after the count and earlier users are
                // already in the stream.
                if (false == (userlist[i].Save(stream)))
                    return false;
            }
            // No optional fields are written, so this byte is always zero.
            byte numOperational = 0;
            StreamHelper.Save(stream, numOperational);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            int userlist_size = userlist.Count;
            StreamHelper.Save(stream, userlist_size);
            for (int i = 0; i < userlist_size; i++)
            {
                if (false == (userlist[i].Save(stream)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// New users are added after any already in userlist, and a negative or zero count loads
        /// none. A failed read returns false but leaves the users read so far in the list.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int userlist_size;
            if (false == StreamHelper.Load(stream, out userlist_size, bRequareByteOrder))
                return false;
            for (int i = 0; i < userlist_size; i++)
            {
                TableUserInfo elem = new TableUserInfo();
                if (false == elem.Load(stream, bRequareByteOrder))
                    return false;
                userlist.Add(elem);
            }
            byte numOperational;
            if (false == StreamHelper.Load(stream, out numOperational, bRequareByteOrder))
                return false;
            // The low 3 bits of each field's ushort id select its size. For example, fid 0x09
            // gives 0x09 & 7 = 1, so 2 bytes are skipped. Type 4 instead reads an int length and
            // skips that many bytes.
            for (uint iOperational = 0; iOperational < numOperational; ++iOperational)
            {
                ushort fid;
                if (false == StreamHelper.Load(stream, out fid, bRequareByteOrder))
                    return false;
                ushort fType = (ushort)(fid & 0x7);
                if (fType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (fType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (fType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (fType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (fType == 4)
                {
                    int msglength;
                    if (false == StreamHelper.Load(stream, out msglength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, msglength);
                }
            }
            return true;
        }

        /// <summary>
        /// Expects data written by SaveWithoutOptional. It reads no trailing byte, so after data
        /// from Save one byte remains.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            int userlist_size;
            if (false == StreamHelper.Load(stream, out userlist_size, bRequareByteOrder))
                return false;
            for (int i = 0; i < userlist_size; i++)
            {
                TableUserInfo elem = new TableUserInfo();
                if (false == elem.Load(stream, bRequareByteOrder))
                    return false;
                userlist.Add(elem);
            }
            return true;
        }

        public override string ToString()
        {
            // Falls back to "{}" when SaveJSON reports that some user failed.
            var root = new JsonObjectCollection();
            if (false == SaveJSON(root))
                return "{}";
            return root.ToString();
        }

        /// <summary>
        /// Json_root receives the "userlist" array only after every user converts successfully. On
        /// failure the partly built array is dropped and false is returned.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_userlist_array = new JsonArrayCollection("userlist");
            for (int i = 0; i < userlist.Count; i++)
            {
                var elemItem = new JsonObjectCollection();
                if (false == userlist[i].SaveJSON(elemItem))
                    return false;
                Json_userlist_array.Add(elemItem);
            }
            Json_root.Add(Json_userlist_array);
            return true;
        }
    }
}
