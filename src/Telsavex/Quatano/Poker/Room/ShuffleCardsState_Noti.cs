/*
 * Carries two 64-bit time values and converts them to and from a binary stream and JSON. Save
 * writes both longs and then a zero optional-field count, which Load reads and uses to skip
 * optional entries. The WithoutOptional pair leaves out that count byte, so data from one writer
 * can only be read by the matching reader. Because the layout is fixed, GetLength gives the same
 * result for every instance.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Poker.Room
{
    public class ShuffleCardsState_Noti : IDarMsg
    {
        public static uint msgid_ = 1762304484;
        public static string msgname_ = @"Poker::Room::ShuffleCardsState_Noti";

        public long tCurTime;

        public long tStartShuffleTime;

        public ShuffleCardsState_Noti()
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
            tCurTime = 0;
            tStartShuffleTime = 0;
        }

        public void Clear()
        {
            tCurTime = 0;
            tStartShuffleTime = 0;
        }

        public IDarMsg NewInstance()
        {
            return new ShuffleCardsState_Noti();
        }

        /// <summary>
        /// Always 8 + 8 + 1 = 17 bytes, since neither field has a variable size.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(long);
            nSize += sizeof(long);
            nSize += sizeof(byte);
            return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tCurTime);
            StreamHelper.Save(stream, tStartShuffleTime);
            byte nOptionalMemberSign = 0;
            StreamHelper.Save(stream, nOptionalMemberSign);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tCurTime);
            StreamHelper.Save(stream, tStartShuffleTime);
            return true;
        }

        /// <summary>
        /// Reads the fields in the order Save writes them; a false from any read ends the load with
        /// false, and fields read before it stay overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out tCurTime, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out tStartShuffleTime, bRequareByteOrder) == false) return false;
            byte nOptionalMemberSign;
            if (StreamHelper.Load(stream, out nOptionalMemberSign, bRequareByteOrder) == false) return false;
            // Optional entries are tagged by the low three bits of a ushort and skipped by type
            // size: 1, 2, 4 or 8 bytes, or an int length and then that many bytes for a string.
            // With a count of 0, as Save writes, nothing is read here.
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
        /// Expects exactly the 16 bytes SaveWithoutOptional writes; reading Save's output this way
        /// leaves the trailing count byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out tCurTime, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out tStartShuffleTime, bRequareByteOrder) == false) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (SaveJSON(root) == false) return "{}";
            return root.ToString();
        }

        /// <summary>
        /// Both times go out as JSON strings built by long.ToString, not as JSON numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("tCurTime", tCurTime.ToString()));
            Json_root.Add(new JsonStringValue("tStartShuffleTime", tStartShuffleTime.ToString()));
            return true;
        }
    }
}
