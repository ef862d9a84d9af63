/*
 * Carries a reply made of a result code, a player id string and a list of room records, and
 * converts it to and from a binary stream and to JSON. Save writes the fixed fields, a room count,
 * each room through its own Save, and then a zero byte. Load reads that byte back as a count of
 * optional fields to skip, and GetLength adds up the same layout. The WithoutOptional pair drops
 * only this message's trailing byte, not the bytes of its rooms. Load appends rooms to the
 * existing list, so clear a reused instance first.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using System;

namespace Telsavex.Quatano.Blackjack.Lobby
{
    public class GetRoomInfoList_Ans : IDarMsg
    {
        public static uint msgid_ = 544992545;
        public static string msgname_ = "Blackjack::Lobby::GetRoomInfoList_Ans";
        public int eResult;
        public string strPlayerId;
        public List<_RoomInfo> lstRoomInfo = new List<_RoomInfo>();
        public GetRoomInfoList_Ans() { Init(); }
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
        /// <summary>
        /// Init leaves lstRoomInfo alone because the field initializer already supplies an empty
        /// list, while Clear also empties the list for reuse.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = String.Empty;
        }

        public void Clear()
        {
            eResult = 0;
            strPlayerId = String.Empty;
            lstRoomInfo.Clear();
        }
        public IDarMsg NewInstance() { return new GetRoomInfoList_Ans(); }
        /// <summary>
        /// Counts 4 bytes for eResult, 4 plus the encoder's byte count for strPlayerId, 4 for the
        /// room count, and each room's own length, which includes that room's trailing byte. It
        /// then adds 1 for this message's trailing optional-field count. With an empty player id
        /// and no rooms the result is 4+4+0+4+1 = 13.
        /// </summary>
        public int GetLength()
        {
            int l = 0;
            l += 4;
            l += 4;
            l += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            l += 4;
            for (int i = 0; i < lstRoomInfo.Count; i++) {
                l += lstRoomInfo[i].GetLength();
            }
            l += 1;
            return l;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            int nRoomInfoCount = lstRoomInfo.Count;
            StreamHelper.Save(stream, nRoomInfoCount);
            for (int i = 0; i < nRoomInfoCount; i++) {
                bool bOk = lstRoomInfo[i].Save(stream);
                if (!bOk) { return false; }
            }
            // This zero byte is the optional-field count that Load reads after the rooms, and zero
            // means no optional fields follow.
            StreamHelper.Save(stream, (byte)0);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            int nRoomInfoCount = lstRoomInfo.Count;
            StreamHelper.Save(stream, nRoomInfoCount);
            for (int i = 0; i < nRoomInfoCount; i++) {
                // Rooms still go through the full Save, trailing byte included, which matches
                // LoadWithoutOptional calling the full _RoomInfo.Load.
                bool bOk = lstRoomInfo[i].Save(stream);
                if (!bOk) { return false; }
            }
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            var ret = false;
            ret = StreamHelper.Load(stream, out eResult, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder);
            if (!ret) { return false; }
            var nRoomInfoCount = 0;
            ret = StreamHelper.Load(stream, out nRoomInfoCount, bRequareByteOrder);
            if (!ret) { return false; }
            // A zero or negative count read from the stream runs this loop zero times and leaves
            // the list as it was.
            for (int i = 0; i < nRoomInfoCount; i++) {
                _RoomInfo _elemlstRoomInfo = new _RoomInfo();
                ret = _elemlstRoomInfo.Load(stream, bRequareByteOrder);
                if (!ret) { return false; }
                lstRoomInfo.Add(_elemlstRoomInfo);
            }
            byte nOptionalTypeCount = 0;
            ushort _optFieldInfo = 0;
            byte _optWireType = 0;
            int _optDataLen = 0;
            ret = StreamHelper.Load(stream, out nOptionalTypeCount, bRequareByteOrder);
            if (!ret) { return false; }
            for (uint i = 0; i < nOptionalTypeCount; i++) {
                ret = StreamHelper.Load(stream, out _optFieldInfo, bRequareByteOrder);
                if (!ret) { return false; }
                // The low three bits of the field header pick how far to skip. For example, a
                // header of 0x0A gives wire type 2 and skips 4 bytes, while type 4 first reads an
                // int length and then skips that many bytes.
                _optWireType = (byte)(_optFieldInfo & 0x07);
                switch (_optWireType) {
                case 0:
                    StreamHelper.Skip(stream, 1);
                    break;
                case 1:
                    StreamHelper.Skip(stream, 2);
                    break;
                case 2:
                    StreamHelper.Skip(stream, 4);
                    break;
                case 3:
                    StreamHelper.Skip(stream, 8);
                    break;
                case 4:
                    ret = StreamHelper.Load(stream, out _optDataLen, bRequareByteOrder);
                    if (!ret) { return false; }
                    StreamHelper.Skip(stream, _optDataLen);
                    break;
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            var ret = false;
            ret = StreamHelper.Load(stream, out eResult, bRequareByteOrder);
            if (!ret) { return false; }
            ret = StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder);
            if (!ret) { return false; }
            var nRoomInfoCount = 0;
            ret = StreamHelper.Load(stream, out nRoomInfoCount, bRequareByteOrder);
            if (!ret) { return false; }
            for (int i = 0; i < nRoomInfoCount; i++) {
                _RoomInfo _elemlstRoomInfo = new _RoomInfo();
                ret = _elemlstRoomInfo.Load(stream, bRequareByteOrder);
                if (!ret) { return false; }
                lstRoomInfo.Add(_elemlstRoomInfo);
            }
            return true;
        }
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            var ret = false;
            ret = SaveJSON(json_root);
            // If any room fails to serialize, the partly built object is discarded and "{}" is
            // returned.
            if (!ret) { return "{}"; }
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonNumericValue Json_eResult = new JsonNumericValue("eResult", eResult);
            Json_root.Add(Json_eResult);
            JsonStringValue Json_strPlayerId = new JsonStringValue("strPlayerId", strPlayerId);
            Json_root.Add(Json_strPlayerId);
            // Rooms become an array of nested objects, each built by that room's SaveJSON. A
            // failure stops the method before the array is added, though eResult and strPlayerId
            // have already been added to Json_root by then.
            JsonArrayCollection Json_lstRoomInfo = new JsonArrayCollection("lstRoomInfo");
            for (int i = 0; i < lstRoomInfo.Count; i++) {
                JsonObjectCollection Json__elemlstRoomInfo = new JsonObjectCollection();
                bool bOk = lstRoomInfo[i].SaveJSON(Json__elemlstRoomInfo);
                if (!bOk) { return false; }
                Json_lstRoomInfo.Add(Json__elemlstRoomInfo);
            }
            Json_root.Add(Json_lstRoomInfo);
            return true;
        }
    }
}
