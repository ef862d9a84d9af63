/*
 * Describes one room's identity, limits and play progress, and moves it between memory, a binary
 * stream and JSON. Every reader and writer handles the eight fields in one fixed order. Save
 * appends a trailing optional-field count and Load consumes it; the WithoutOptional pair leaves it
 * out, so each writer needs its matching reader. GetLength mirrors Save's layout, and ToString
 * goes through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Channel
{
    public class _RoomInfo : IDarMsg
    {
        public static uint msgid_ = 4132431738;
        public static string msgname_ = @"Service::Channel::_RoomInfo";

        // 방 번호
        // Default Value : 0
        public uint nRoomId;

        // 방 타이틀
        public string strRoomTitle;

        // 방 소유자 playerId
        public string strRoomHost;

        // 비밀번호 설정여부
        // Default Value : 0
        public bool bIsLockRoom;

        // 방 최대 플레이어 수
        // Default Value : 0
        public uint nMaxPlayerCount;

        // 방 최대 관전자 수
        // Default Value : 0
        public uint nMaxViewerCount;

        // 게임 방 진행 상태
        // Default Value : 0
        public int nPlayState;

        // 현재 진행중인 플레이어 시트 아이디
        // Default Value : 0
        public uint nCurPlayerSeatId;

        public _RoomInfo()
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
        /// Numbers start at 0, the lock flag at false and strings empty, matching the stated
        /// defaults; Clear applies the same values.
        /// </summary>
        public void Init()
        {
            nRoomId = 0;
            strRoomTitle = string.Empty;
            strRoomHost = string.Empty;
            bIsLockRoom = false;
            nMaxPlayerCount = 0;
            nMaxViewerCount = 0;
            nPlayState = 0;
            nCurPlayerSeatId = 0;
        }

        public void Clear()
        {
            nRoomId = 0;
            strRoomTitle = string.Empty;
            strRoomHost = string.Empty;
            bIsLockRoom = false;
            nMaxPlayerCount = 0;
            nMaxViewerCount = 0;
            nPlayState = 0;
            nCurPlayerSeatId = 0;
        }

        /// <summary>
        /// Returns a new room whose fields hold the Init defaults, whatever this instance's values
        /// are.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new _RoomInfo();
        }

        /// <summary>
        /// Counts 4 bytes for each uint and for the int, 1 byte for the bool, a 4-byte prefix plus
        /// the encoded bytes for each string, and 1 for the count byte. With an 8-byte title and a
        /// 6-byte host id that is 4+(4+8)+(4+6)+1+4+4+4+4+1 = 44.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strRoomTitle);
            nSize += sizeof(int); nSize += StreamHelper.defaultEncoder_.GetByteCount(strRoomHost);
            nSize += sizeof(byte);
            nSize += sizeof(uint);
            nSize += sizeof(uint);
            nSize += sizeof(int);
            nSize += sizeof(uint);
            nSize += sizeof(byte);
            return nSize;
        }

        /// <summary>
        /// The field order here sets the wire layout; changing it breaks every reader below, and
        /// GetLength must change along with any added field.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, strRoomTitle);
            StreamHelper.Save(stream, strRoomHost);
            StreamHelper.Save(stream, bIsLockRoom);
            StreamHelper.Save(stream, nMaxPlayerCount);
            StreamHelper.Save(stream, nMaxViewerCount);
            StreamHelper.Save(stream, nPlayState);
            StreamHelper.Save(stream, nCurPlayerSeatId);
            // A count of 0 tells Load there are no optional entries to skip.
            byte nOptionalMemberSign = 0;
            StreamHelper.Save(stream, nOptionalMemberSign);
            return true;
        }

        /// <summary>
        /// Writes the same eight fields as Save but no count byte, so the result is 1 byte shorter
        /// than GetLength reports.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, strRoomTitle);
            StreamHelper.Save(stream, strRoomHost);
            StreamHelper.Save(stream, bIsLockRoom);
            StreamHelper.Save(stream, nMaxPlayerCount);
            StreamHelper.Save(stream, nMaxViewerCount);
            StreamHelper.Save(stream, nPlayState);
            StreamHelper.Save(stream, nCurPlayerSeatId);
            return true;
        }

        /// <summary>
        /// Returns false at the first failed read, and fields read before that failure stay
        /// overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strRoomHost, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nMaxViewerCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nPlayState, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nCurPlayerSeatId, bRequareByteOrder) == false) return false;
            byte nOptionalMemberSign;
            if (StreamHelper.Load(stream, out nOptionalMemberSign, bRequareByteOrder) == false) return false;
            // Each entry's ushort header gives its type in the low three bits. CHAR, SHORT, INT
            // and INT64 skip 1, 2, 4 and 8 bytes, and STRING reads an int length and skips that
            // many bytes. For example, a STRING entry of length 3 consumes 2+4+3 = 9 bytes.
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
        /// Reads the layout SaveWithoutOptional writes, which ends right after nCurPlayerSeatId
        /// with no count byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strRoomHost, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nMaxViewerCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nPlayState, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nCurPlayerSeatId, bRequareByteOrder) == false) return false;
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
            // Unsigned fields are cast to long, a type that holds every uint value, before they
            // become JSON numbers.
            Json_root.Add(new JsonNumericValue("nRoomId", (long)nRoomId));
            Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
            Json_root.Add(new JsonStringValue("strRoomHost", strRoomHost));
            // The lock flag becomes a JSON boolean, not 0 or 1.
            Json_root.Add(new JsonBooleanValue("bIsLockRoom", bIsLockRoom));
            Json_root.Add(new JsonNumericValue("nMaxPlayerCount", (long)nMaxPlayerCount));
            Json_root.Add(new JsonNumericValue("nMaxViewerCount", (long)nMaxViewerCount));
            // nPlayState is already signed, so it is passed without a cast.
            Json_root.Add(new JsonNumericValue("nPlayState", nPlayState));
            Json_root.Add(new JsonNumericValue("nCurPlayerSeatId", (long)nCurPlayerSeatId));
            return true;
        }
    }
}
