/*
 * Holds a request carrying a player id and a game id, and moves it between memory, a binary stream
 * and JSON text. Save and Load form one wire format, which ends with a byte counting optional
 * fields. SaveWithoutOptional and LoadWithoutOptional form another format with no such byte, so
 * each writer must be paired with its own reader. GetLength predicts the size Save writes, and
 * ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Poker.Room
{
    public class ShowCards_Req : IDarMsg
    {
        public static uint msgid_ = 3738074097;
        public static string msgname_ = @"Poker::Room::ShowCards_Req";

        // 플레이어 Id
        public string strPlayerId;

        // 게임 Id
        public string strGameId;

        public ShowCards_Req()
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
            strPlayerId = string.Empty;
            strGameId = string.Empty;
        }

        /// <summary>
        /// Resets to the same empty strings as Init, so a reused instance reads like a fresh one.
        /// </summary>
        public void Clear()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new ShowCards_Req();
        }

        /// <summary>
        /// Counts a 4-byte length plus the encoded bytes for each string, and one byte for the
        /// optional count; for example, 5 and 7 encoded bytes give 4+5+4+7+1 = 21.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
            nSize += sizeof(byte);
            return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, strGameId);
            // A count of zero means no optional fields follow, so Load's skip loop does not run on
            // data written here.
            byte nOptionalMemberSign = 0;
            StreamHelper.Save(stream, nOptionalMemberSign);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, strGameId);
            return true;
        }

        /// <summary>
        /// Reads the fields in the order Save writes them, and returns false at the first failed
        /// read; fields read before that failure keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
            byte nOptionalMemberSign;
            if (StreamHelper.Load(stream, out nOptionalMemberSign, bRequareByteOrder) == false) return false;
            // Each optional entry starts with a ushort whose low three bits pick its type, and its
            // value is skipped by that type's size, with a string skipped by its own int length. A
            // type matching none of the five cases skips nothing past the ushort.
            for (uint i = 0; i < nOptionalMemberSign; ++i)
            {
                ushort nFieldInfo;
                if (StreamHelper.Load(stream, out nFieldInfo, bRequareByteOrder) == false) return false;
                ushort nFieldType = (ushort)(nFieldInfo & 0x0007);
                if (nFieldType == (ushort)DarMsgFieldType.CHAR) StreamHelper.Skip(stream, 1);
                else if (nFieldType == (ushort)DarMsgFieldType.SHORT) StreamHelper.Skip(stream, 2);
                else if (nFieldType == (ushort)DarMsgFieldType.INT) StreamHelper.Skip(stream, 4);
                else if (nFieldType == (ushort)DarMsgFieldType.INT64) StreamHelper.Skip(stream, 8);
                else if (nFieldType == (ushort)DarMsgFieldType.STRING) { int nStringLength; if (StreamHelper.Load(stream, out nStringLength, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, nStringLength); }
            }
            return true;
        }

        /// <summary>
        /// Expects the layout from SaveWithoutOptional, which has no trailing count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (SaveJSON(root) == false) return "{}";
            return root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("strGameId", strGameId));
            return true;
        }
    }
}
