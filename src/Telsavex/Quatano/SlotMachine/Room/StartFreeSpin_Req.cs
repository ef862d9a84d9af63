/*
 * Defines a request message that holds a player id and a game id, and writes it out as bytes or as
 * JSON. A static id and name identify the message, and NewInstance creates an empty copy. Save and
 * Load use a binary layout that ends with an optional-field count. No optional fields are declared
 * here, so Save emits a count of zero, and Load steps over any options that are present.
 * SaveWithoutOptional and LoadWithoutOptional drop the count byte, so data written by one pair
 * cannot be read by the other.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
    public class StartFreeSpin_Req : IDarMsg
    {
        //Message Identifier : 1982212451
        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        public static UInt32 msgid_ = 1982212451;
        public static string msgname_ = "SlotMachine::Room::StartFreeSpin_Req";
        public string strPlayerId;
        public string strGameId;

        public StartFreeSpin_Req()
        {
            Init();
        }

        public void Init()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
        }

        public void Clear()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
        }

        public IDarMsg NewInstance() { return new StartFreeSpin_Req(); }

        /// <summary>
        /// Adds a 4-byte prefix and the encoded size for each string, plus 1 byte for the optional
        /// count. For example, ids of 5 and 0 encoded bytes give 4+5+4+0+1 = 14.
        /// </summary>
        public int GetLength()
        {
            int len = 0;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.strPlayerId); //Required
            StreamHelper.Save(stream, this.strGameId); //Required
            // Load always expects this byte, so it is written even when it is zero.
            byte nOptCnt = 0;
            StreamHelper.Save(stream, nOptCnt);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.strPlayerId); //Required
            StreamHelper.Save(stream, this.strGameId); //Required
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // The order of these reads must match the order in Save. A failure part way through
            // can leave the player id already overwritten.
            if (!StreamHelper.Load(stream, out(this.strPlayerId), bRequareByteOrder)) { return false; } //Required
            if (!StreamHelper.Load(stream, out(this.strGameId), bRequareByteOrder)) { return false; } //Required
            byte optCnt = 0;
            if (!StreamHelper.Load(stream, out optCnt, bRequareByteOrder)) { return false; }
            for (uint i = 0; i < optCnt; ++i)
            {
                UInt16 optId = 0;
                if (!StreamHelper.Load(stream, out optId, bRequareByteOrder)) { return false; }
                // Only the low three bits select how many bytes to skip. For example, 0x0013 & 0x7
                // = 3 skips 8 bytes.
                UInt16 wStreamDataType = (UInt16)(optId & 0x7);
                if (0 == wStreamDataType)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (1 == wStreamDataType)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (2 == wStreamDataType)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (3 == wStreamDataType)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (4 == wStreamDataType)
                {
                    // Type 4 data starts with an int length, and then that many bytes are skipped.
                    // Values 5 to 7 skip nothing.
                    int datalen = 0;
                    if (!StreamHelper.Load(stream, out datalen, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, datalen);
                }
            }
            return true;
        }

        /// <summary>
        /// Stops after the two strings and reads no count byte, which matches SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out(this.strPlayerId), bRequareByteOrder)) { return false; } //Required
            if (!StreamHelper.Load(stream, out(this.strGameId), bRequareByteOrder)) { return false; } //Required
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// Writes both ids as JSON string values. ToString wraps this call in a new collection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("strGameId", strGameId));
            return true;
        }
    }
}
