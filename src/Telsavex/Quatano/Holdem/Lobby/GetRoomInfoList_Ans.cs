/*
 * Builds, measures and converts a lobby reply that holds a result code, a player id and a list of
 * room entries, in binary and JSON forms. Each room entry measures, writes, reads and converts
 * itself, and this class sums or nests those calls in the same order that it writes its own
 * fields. Save and Load use a trailing extra-field count byte that the WithoutOptional pair leaves
 * out.
 */
#pragma warning disable 0642
#pragma warning disable 0106
#pragma warning disable 0108
#pragma warning disable 0660
#pragma warning disable 0661
#pragma warning disable 0168
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using System.Xml.Serialization;



namespace Telsavex.Quatano.Holdem.Lobby {
    public class GetRoomInfoList_Ans : Telsavex.Quatano.IDarMsg { 
        public GetRoomInfoList_Ans() {
            Init();
        }

        static public uint msgid_ = (uint)0x84769cb1;
        public Int32 eResult;
        /// <summary>
        /// Each element writes its own bytes and JSON, and a failure inside any element stops the
        /// whole operation.
        /// </summary>
        public System.Collections.Generic.List<Telsavex.Quatano.Holdem.Lobby._RoomInfo> lstRoomInfo = new System.Collections.Generic.List<Telsavex.Quatano.Holdem.Lobby._RoomInfo>();
        static public System.String msgname_ = "Holdem::Lobby::GetRoomInfoList_Ans";
        public System.String strPlayerId;

        public UInt32 GetMessageId() {
            return msgid_;
        }

        public System.String GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Unlike Clear, this does not empty lstRoomInfo, so calling it on a reused instance keeps
        /// the old rooms.
        /// </summary>
        public void Init() {
            eResult = 0;
            strPlayerId = System.String.Empty;

        }

        public void Clear() {
            eResult = 0;
            strPlayerId = System.String.Empty;
            lstRoomInfo.Clear();    }

        public Telsavex.Quatano.IDarMsg NewInstance() {
            return new GetRoomInfoList_Ans();
        }

        /// <summary>
        /// Adds each room's own GetLength to the fixed fields. For example, an empty strPlayerId
        /// with two rooms of 30 bytes each gives 4 + 4 + 4 + 60 + 1 = 69.
        /// </summary>
        public Int32 GetLength() {
            System.Int32 nLength = 0;
            nLength += 4;			//eResult
            nLength += 4;			//strPlayerId
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += 4;			//lstRoomInfo
            for(int i=0; i< lstRoomInfo.Count; ++i) {
                // Each room's size includes its own trailing count byte, because rooms are saved
                // with Save, not SaveWithoutOptional.
                nLength += lstRoomInfo[i].GetLength();
            }
            //Required and Optional
            nLength += 1;
            return nLength;
        }

        /// <summary>
        /// If a room fails to save, this returns false after the earlier bytes have already been
        /// written, so the stream holds a partial message.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, eResult);			//eResult
            StreamHelper.Save(stream, strPlayerId);			//strPlayerId
            System.Int32 count_lstRoomInfo = lstRoomInfo.Count;
            StreamHelper.Save(stream, count_lstRoomInfo);	//lstRoomInfo
            for(int i=0; i<count_lstRoomInfo; ++i) {
                if (!lstRoomInfo[i].Save(stream)) {
                    return false;
                }
            }
            // A zero count means no extra fields follow.
            byte extraBytes = 0;
            StreamHelper.Save(stream, extraBytes);
            return true;
        }

        /// <summary>
        /// Only the outer trailing byte is dropped. Rooms still go through their full Save, so
        /// LoadWithoutOptional reads them with the full Load.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, eResult);			//eResult
            StreamHelper.Save(stream, strPlayerId);			//strPlayerId
            System.Int32 count_lstRoomInfo = lstRoomInfo.Count;
            StreamHelper.Save(stream, count_lstRoomInfo);	//lstRoomInfo
            for(int i=0; i<count_lstRoomInfo; ++i) {
                if (!lstRoomInfo[i].Save(stream)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the fields in the same order Save writes them and returns false at the first
        /// failure.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
                return false;
            }
            if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }
            System.Int32 count_lstRoomInfo = 0;
            if(!StreamHelper.Load(stream, out count_lstRoomInfo, bRequareByteOrder)) {
                return false;
            }
            for(int i=0; i<count_lstRoomInfo; ++i) {
                // A fresh room is built for each entry and is added only after it loads in full,
                // so a failed entry is not stored.
                Telsavex.Quatano.Holdem.Lobby._RoomInfo templstRoomInfo = new Telsavex.Quatano.Holdem.Lobby._RoomInfo();
                if (!templstRoomInfo.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                // Entries are appended to whatever the list already holds, so call Clear first on
                // a reused instance.
                lstRoomInfo.Add(templstRoomInfo);
            }
            byte extraCount = 0;
            if(!StreamHelper.Load(stream, out extraCount, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < extraCount; ++i) {
                UInt16 extraHeader = 0;
                if(!StreamHelper.Load(stream, out extraHeader, bRequareByteOrder)) {
                    return false;
                }
                // The low three bits of the header choose how many payload bytes to skip.
                UInt16 extraType = (UInt16)(extraHeader & 0x7);
                if (extraType == (UInt16)eDarFieldType.FIELD_BYTE) {
                    StreamHelper.Skip(stream, 1);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_WORD) {
                    StreamHelper.Skip(stream, 2);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_DWORD) {
                    StreamHelper.Skip(stream, 4);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_QWORD) {
                    StreamHelper.Skip(stream, 8);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_VARSTRING) {
                    System.Int32 extraStringLength = 0;
                    if(!StreamHelper.Load(stream, out extraStringLength, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, extraStringLength);			
                }
            }
            return true;
        }

        /// <summary>
        /// Must be paired with SaveWithoutOptional, because it reads nothing after the last room.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
                return false;
            }
            if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }
            System.Int32 count_lstRoomInfo = 0;
            if(!StreamHelper.Load(stream, out count_lstRoomInfo, bRequareByteOrder)) {
                return false;
            }
            for(int i=0; i<count_lstRoomInfo; ++i) {
                Telsavex.Quatano.Holdem.Lobby._RoomInfo templstRoomInfo = new Telsavex.Quatano.Holdem.Lobby._RoomInfo();
                if (!templstRoomInfo.Load(stream, bRequareByteOrder)) {
                    return false;
                }
                lstRoomInfo.Add(templstRoomInfo);
            }
            return true;
        }

        public override string ToString() {
            JsonObjectCollection json = new JsonObjectCollection();
            if (!SaveJSON(json)) {
                return "{}";
            }
            return json.ToString();
        }

        /// <summary>
        /// Each room becomes a nested JSON object inside the lstRoomInfo array. If one room fails,
        /// this returns false and Json_root keeps only eResult and strPlayerId.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonNumericValue("eResult", (Int32)this.eResult)); //eResult
            Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId)); //strPlayerId
            JsonArrayCollection Json_lstRoomInfo = new JsonArrayCollection("lstRoomInfo");
            for(int i=0; i<lstRoomInfo.Count; ++i) {
                JsonObjectCollection Json_lstRoomInfo_item = new JsonObjectCollection();
                if (!lstRoomInfo[i].SaveJSON(Json_lstRoomInfo_item)) {
                    return false;
                }
                Json_lstRoomInfo.Add(Json_lstRoomInfo_item);
            }
            Json_root.Add(Json_lstRoomInfo);
            return true;
        }
    }
}
