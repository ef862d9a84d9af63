/*
 * Defines five binary messages that carry server status, either a single ServerStatus or
 * ServerStatusEx, or a list of them, sometimes with a sequence key and an error code. Each class
 * writes its fields through StreamHelper in a fixed order. Save then writes a one-byte
 * optional-field count, which the shown code always sets to zero. Load reads the same order, then
 * skips each tagged optional field using the type bits in its tag. The WithoutOptional pair leaves
 * out that trailing byte, so writer and reader must use matching pairs. GetLength mirrors Save's
 * layout, and ToString builds JSON through SaveJSON, returning "{}" when a nested status fails to
 * serialize.
 */
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.GLSServer
{
    /// <summary>
    /// Notification holding one ServerStatusEx and no other fields; on the wire it is the status
    /// bytes followed by the optional-count byte.
    /// </summary>
    public class GMS_Notify_Server_StatusEx : IDarMsg
    {
        // message ID
        public static uint msgid_ = 1585093687;

        // message name
        public static string msgname_ = "GLSServer::GMS_Notify_Server_StatusEx";

        // members
        public ServerStatusEx sv_status = new ServerStatusEx();

        public GMS_Notify_Server_StatusEx()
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
        /// Nothing to reset, because the only member is built by its field initializer; the
        /// constructor still calls Init so all message classes follow the same pattern.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
            sv_status.Clear();
        }

        /// <summary>
        /// Returns a fresh default object of the same type through the IDarMsg interface; nothing
        /// is copied from this instance, including sv_status.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GMS_Notify_Server_StatusEx();
        }

        /// <summary>
        /// Sums the nested status length and 1 for the optional-count byte that Save writes.
        /// SaveWithoutOptional produces one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            nLen = nLen + sv_status.GetLength();
            nLen = nLen + 1;
            return nLen;
        }

        /// <summary>
        /// Writes the status and then a zero optional count. If the nested Save fails it returns
        /// false, and any bytes already written stay in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            if (!sv_status.Save(stream))
                return false;
            // Zero because this message defines no optional members; a Load on the other side
            // still expects the byte and reads zero iterations.
            byte nOptional = 0;
            // optional start
            StreamHelper.Save(stream, nOptional);
            return true;
        }

        /// <summary>
        /// Omits the optional-count byte, so its output can only be read back with
        /// LoadWithoutOptional, never with Load.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            if (!sv_status.Save(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Reads fields in the order Save wrote them and passes bRequareByteOrder to every nested
        /// and StreamHelper read. It returns false at the first failed read, and fields already
        /// read keep their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!sv_status.Load(stream, bRequareByteOrder))
                return false;
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder))
                return false;
            // optional start
            for (uint i = 0; i < nOptional; ++i)
            {
                ushort nTagData = 0;
                if (!StreamHelper.Load(stream, out nTagData, bRequareByteOrder))
                    return false;
                // The low three bits of the tag select how much to skip: 0 skips 1 byte, 1 skips
                // 2, 2 skips 4, 3 skips 8, and 4 reads a 4-byte length and skips that many. For
                // example, tag 0x0013 masks to 3, so 8 bytes are skipped. Codes 5 to 7 match no
                // branch, so only the tag itself is consumed.
                ushort nDataType = (ushort)(nTagData & 0x7);
                if (nDataType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (nDataType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (nDataType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (nDataType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (nDataType == 4)
                {
                    int nDataSize = 0;
                    // The length prefix for variable-size data is a 4-byte int, read with the same
                    // byte-order flag as every other field.
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nDataSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Counterpart of SaveWithoutOptional: it stops after the status and reads no
        /// optional-count byte.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!sv_status.Load(stream, bRequareByteOrder))
                return false;
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // If any nested SaveJSON fails, the partly filled collection is dropped and the
            // literal empty object is returned instead.
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// Adds sv_status as a nested object keyed "sv_status"; if the status cannot serialize, it
        /// returns false and nothing is added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            {
                JsonObjectCollection Json_GLSServer_GMS_Notify_Server_StatusEx_sv_status = new JsonObjectCollection("sv_status");
                if (!sv_status.SaveJSON(Json_GLSServer_GMS_Notify_Server_StatusEx_sv_status))
                    return false;
                Json_root.Add(Json_GLSServer_GMS_Notify_Server_StatusEx_sv_status);
            }
            return true;
        }
    }

    /// <summary>
    /// Registration request carrying a 4-byte seqKey and a plain ServerStatus. The layout is
    /// seqKey, then the status, then the optional-count byte.
    /// </summary>
    public class GMS_Register_Server_Req : IDarMsg
    {
        // message ID
        public static uint msgid_ = 1047197319;

        // message name
        public static string msgname_ = "GLSServer::GMS_Register_Server_Req";

        // members
        public uint seqKey;
        /// <summary>
        /// Created at declaration and reset by Clear; Init only zeroes seqKey and leaves this
        /// object to its own constructor.
        /// </summary>
        public ServerStatus sv_status = new ServerStatus();

        public GMS_Register_Server_Req()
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
            seqKey = 0;
        }

        /// <summary>
        /// Resets seqKey and clears the existing status object in place, so references held to
        /// sv_status stay valid.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            sv_status.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GMS_Register_Server_Req();
        }

        /// <summary>
        /// Fixed 4 bytes for seqKey, plus the status length, plus 1 optional-count byte; for
        /// example, a 10-byte status gives 4 + 10 + 1 = 15.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            nLen = nLen + 4; // seqKey
            nLen = nLen + sv_status.GetLength();
            nLen = nLen + 1;
            return nLen;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            // seqKey goes first and Load reads it first, so changing the order in one method
            // without the other misaligns every later field.
            StreamHelper.Save(stream, seqKey);
            if (!sv_status.Save(stream))
                return false;
            byte nOptional = 0;
            // optional start
            StreamHelper.Save(stream, nOptional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!sv_status.Save(stream))
                return false;
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads into the seqKey field directly; on a later failure seqKey keeps the value
            // already read.
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!sv_status.Load(stream, bRequareByteOrder))
                return false;
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder))
                return false;
            // optional start
            for (uint i = 0; i < nOptional; ++i)
            {
                ushort nTagData = 0;
                if (!StreamHelper.Load(stream, out nTagData, bRequareByteOrder))
                    return false;
                // Same tag scheme as the other classes: type in the low three bits, fixed sizes
                // for 0 to 3 and a length-prefixed block for 4.
                ushort nDataType = (ushort)(nTagData & 0x7);
                if (nDataType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (nDataType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (nDataType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (nDataType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (nDataType == 4)
                {
                    int nDataSize = 0;
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nDataSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads seqKey and status only; a stream written by Save leaves its trailing
        /// optional-count byte unread here.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!sv_status.Load(stream, bRequareByteOrder))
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
            // seqKey is added as a JSON number before the status object, so it comes first in the
            // output key order.
            Json_root.Add( new JsonNumericValue("seqKey", seqKey));
            {
                JsonObjectCollection Json_GLSServer_GMS_Register_Server_Req_sv_status = new JsonObjectCollection("sv_status");
                if (!sv_status.SaveJSON(Json_GLSServer_GMS_Register_Server_Req_sv_status))
                    return false;
                Json_root.Add(Json_GLSServer_GMS_Register_Server_Req_sv_status);
            }
            return true;
        }
    }

    /// <summary>
    /// Registration request laid out like GMS_Register_Server_Req but carrying a ServerStatusEx, so
    /// it has its own message id and the status section takes ServerStatusEx's length.
    /// </summary>
    public class GMS_Register_ServerEx_Req : IDarMsg
    {
        // message ID
        public static uint msgid_ = 4000079226;

        // message name
        public static string msgname_ = "GLSServer::GMS_Register_ServerEx_Req";

        // members
        public uint seqKey;
        /// <summary>
        /// The extended status type; its GetLength, Save and Load decide how many bytes follow
        /// seqKey.
        /// </summary>
        public ServerStatusEx sv_status = new ServerStatusEx();

        public GMS_Register_ServerEx_Req()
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
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            sv_status.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GMS_Register_ServerEx_Req();
        }

        /// <summary>
        /// Example: a 24-byte ServerStatusEx gives 4 + 24 + 1 = 29 bytes from Save.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            nLen = nLen + 4; // seqKey
            nLen = nLen + sv_status.GetLength();
            nLen = nLen + 1;
            return nLen;
        }

        /// <summary>
        /// Writes seqKey, the extended status, then a zero optional count; a failed status save
        /// returns false after seqKey is already written.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!sv_status.Save(stream))
                return false;
            byte nOptional = 0;
            // optional start
            StreamHelper.Save(stream, nOptional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (!sv_status.Save(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Mirrors Save's order: seqKey, status, optional count, then skipping any tagged optional
        /// fields.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!sv_status.Load(stream, bRequareByteOrder))
                return false;
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder))
                return false;
            // optional start
            for (uint i = 0; i < nOptional; ++i)
            {
                ushort nTagData = 0;
                if (!StreamHelper.Load(stream, out nTagData, bRequareByteOrder))
                    return false;
                // Masks the tag to its type code; the remaining tag bits are not inspected here.
                ushort nDataType = (ushort)(nTagData & 0x7);
                if (nDataType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (nDataType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (nDataType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (nDataType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (nDataType == 4)
                {
                    int nDataSize = 0;
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nDataSize);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!sv_status.Load(stream, bRequareByteOrder))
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

        /// <summary>
        /// JSON has the same shape as the non-extended request; only the nested object's content
        /// comes from ServerStatusEx.SaveJSON.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add( new JsonNumericValue("seqKey", seqKey));
            {
                JsonObjectCollection Json_GLSServer_GMS_Register_ServerEx_Req_sv_status = new JsonObjectCollection("sv_status");
                if (!sv_status.SaveJSON(Json_GLSServer_GMS_Register_ServerEx_Req_sv_status))
                    return false;
                Json_root.Add(Json_GLSServer_GMS_Register_ServerEx_Req_sv_status);
            }
            return true;
        }
    }

    /// <summary>
    /// Answer carrying seqKey, an int error code and a list of ServerStatus. The layout is seqKey,
    /// nLastError, a 4-byte element count, each status in list order, then the optional-count byte.
    /// </summary>
    public class GMS_ServerList_Ans : IDarMsg
    {
        // message ID
        public static uint msgid_ = 2632692000;

        // message name
        public static string msgname_ = "GLSServer::GMS_ServerList_Ans";

        // members
        public uint seqKey;
        /// <summary>
        /// Signed 4-byte error code, written and read between seqKey and the list count.
        /// </summary>
        public int nLastError;
        /// <summary>
        /// Created at declaration so it is never null. Load appends to it rather than replacing it,
        /// so a reused instance needs Clear first or old entries remain.
        /// </summary>
        public List<ServerStatus> sv_list = new List<ServerStatus>();

        public GMS_ServerList_Ans()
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
        /// Resets the two scalars only; sv_list is left as created, and Clear empties it.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            nLastError = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            nLastError = 0;
            sv_list.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GMS_ServerList_Ans();
        }

        /// <summary>
        /// Sums 12 fixed bytes, each element's own length and 1 optional byte; for example, two
        /// 20-byte statuses give 4 + 4 + 4 + 40 + 1 = 53.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            nLen = nLen + 4; // seqKey
            nLen = nLen + 4; // nLastError
            nLen = nLen + 4;  // count of sv_list
            for (int i = 0; i < sv_list.Count; ++i )
            {
                nLen = nLen + sv_list[i].GetLength();
            }
            nLen = nLen + 1;
            return nLen;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, nLastError);
            // The count is taken once and written as a 4-byte int prefix; Load uses it as the loop
            // bound for reading elements.
            int nCount_of_sv_list = sv_list.Count;
            StreamHelper.Save(stream, nCount_of_sv_list);
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                // Stops at the first element that fails to save; the count prefix and earlier
                // elements are already in the stream at that point.
                if (!sv_list[i].Save(stream))
                    return false;
            }
            byte nOptional = 0;
            // optional start
            StreamHelper.Save(stream, nOptional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, nLastError);
            int nCount_of_sv_list = sv_list.Count;
            StreamHelper.Save(stream, nCount_of_sv_list);
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                if (!sv_list[i].Save(stream))
                    return false;
            }
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out nLastError, bRequareByteOrder))
                return false;
            int nCount_of_sv_list = 0;
            // A count of zero, or a negative count, runs the loop zero times and adds nothing to
            // the list.
            if (!StreamHelper.Load(stream, out nCount_of_sv_list, bRequareByteOrder))
                return false;
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                // A new object for each element keeps list entries independent; it is added only
                // after its Load succeeds.
                ServerStatus sv_listTemp = new ServerStatus();
                if (!sv_listTemp.Load(stream, bRequareByteOrder))
                    return false;
                // Appends after any entries already in sv_list; if a later element fails, the
                // earlier ones stay added.
                sv_list.Add(sv_listTemp);
            }
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder))
                return false;
            // optional start
            for (uint i = 0; i < nOptional; ++i)
            {
                ushort nTagData = 0;
                if (!StreamHelper.Load(stream, out nTagData, bRequareByteOrder))
                    return false;
                ushort nDataType = (ushort)(nTagData & 0x7);
                if (nDataType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (nDataType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (nDataType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (nDataType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (nDataType == 4)
                {
                    int nDataSize = 0;
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nDataSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the list the same way as Load but with no optional-count byte afterwards.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out nLastError, bRequareByteOrder))
                return false;
            int nCount_of_sv_list = 0;
            if (!StreamHelper.Load(stream, out nCount_of_sv_list, bRequareByteOrder))
                return false;
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                ServerStatus sv_listTemp = new ServerStatus();
                if (!sv_listTemp.Load(stream, bRequareByteOrder))
                    return false;
                sv_list.Add(sv_listTemp);
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// Writes seqKey and nLastError as numbers, then sv_list as a JSON array named "sv_list"
        /// with one object per element in list order; an empty list gives an empty array.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add( new JsonNumericValue("seqKey", seqKey));
            Json_root.Add( new JsonNumericValue("nLastError", nLastError));
            {
                JsonArrayCollection Json_GLSServer_GMS_ServerList_Ans_sv_list = new JsonArrayCollection("sv_list");
                for (int i = 0; i < sv_list.Count; ++i)
                {
                    // Unnamed, because array elements have no key of their own.
                    JsonObjectCollection Json_GLSServer_GMS_ServerList_Ans_sv_listTemp = new JsonObjectCollection();
                    if (!sv_list[i].SaveJSON(Json_GLSServer_GMS_ServerList_Ans_sv_listTemp))
                        return false;
                    Json_GLSServer_GMS_ServerList_Ans_sv_list.Add(Json_GLSServer_GMS_ServerList_Ans_sv_listTemp);
                }
                Json_root.Add(Json_GLSServer_GMS_ServerList_Ans_sv_list);
            }
            return true;
        }
    }

    /// <summary>
    /// Answer laid out like GMS_ServerList_Ans but with a list of ServerStatusEx, so each element's
    /// size and JSON come from the extended status type.
    /// </summary>
    public class GMS_ServerListEx_Ans : IDarMsg
    {
        // message ID
        public static uint msgid_ = 354043187;

        // message name
        public static string msgname_ = "GLSServer::GMS_ServerListEx_Ans";

        // members
        public uint seqKey;
        public int nLastError;
        /// <summary>
        /// Never null; Load appends ServerStatusEx entries to whatever it already holds.
        /// </summary>
        public List<ServerStatusEx> sv_list = new List<ServerStatusEx>();

        public GMS_ServerListEx_Ans()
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
            seqKey = 0;
            nLastError = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            nLastError = 0;
            sv_list.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GMS_ServerListEx_Ans();
        }

        /// <summary>
        /// Example: three ServerStatusEx entries of 16 bytes each give 4 + 4 + 4 + 48 + 1 = 61.
        /// </summary>
        public int GetLength()
        {
            int nLen = 0;
            nLen = nLen + 4; // seqKey
            nLen = nLen + 4; // nLastError
            nLen = nLen + 4;  // count of sv_list
            for (int i = 0; i < sv_list.Count; ++i )
            {
                nLen = nLen + sv_list[i].GetLength();
            }
            nLen = nLen + 1;
            return nLen;
        }

        /// <summary>
        /// Writes seqKey, nLastError, the count and the elements, then a zero optional count. It
        /// returns false, with bytes partly written, if an element fails.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, nLastError);
            int nCount_of_sv_list = sv_list.Count;
            StreamHelper.Save(stream, nCount_of_sv_list);
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                if (!sv_list[i].Save(stream))
                    return false;
            }
            byte nOptional = 0;
            // optional start
            StreamHelper.Save(stream, nOptional);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, nLastError);
            int nCount_of_sv_list = sv_list.Count;
            StreamHelper.Save(stream, nCount_of_sv_list);
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                if (!sv_list[i].Save(stream))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads in Save's order and adds each element only after its own Load succeeds, then skips
        /// any tagged optional fields.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out nLastError, bRequareByteOrder))
                return false;
            int nCount_of_sv_list = 0;
            if (!StreamHelper.Load(stream, out nCount_of_sv_list, bRequareByteOrder))
                return false;
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                // ServerStatusEx must match the element type Save wrote, or the stream falls out
                // of alignment from this point on.
                ServerStatusEx sv_listTemp = new ServerStatusEx();
                if (!sv_listTemp.Load(stream, bRequareByteOrder))
                    return false;
                sv_list.Add(sv_listTemp);
            }
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder))
                return false;
            // optional start
            for (uint i = 0; i < nOptional; ++i)
            {
                ushort nTagData = 0;
                if (!StreamHelper.Load(stream, out nTagData, bRequareByteOrder))
                    return false;
                ushort nDataType = (ushort)(nTagData & 0x7);
                if (nDataType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (nDataType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (nDataType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (nDataType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (nDataType == 4)
                {
                    int nDataSize = 0;
                    if (!StreamHelper.Load(stream, out nDataSize, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nDataSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Stops after the list; use it only on streams written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                return false;
            if (!StreamHelper.Load(stream, out nLastError, bRequareByteOrder))
                return false;
            int nCount_of_sv_list = 0;
            if (!StreamHelper.Load(stream, out nCount_of_sv_list, bRequareByteOrder))
                return false;
            for (int i = 0; i < nCount_of_sv_list; ++i)
            {
                ServerStatusEx sv_listTemp = new ServerStatusEx();
                if (!sv_listTemp.Load(stream, bRequareByteOrder))
                    return false;
                sv_list.Add(sv_listTemp);
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }

        /// <summary>
        /// Same JSON shape as GMS_ServerList_Ans; if any element's SaveJSON fails, it returns false
        /// before the array is added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add( new JsonNumericValue("seqKey", seqKey));
            Json_root.Add( new JsonNumericValue("nLastError", nLastError));
            {
                JsonArrayCollection Json_GLSServer_GMS_ServerListEx_Ans_sv_list = new JsonArrayCollection("sv_list");
                for (int i = 0; i < sv_list.Count; ++i)
                {
                    JsonObjectCollection Json_GLSServer_GMS_ServerListEx_Ans_sv_listTemp = new JsonObjectCollection();
                    if (!sv_list[i].SaveJSON(Json_GLSServer_GMS_ServerListEx_Ans_sv_listTemp))
                        return false;
                    Json_GLSServer_GMS_ServerListEx_Ans_sv_list.Add(Json_GLSServer_GMS_ServerListEx_Ans_sv_listTemp);
                }
                Json_root.Add(Json_GLSServer_GMS_ServerListEx_Ans_sv_list);
            }
            return true;
        }
    }
}
