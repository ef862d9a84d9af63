/*
 * Carries a player id, a nickname and a location enum, and serializes them to a binary stream and
 * to JSON. The enum travels as a 4-byte int in both directions: Save and SaveWithoutOptional cast
 * it to int, and the loaders read an int and cast it back. Save adds a zero optional-field count,
 * which Load reads and then skips past any entries it announces. The WithoutOptional pair writes
 * and reads no count byte, so those two must be used together.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Channel
{
    public class ChangePlayerLocation_Noti : IDarMsg
    {
        public static uint msgid_ = 4288237548;
        public static string msgname_ = @"Service::Channel::ChangePlayerLocation_Noti";

        // 플레이어 Id
        public string strPlayerId;

        // 닉네임
        public string strNickname;

        // 변경 위치
        public Common.Location.Type Loc;

        public ChangePlayerLocation_Noti()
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
        /// Strings start empty and Loc starts at None, so a fresh instance can be sized and saved
        /// without setting any field.
        /// </summary>
        public void Init()
        {
            strPlayerId = string.Empty;
            strNickname = string.Empty;
            Loc = Common.Location.Type.None;
        }

        public void Clear()
        {
            strPlayerId = string.Empty;
            strNickname = string.Empty;
            Loc = Common.Location.Type.None;
        }

        public IDarMsg NewInstance()
        {
            return new ChangePlayerLocation_Noti();
        }

        /// <summary>
        /// Sums a 4-byte prefix plus the encoded bytes for each string, 4 bytes for Loc and 1 for
        /// the count byte; with 6 and 10 encoded bytes that is 4+6+4+10+4+1 = 29.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strNickname);
            nSize += sizeof(int);
            nSize += sizeof(byte);
            return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, strNickname);
            int nLoc = (int)Loc; StreamHelper.Save(stream, nLoc);
            byte nOptionalMemberSign = 0;
            StreamHelper.Save(stream, nOptionalMemberSign);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, strNickname);
            int nLoc = (int)Loc; StreamHelper.Save(stream, nLoc);
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strNickname, bRequareByteOrder) == false) return false;
            // The cast accepts any int, so a value with no named enum member still loads into Loc
            // without failing.
            int nLoc; if (StreamHelper.Load(stream, out nLoc, bRequareByteOrder) == false) return false; Loc = (Common.Location.Type)nLoc;
            byte nOptionalMemberSign;
            if (StreamHelper.Load(stream, out nOptionalMemberSign, bRequareByteOrder) == false) return false;
            // Each optional entry is a ushort whose low three bits give its type, followed by a
            // value skipped by size; strings are skipped by their own int length. Save always
            // writes a count of 0.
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

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strNickname, bRequareByteOrder) == false) return false;
            // Reads the same three fields as Load but expects no count byte after Loc.
            int nLoc; if (StreamHelper.Load(stream, out nLoc, bRequareByteOrder) == false) return false; Loc = (Common.Location.Type)nLoc;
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
            Json_root.Add(new JsonStringValue("strNickname", strNickname));
            // Loc is written as its numeric value, not as its member name.
            Json_root.Add(new JsonNumericValue("Loc", (int)Loc));
            return true;
        }
    }
}
